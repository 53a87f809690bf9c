// Stand-in for the ASM7 SCTL parameter engine DLL (parameter stream, safe containers): not the real library.
using System;
using System.IO;
using System.Text;
using SCTL;

namespace ASM7SCTL
{
    public partial class SctlDll
    {
        private const int HeaderLength = 58;
        private const int StreamStart = 60;

        #region Checksums
        /// <summary>CRC-16/CCITT-FALSE (poly 0x1021, init 0xFFFF), as the program's Crc16.</summary>
        private static ushort Crc16(byte[] aby, int iLength)
        {
            ushort usCrc = 0xFFFF;
            for (int i = 0; i < iLength; i++)
            {
                usCrc ^= (ushort)(aby[i] << 8);
                for (int b = 0; b < 8; b++)
                    usCrc = (ushort)((usCrc & 0x8000) != 0 ? (usCrc << 1) ^ 0x1021 : usCrc << 1);
            }
            return usCrc;
        }

        /// <summary>CRC-32 (IEEE 802.3, reflected poly 0xEDB88320, init and final XOR 0xFFFFFFFF).</summary>
        private static uint Crc32(byte[] aby, int iStart, int iLength)
        {
            uint uiCrc = 0xFFFFFFFF;
            for (int i = iStart; i < iStart + iLength; i++)
            {
                uiCrc ^= aby[i];
                for (int b = 0; b < 8; b++)
                    uiCrc = (uiCrc & 1) != 0 ? (uiCrc >> 1) ^ 0xEDB88320 : uiCrc >> 1;
            }
            return ~uiCrc;
        }
        #endregion

        #region Parameter stream
        /// <summary>Per parameter: ident (2 bytes LE), value length (1 byte), value (UInt/Digits: 4 bytes LE, Real: IEEE float LE, String: ASCII).</summary>
        private E_SCTL_RET BuildStream(ProjectDataSet tProject, out byte[] abyStream)
        {
            abyStream = null;
            ModuleDescription tDesc;
            E_SCTL_RET eRet = Definition(tProject, out tDesc);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            MemoryStream ms = new MemoryStream();
            foreach (ProjectParamItem tItem in tProject.m_Parameters)
            {
                ParameterType tParam = Array.Find(tDesc.Parameters, p => p.ParamIdent == tItem.m_ParamIdent);
                if (tParam == null || !tItem.m_Accepted)
                    return Fail(E_SCTL_RET.SCTL_ERR_PLAUSIBILITY, "Parameter stream: parameter {0} (0x{1:X4}) is not committed", tItem.m_ParamName, tItem.m_ParamIdent);
                byte[] abyValue = tParam.ParamType == "String" ? Encoding.ASCII.GetBytes(tItem.m_sSelectedValue)
                    : tParam.ParamType == "Real" ? BitConverter.GetBytes(tItem.m_fSelectedValue) : BitConverter.GetBytes(tItem.m_iSelectedValue);
                ms.Write(new[] { (byte)tItem.m_ParamIdent, (byte)(tItem.m_ParamIdent >> 8), (byte)abyValue.Length }, 0, 3);
                ms.Write(abyValue, 0, abyValue.Length);
            }
            abyStream = ms.ToArray();
            return E_SCTL_RET.OK;
        }

        /// <summary>Needs every parameter committed; sets the CRC32 of the stream as the project CRC.</summary>
        public E_SCTL_RET SCTL_GenerateParameterStream(ProjectDataSet tProject)
        {
            byte[] abyStream;
            E_SCTL_RET eRet = BuildStream(tProject, out abyStream);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            tProject.m_CrcValues[0] = Crc32(abyStream, 0, abyStream.Length);
            tProject.m_CrcValuesValid[0] = true;
            return E_SCTL_RET.OK;
        }
        #endregion

        #region Safe container
        private static void PutText(byte[] aby, int iOffset, int iLength, string strText)
        {
            byte[] abyText = Encoding.ASCII.GetBytes(strText ?? "");
            Array.Copy(abyText, 0, aby, iOffset, Math.Min(iLength, abyText.Length));
        }

        private static string GetText(byte[] aby, int iOffset, int iLength)
        {
            return Encoding.ASCII.GetString(aby, iOffset, iLength).TrimEnd('\0');
        }

