/*
 * Loads a parameter container file and writes its values into a project through the SCTL engine.
 * ImportSafeContainer must succeed first: it reads the file, has the engine check it, and keeps
 * the bytes along with the module name and serial number from the header. ExtractByteStream then
 * walks the parameter entries after the header and matches each one to the module description and
 * the project. It commits each value as text, then has the engine regenerate the project stream,
 * whose first CRC must equal the CRC32 stored at the end of the file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using SCTL;
using Utilities;

namespace ELTAZA
{
    /// <summary>
    /// Reads a safe container file and puts its parameter values into a project: the values are committed through the SCTL engine.
    /// Container: 58-byte header, header CRC16, parameter stream (ident 2 bytes LE, length 1 byte, value), CRC32 (4 bytes LE).
    /// </summary>
    public class BinaryReader
    {
        #region private variables
        /// <summary>
        /// First entry byte: the 58-byte header plus its 2-byte CRC16.
        /// </summary>
        private const int ciStreamStart = 60;

        private readonly string m_strOutputPath;
        private readonly iSCTL m_SctlDll;
        /// <summary>
        /// Holds the file bytes only after the engine accepted them; it is null before an import or
        /// after a failed one, and ExtractByteStream then returns false.
        /// </summary>
        private byte[] m_abyContainer = null;
        private string m_strContainerModule = "";
        private string m_strSerialNumber = "";
        #endregion

        public BinaryReader(string strOutputPath, iSCTL tSctlDll)
        {
            m_strOutputPath = strOutputPath;
            m_SctlDll = tSctlDll;
        }

        #region public methods
        /// <summary>Reads the container (the path, or else the name in the output folder) and checks its header and checksums.</summary>
        public E_SCTL_RET ImportSafeContainer(string strPath, string strName)
        {
            m_abyContainer = null;
            // A path that does not name an existing file falls back to the name inside the output
            // folder.
            string strFile = File.Exists(strPath) ? strPath : m_strOutputPath + "\\" + strName;
            byte[] abyContainer;
            try
            {
                abyContainer = File.ReadAllBytes(strFile);
            }
            catch (Exception exc)
            {
                CLogger.logMessageExt(eErrorType.ERROR, string.Format(Properties.Strings.ImportBinaryFileFailed, strFile, exc.Message));
                return E_SCTL_RET.SCTL_ERR_FILE;
            }
            uint uiVersion = 0;
            uint uiParamCount = 0;
            string strUser = null;
            string strUuid = null;
            // The module and serial fields are written by reference here, and extraction relies on
            // them only when the bytes were kept on success.
            E_SCTL_RET eRet = m_SctlDll.SCTL_GetSafeContainerInfo(abyContainer, ref uiVersion, ref uiParamCount, ref strUser,
                ref m_strContainerModule, ref m_strSerialNumber, ref strUuid);
            if (eRet == E_SCTL_RET.SCTL_SUCCESS)
            {
                m_abyContainer = abyContainer;
            }
            else
            {
                LogEngineError(string.Format(Properties.Strings.ImportBinaryFileFailed, strFile, eRet));
            }
            return eRet;
        }

        /// <summary>
        /// Commits the values of the imported container into the project (formulas of the project stay) and takes its serial number;
        /// the project CRC generated then must be the container CRC.
        /// </summary>
        public bool ExtractByteStream(ProjectDataSet tProject, ModuleDescription tModuleDesc, IniFile tIniFile)
        {
            if (m_abyContainer == null || tProject == null || tModuleDesc == null)
            {
                return false;
            }
            // Both the container and the project must belong to the described module; otherwise
            // nothing is committed.
            if (m_strContainerModule != tModuleDesc.ModulName || tProject.m_ModuleName != tModuleDesc.ModulName)
            {
                CLogger.logMessageExt(eErrorType.ERROR, string.Format(Properties.Strings.ExpectedModuleParamWrongX0X1, m_strContainerModule, tModuleDesc.ModulName));
                return false;
            }
            // The last 4 bytes are the CRC32, so the entries end there.
            int iEnd = m_abyContainer.Length - 4;
            int iPos = ciStreamStart;
            while (iPos < iEnd)
            {
                // The 3-byte entry head and its value must both fit before the CRC. Example: a
                // 70-byte file has iEnd 66, so an entry at 60 with length 4 needs 67 and is
                // rejected; with length 3 it ends exactly at 66 and the loop stops.
                if (iPos + 3 > iEnd || iPos + 3 + m_abyContainer[iPos + 2] > iEnd)
                {
                    CLogger.logMessageExt(eErrorType.ERROR, Properties.Strings.FileCorruption);
                    return false;
                }
                ushort usIdent = BitConverter.ToUInt16(m_abyContainer, iPos);
                int iLength = m_abyContainer[iPos + 2];
                iPos += 3;
                ParameterType tParam = Array.Find(tModuleDesc.Parameters, p => p.ParamIdent == usIdent);
                ProjectParamItem tItem = Array.Find(tProject.m_Parameters, p => p.m_ParamIdent == usIdent);
                // An ident missing from either the description or the project stops the import,
                // and nothing here undoes the entries committed before it.
                if (tParam == null || tItem == null)
                {
                    CLogger.logMessageExt(eErrorType.ERROR, string.Format(Properties.Strings.UnknownParameterIdX0, usIdent.ToString("X4")));
                    return false;
                }
                string strValue = GetValueText(tParam, iPos, iLength);
                // The project's current formula is passed along with the new value, so the formula
                // stays.
                if (m_SctlDll.SCTL_CommitParamValue(tProject, tParam.ParamName, strValue, tItem.m_sParamFormula) != E_SCTL_RET.SCTL_SUCCESS)
                {
                    LogEngineError(string.Format(Properties.Strings.CommitFailedForParameter, tParam.ParamName, usIdent.ToString("X4"), strValue));
                    return false;
                }
                iPos += iLength;
            }
            // The serial number is set before the stream is regenerated and stays set even if the
            // CRC check fails.
            tProject.m_SerialNumber = m_strSerialNumber;
            uint uiContainerCrc = BitConverter.ToUInt32(m_abyContainer, iEnd);
            if (m_SctlDll.SCTL_GenerateParameterStream(tProject) != E_SCTL_RET.SCTL_SUCCESS || tProject.m_CrcValues[0] != uiContainerCrc)
            {
                LogEngineError(string.Format(Properties.Strings.ExpectedProjectParamWrongX0X1, uiContainerCrc.ToString("X8"), tProject.m_CrcValues[0].ToString("X8")));
                return false;
            }
            return true;
        }
        #endregion

        #region private methods
        private string GetValueText(ParameterType tParam, int iPos, int iLength)
        {
            if (tParam.ParamType == "String")
            {
                return Encoding.ASCII.GetString(m_abyContainer, iPos, iLength);
            }
            if (tParam.ParamType == "Real")
            {
                // Real values are read as a 4-byte float whatever the entry length; "R" with
                // invariant culture gives text that parses back to the same float.
                return BitConverter.ToSingle(m_abyContainer, iPos).ToString("R", CultureInfo.InvariantCulture);
            }
            uint uiValue = 0;   // little endian, as many bytes as the entry holds
            // Example: bytes 34 12 give 0x12, then 0x1234, returned as "0x1234"; a zero-length
            // entry gives "0x0".
            for (int i = iLength - 1; i >= 0; i--)
            {
                uiValue = (uiValue << 8) | m_abyContainer[iPos + i];
            }
            return "0x" + uiValue.ToString("X");
        }

        private void LogEngineError(string strMessage)
        {
            string strError = "";
            // The engine's own last error text is appended to the caller's message.
            m_SctlDll.SCTL_GetLastErrorMessage(ref strError);
            CLogger.logMessageExt(eErrorType.ERROR, strMessage + " " + strError);
        }
        #endregion
    }
}
