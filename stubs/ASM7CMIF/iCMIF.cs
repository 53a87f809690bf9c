// Stand-in for the ASM7CMIF library (CM server link to the ASM7 safety module): not the real library.
// It keeps the module's state in memory; it opens no socket.
using System;
using System.Text;

namespace ASM7CMIF
{
    /// <summary>Result of a CMIF call</summary>
    public enum E_CMIF_RET : uint
    {
        CMIF_ERR_NONE = 0,
        CMIF_ERR_UNDEFINED = 0x01,
        CMIF_ERR_FUNC_PARAM = 0x02,
        CMIF_ERR_NOT_CONNECT = 0x03,
        CMIF_ERR_REG_READ = 0x04,
        CMIF_ERR_REG_WRITE = 0x05,
        CMIF_ERR_OPE_MODE = 0x06,
        CMIF_ERR_ACCESS_MODE = 0x07,
        CMIF_ERR_ROK_UNKNOWN = 0x08,
        CMIF_ERR_OPE_TIMEOUT = 0x09,
        CMIF_ERR_OPE_UNEXPECTED = 0x0A,
        CMIF_ERR_OPE_ABORTED = 0x0B,
        CMIF_ERR_OPE_FAILED = 0x0C,
        CMIF_EXCEPTION = 0xFF
    }

    /// <summary>The CM server and the safety module behind it</summary>
    public class iCMIF
    {
        public const string SerialNumberVariable = "ASM7CMIF_SERIAL_NUMBER";
        public const string DefaultSerialNumber = "D7S000000000001";
        private const ushort AccessParamChange = 0x0000, AccessNormal = 0x0001;
        private const ushort ReqInitParameters = 0x2607, ReqAlarmClear = 0x2608;
        private const int HeaderLength = 60;

        private bool m_bStarted;
        private bool m_bConnected;
        private int m_iPortNo;
        private string m_strIpAddr;
        private byte m_byUnitNo, m_byServoNo;
        private string m_strSerialNumber = DefaultSerialNumber;
        private ushort m_usAccessMode = AccessNormal;
        private byte[] m_abyContainer = new byte[HeaderLength];
        private byte[] m_abyDriveCopy = new byte[HeaderLength];
        private bool m_bAlarm;
        private string m_strLastError = string.Empty;

        private E_CMIF_RET Result(E_CMIF_RET eRet, string strError)
        {
            m_strLastError = eRet == E_CMIF_RET.CMIF_ERR_NONE ? string.Empty : strError;
            return eRet;
        }

        private E_CMIF_RET Ok() { return Result(E_CMIF_RET.CMIF_ERR_NONE, null); }

        private E_CMIF_RET NotConnected()
        {
            return Result(E_CMIF_RET.CMIF_ERR_NOT_CONNECT, m_bStarted ? "No port is open." : "The CM server is not running.");
        }

        public E_CMIF_RET CMIF_StartUp(int iTimeout)
        {
            m_bStarted = true;
            return Ok();
        }

        /// <summary>Connects to the module on the port; the module's serial number is read from the environment here.</summary>
        public uint CMIF_PortOpen(int iPortNo, uint uiComTimeout, uint uiLogonTimeout, byte byUnitNo, byte byServoNo, byte byNicType, string strIpAddr)
        {
            if (!m_bStarted)
                return (uint)NotConnected();
            if (iPortNo <= 0 || string.IsNullOrEmpty(strIpAddr))
                return (uint)Result(E_CMIF_RET.CMIF_ERR_FUNC_PARAM, "Invalid port number or IP address.");
            string strSerial = Environment.GetEnvironmentVariable(SerialNumberVariable);
            m_strSerialNumber = string.IsNullOrEmpty(strSerial) ? DefaultSerialNumber : strSerial;
            m_iPortNo = iPortNo;
            m_strIpAddr = strIpAddr;
            m_byUnitNo = byUnitNo;
            m_byServoNo = byServoNo;
            m_usAccessMode = AccessNormal;
            m_bConnected = true;
            return (uint)Ok();
        }

        public uint CMIF_PortClose()
        {
            if (!m_bConnected)
                return (uint)NotConnected();
            m_bConnected = false;
            return (uint)Ok();
        }

        public uint CMIF_ReadSystemInfo(ref string strSystemInfo)
        {
            if (!m_bConnected)
                return (uint)NotConnected();
            strSystemInfo = string.Format("Module type: SGD7S-OSB01A\nFirmware version: 1.00\nSerial number: {0}\n" +
                "Port: {1}, IP address {2}, unit {3}, servo {4}\nAccess mode: {5}\nSafe container: {6} bytes, CRC32 0x{7:X8}\nAlarm: {8}",
                m_strSerialNumber, m_iPortNo, m_strIpAddr, m_byUnitNo, m_byServoNo,
                m_usAccessMode == AccessNormal ? "normal operation" : "parameter change", m_abyContainer.Length,
                BitConverter.ToUInt32(m_abyContainer, m_abyContainer.Length - 4), m_bAlarm ? "parameter mismatch" : "none");
            return (uint)Ok();
        }