        /// <summary>Header (58 bytes), header CRC16 (2 bytes), parameter stream; needs a logged-in user and a valid project CRC.</summary>
        public E_SCTL_RET SCTL_WriteSafeContainer(string strFileName, ProjectDataSet tProject, bool bOverwrite)
        {
            if (m_strPassword.Length == 0)
                return Fail(E_SCTL_RET.SCTL_ERR_ACCESS, "Writing a safe container needs a logged-in safety user (no password set)");
            byte[] abyStream;
            E_SCTL_RET eRet = BuildStream(tProject, out abyStream);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            if (!tProject.m_CrcValuesValid[0] || Crc32(abyStream, 0, abyStream.Length) != tProject.m_CrcValues[0])
                return Fail(E_SCTL_RET.SCTL_ERR_CRC, "The parameter CRC of project '{0}' is not valid: validate the parameters first", tProject.m_Description);
            byte[] aby = new byte[StreamStart + abyStream.Length];
            BitConverter.GetBytes((ushort)tProject.m_DataSetVersion).CopyTo(aby, 0);
            BitConverter.GetBytes((ushort)tProject.m_Parameters.Length).CopyTo(aby, 2);
            PutText(aby, 4, 12, tProject.m_ModuleName);
            PutText(aby, 16, 10, m_strUserName);
            PutText(aby, 26, 15, tProject.m_SerialNumber);
            Array.Copy(Guid.NewGuid().ToByteArray(), 0, aby, 42, 8);
            BitConverter.GetBytes(Crc16(aby, HeaderLength)).CopyTo(aby, HeaderLength);
            abyStream.CopyTo(aby, StreamStart);
            return WriteFile(strFileName, aby, bOverwrite);
        }

        /// <summary>Appends the CRC32 (4 bytes LE) of the parameter stream; it must be the stream of the project.</summary>
        public E_SCTL_RET SCTL_PostAppendCheckSum(string strFileName, ProjectDataSet tProject)
        {
            byte[] aby;
            E_SCTL_RET eRet = ReadFile(strFileName, out aby);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            if (aby.Length < StreamStart)
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "{0} is no safe container", strFileName);
            uint uiCrc = Crc32(aby, StreamStart, aby.Length - StreamStart);
            if (tProject != null && tProject.m_CrcValuesValid[0] && uiCrc != tProject.m_CrcValues[0])
                return Fail(E_SCTL_RET.SCTL_ERR_CRC, "{0} does not hold the parameter stream of project '{1}'", strFileName, tProject.m_Description);
            byte[] abyOut = new byte[aby.Length + 4];
            aby.CopyTo(abyOut, 0);
            BitConverter.GetBytes(uiCrc).CopyTo(abyOut, aby.Length);
            return WriteFile(strFileName, abyOut, true);
        }

        public E_SCTL_RET SCTL_ReadSafeContainer(string strFileName, ref byte[] abyContainer)
        {
            byte[] aby;
            E_SCTL_RET eRet = ReadFile(strFileName, out aby);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            if (aby.Length < StreamStart + 4)
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "{0} is no safe container ({1} bytes)", strFileName, aby.Length);
            abyContainer = aby;
            return E_SCTL_RET.OK;
        }

        /// <summary>Header values of a container after checking its header CRC16 and its CRC32.</summary>
        public E_SCTL_RET SCTL_GetSafeContainerInfo(byte[] abyContainer, ref uint uiContainerVersion, ref uint uiParameterCnt,
            ref string strContainerUser, ref string strContainerInfo, ref string strSerialNumber, ref string strContainerUuid)
        {
            if (abyContainer == null || abyContainer.Length < StreamStart + 4)
                return Fail(E_SCTL_RET.SCTL_ERR_PARAM, "No safe container (too short)");
            if (Crc16(abyContainer, HeaderLength) != BitConverter.ToUInt16(abyContainer, HeaderLength))
                return Fail(E_SCTL_RET.SCTL_ERR_CRC, "The header CRC of the safe container is wrong");
            int iEnd = abyContainer.Length - 4;
            if (Crc32(abyContainer, StreamStart, iEnd - StreamStart) != BitConverter.ToUInt32(abyContainer, iEnd))
                return Fail(E_SCTL_RET.SCTL_ERR_CRC, "The CRC32 of the safe container is wrong");
            uiContainerVersion = BitConverter.ToUInt16(abyContainer, 0);
            uiParameterCnt = BitConverter.ToUInt16(abyContainer, 2);
            strContainerInfo = GetText(abyContainer, 4, 12);
            strContainerUser = GetText(abyContainer, 16, 10);
            strSerialNumber = GetText(abyContainer, 26, 15);
            strContainerUuid = BitConverter.ToString(abyContainer, 42, 8).Replace("-", "");
            return E_SCTL_RET.OK;
        }
        #endregion
    }
}