        public uint CMIF_ReadSafetyModuleSerialNumber(ref string strSerialNumber)
        {
            if (!m_bConnected)
                return (uint)NotConnected();
            strSerialNumber = m_strSerialNumber;
            return (uint)Ok();
        }

        /// <summary>Stores the container in the module; the drive keeps a copy of it for the parameter confirmation.</summary>
        public E_CMIF_RET CMIF_WriteSafeContainer(string strFileName, byte bySlaveAddr, byte byExtAddr, byte[] abyContainer)
        {
            if (!m_bConnected)
                return NotConnected();
            if (abyContainer == null || abyContainer.Length < HeaderLength + 4)
                return Result(E_CMIF_RET.CMIF_ERR_FUNC_PARAM, "The safe container is too short.");
            m_abyContainer = (byte[])abyContainer.Clone();
            m_abyDriveCopy = (byte[])abyContainer.Clone();
            return Ok();
        }

        /// <summary>Returns the module's container; a module without parameters returns an empty header.</summary>
        public E_CMIF_RET CMIF_ReadSafeContainer(string strFileName, byte bySlaveAddr, byte byExtAddr, ref byte[] abyContainer)
        {
            if (!m_bConnected)
                return NotConnected();
            abyContainer = (byte[])m_abyContainer.Clone();
            return Ok();
        }

        /// <summary>Mode 0x0000 (parameter change) needs the module's serial number; mode 0x0001 is normal operation.</summary>
        public E_CMIF_RET CMIF_ChangeAccessMode(ushort usAccessMode, byte[] abyPassword, int iTimeout)
        {
            if (!m_bConnected)
                return NotConnected();
            if (usAccessMode == AccessParamChange)
            {
                if (abyPassword == null || Encoding.ASCII.GetString(abyPassword) != m_strSerialNumber)
                    return Result(E_CMIF_RET.CMIF_ERR_OPE_FAILED, "The serial number does not match the safety module.");
            }
            else if (usAccessMode != AccessNormal)
                return Result(E_CMIF_RET.CMIF_ERR_FUNC_PARAM, string.Format("Unknown access mode 0x{0:X4}.", usAccessMode));
            m_usAccessMode = usAccessMode;
            return Ok();
        }

        /// <summary>0x2607 sets the module's parameters back to none, 0x2608 clears its alarm; both only in parameter change mode.</summary>
        public E_CMIF_RET CMIF_ExecuteOperationRequest(ushort usOperationCode, ushort usRequest, int iTimeout)
        {
            if (!m_bConnected)
                return NotConnected();
            if (usRequest != ReqInitParameters && usRequest != ReqAlarmClear)
                return Result(E_CMIF_RET.CMIF_ERR_FUNC_PARAM, string.Format("Unknown operation request 0x{0:X4}.", usRequest));
            if (m_usAccessMode != AccessParamChange)
                return Result(E_CMIF_RET.CMIF_ERR_ACCESS_MODE, "The request needs the parameter change access mode.");
            if (usRequest == ReqInitParameters)
                m_abyContainer = new byte[HeaderLength];
            else
                m_bAlarm = false;
            return Ok();
        }

        /// <summary>Compares the drive's copy with the module's parameter data word by word (32-bit words after the header);
        /// a mismatch raises the module's alarm.</summary>
        public E_CMIF_RET CMIF_SafetyParameterConfirmation(int iTimeout, ref ushort usUnmatchedNum, ref ushort[] ausIndices,
            ref uint[] auiDriveValues, ref uint[] auiSafetyValues)
        {
            if (!m_bConnected)
                return NotConnected();
            if (m_usAccessMode != AccessParamChange)
                return Result(E_CMIF_RET.CMIF_ERR_ACCESS_MODE, "The confirmation needs the parameter change access mode.");
            int iWords = (Math.Max(m_abyDriveCopy.Length, m_abyContainer.Length) - HeaderLength + 3) / 4;
            var lstIdx = new System.Collections.Generic.List<ushort>();
            var lstDrv = new System.Collections.Generic.List<uint>();
            var lstSafe = new System.Collections.Generic.List<uint>();
            for (int i = 0; i < iWords; i++)
            {
                uint uiDrv = Word(m_abyDriveCopy, i), uiSafe = Word(m_abyContainer, i);
                if (uiDrv == uiSafe)
                    continue;
                lstIdx.Add((ushort)i);
                lstDrv.Add(uiDrv);
                lstSafe.Add(uiSafe);
            }
            usUnmatchedNum = (ushort)lstIdx.Count;
            ausIndices = lstIdx.ToArray();
            auiDriveValues = lstDrv.ToArray();
            auiSafetyValues = lstSafe.ToArray();
            m_bAlarm |= lstIdx.Count > 0;
            return Ok();
        }

        private static uint Word(byte[] aby, int iWord)
        {
            uint uiValue = 0;
            for (int b = 0, pos = HeaderLength + 4 * iWord; b < 4; b++, pos++)
                uiValue |= (uint)(pos < aby.Length ? aby[pos] : 0) << (8 * b);
            return uiValue;
        }

        public uint CMIF_GetLastErrorMessage(ref string strErrorMessage)
        {
            strErrorMessage = m_strLastError;
            return 0;
        }
    }
}
