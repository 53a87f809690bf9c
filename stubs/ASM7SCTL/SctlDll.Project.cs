// Stand-in for the ASM7 SCTL parameter engine DLL (projects, values, project files): not the real library.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using SCTL;

namespace ASM7SCTL
{
    public partial class SctlDll
    {
        #region Values
        private static bool TryParseUInt(string strValue, bool bHex, out uint uiValue)
        {
            if (strValue.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                strValue = strValue.Substring(2);
                bHex = true;
            }
            return uint.TryParse(strValue, bHex ? NumberStyles.AllowHexSpecifier : NumberStyles.None, s_inv, out uiValue);
        }

        private static string FormatUInt(ParameterType tParam, uint uiValue)
        {
            return tParam.ParamType == "Digits" || tParam.ParamView == "ValueHex" ? "0x" + uiValue.ToString("X") : uiValue.ToString(s_inv);
        }

        /// <summary>Parses a value text for a parameter into the project item; returns null, or why the value is refused.</summary>
        private static string ParseValue(ParameterType tParam, string strValue, ProjectParamItem tItem)
        {
            strValue = strValue ?? "";
            string strText = strValue.Trim();
            switch (tParam.ParamType)
            {
                case "String":
                    if (strValue.Length > tParam.iMaxLength)
                        return string.Format("'{0}' is longer than {1} characters", strValue, tParam.iMaxLength);
                    tItem.m_sSelectedValue = strValue;
                    return null;
                case "Real":
                    float fValue;
                    if (!float.TryParse(strText.Replace(',', '.'), NumberStyles.Float, s_inv, out fValue))
                        return string.Format("'{0}' is not a real number", strText);
                    if (fValue < tParam.fParamMinValue || fValue > tParam.fParamMaxValue)
                        return string.Format(s_inv, "{0} is out of range [{1} .. {2}]", fValue, tParam.fParamMinValue, tParam.fParamMaxValue);
                    tItem.m_fSelectedValue = fValue;
                    tItem.m_sSelectedValue = fValue.ToString("R", s_inv);
                    return null;
                default:
                    uint uiValue;
                    int iItem = Array.FindIndex(tParam.ListTexts, t => string.Equals(t, strText, StringComparison.OrdinalIgnoreCase));
                    if (iItem >= 0)
                        uiValue = tParam.ListValues[iItem];
                    else if (!TryParseUInt(strText, tParam.ParamType == "Digits", out uiValue))
                        return string.Format("'{0}' is not {1} number", strText, tParam.ParamType == "Digits" ? "a hexadecimal" : "an unsigned");
                    if (tParam.ParamView == "List" && !tParam.ListValues.Contains(uiValue))
                        return string.Format("{0} is not one of the list values ({1})", uiValue, string.Join(", ", tParam.ListValues));
                    if (uiValue < tParam.ParamMinValue || uiValue > tParam.ParamMaxValue)
                        return string.Format("{0} is out of range [{1} .. {2}]", FormatUInt(tParam, uiValue), FormatUInt(tParam, tParam.ParamMinValue), FormatUInt(tParam, tParam.ParamMaxValue));
                    tItem.m_iSelectedValue = uiValue;
                    tItem.m_sSelectedValue = FormatUInt(tParam, uiValue);
                    return null;
            }
        }

        /// <summary>The value of a project item as text, from its typed field.</summary>
        private static string ValueText(ParameterType tParam, ProjectParamItem tItem)
        {
            return tParam.ParamType == "String" ? tItem.m_sSelectedValue
                : tParam.ParamType == "Real" ? tItem.m_fSelectedValue.ToString("R", s_inv) : FormatUInt(tParam, tItem.m_iSelectedValue);
        }

        private static ProjectParamItem NewItem(ParameterType tParam)
        {
            ProjectParamItem tItem = new ProjectParamItem { m_ParamIdent = tParam.ParamIdent, m_ParamName = tParam.ParamName };
            ParseValue(tParam, tParam.sParamValueDefault, tItem);
            return tItem;
        }

        /// <summary>The configured description of the module a project is made for.</summary>
        private E_SCTL_RET Definition(ProjectDataSet tProject, out ModuleDescription tDesc)
        {
            tDesc = null;
            if (tProject == null)
                return Fail(E_SCTL_RET.SCTL_ERR_PARAM, "No project given");
            XmlElement xModule = FindModule(tProject.m_Manufacturer, tProject.m_DeviceName, tProject.m_ModuleName);
            if (xModule == null)
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Module {0} of device {1} ({2}) is not in the module configuration",
                    tProject.m_ModuleName, tProject.m_DeviceName, tProject.m_Manufacturer);
            tDesc = m_dictDefs[xModule];
            return E_SCTL_RET.OK;
        }

        private E_SCTL_RET FindParam(ProjectDataSet tProject, string strParamName, out ProjectParamItem tItem, out ParameterType tParam)
        {
            tItem = null;
            tParam = null;
            ModuleDescription tDesc;
            E_SCTL_RET eRet = Definition(tProject, out tDesc);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            tItem = Array.Find(tProject.m_Parameters, p => p.m_ParamName == strParamName);
            ushort usIdent = tItem == null ? (ushort)0 : tItem.m_ParamIdent;
            tParam = Array.Find(tDesc.Parameters, p => p.ParamIdent == usIdent && p.ParamName == strParamName);
            return tParam != null ? E_SCTL_RET.OK
                : Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Parameter '{0}' is not part of module {1}", strParamName, tProject.m_ModuleName);
        }

        public E_SCTL_RET SCTL_CommitParamValue(ProjectDataSet tProject, string strParamName, string strValue, string strFormula)
        {
            ProjectParamItem tItem;
            ParameterType tParam;
            E_SCTL_RET eRet = FindParam(tProject, strParamName, out tItem, out tParam);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            string strError = ParseValue(tParam, strValue, tItem);
            if (strError != null)
                return Fail(E_SCTL_RET.SCTL_ERR_VALUE, "Value for 0x{0:X4} refused: {1}", tParam.ParamIdent, strError);
            tItem.m_sParamFormula = strFormula ?? "";
            tItem.m_Accepted = true;
            tProject.m_CrcValuesValid[0] = false;
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_RevokeParamValue(ProjectDataSet tProject, string strParamName)
        {
            ProjectParamItem tItem;
            ParameterType tParam;
            E_SCTL_RET eRet = FindParam(tProject, strParamName, out tItem, out tParam);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            tItem.m_Accepted = false;
            tProject.m_CrcValuesValid[0] = false;
            return E_SCTL_RET.OK;
        }

        /// <summary>Every visible parameter committed, every committed value valid for its parameter.</summary>
        public E_SCTL_RET SCTL_DoPlausibilityCheck(ProjectDataSet tProject)
        {
            ModuleDescription tDesc;
            E_SCTL_RET eRet = Definition(tProject, out tDesc);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            foreach (ParameterType tParam in tDesc.Parameters)
            {
                ProjectParamItem tItem = Array.Find(tProject.m_Parameters, p => p.m_ParamIdent == tParam.ParamIdent);
                if (tItem == null || (!tItem.m_Accepted && tParam.ParamVisible && tParam.ParamGroupVisible))
                    return Fail(E_SCTL_RET.SCTL_ERR_PLAUSIBILITY, "Plausibility check failed: parameter {0} (0x{1:X4}) is not committed", tParam.ParamName, tParam.ParamIdent);
                string strError = tItem.m_Accepted ? ParseValue(tParam, ValueText(tParam, tItem), new ProjectParamItem()) : null;
                if (strError != null)
                    return Fail(E_SCTL_RET.SCTL_ERR_PLAUSIBILITY, "Plausibility check failed: parameter {0} (0x{1:X4}): {2}", tParam.ParamName, tParam.ParamIdent, strError);
            }
            return E_SCTL_RET.OK;
        }
        #endregion

        #region Projects
        public E_SCTL_RET SCTL_CreateProject(string strDescription, string strDevice, string strModule, out ProjectDataSet tProject)
        {
            tProject = null;
            XmlElement xModule = FindModule(m_strManufacturer, strDevice, strModule);
            if (xModule == null)
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Module {0} of device {1} ({2}) is not in the module configuration", strModule, strDevice, m_strManufacturer);
            ModuleDescription tDesc = m_dictDefs[xModule];
            tProject = new ProjectDataSet
            {
                m_Description = strDescription ?? "",
                m_Manufacturer = tDesc.Manufacturer,
                m_DeviceName = tDesc.DeviceName,
                m_ModuleName = tDesc.ModulName,
                m_UserName = m_strUserName,
                m_Parameters = tDesc.Parameters.Select(NewItem).ToArray()
            };
            m_tActiveProject = tProject;
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_CloseProject(string strDescription)
        {
            if (m_tActiveProject == null)
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "No project is open (closing '{0}')", strDescription);
            m_tActiveProject = null;
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_ChangeProjectName(ProjectDataSet tProject, string strDescription)
        {
            if (tProject == null || string.IsNullOrWhiteSpace(strDescription))
                return Fail(E_SCTL_RET.SCTL_ERR_PARAM, "A project and a description that is not empty are needed");
            tProject.m_Description = strDescription;
            return E_SCTL_RET.OK;
        }

        /// <summary>Serial number (15 letters or digits) of the open project.</summary>
        public E_SCTL_RET SCTL_SetSerialNumber(string strSerialNumber)
        {
            if (m_tActiveProject == null)
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "No project is open");
            if (strSerialNumber == null || strSerialNumber.Length != 15 || !strSerialNumber.All(char.IsLetterOrDigit))
                return Fail(E_SCTL_RET.SCTL_ERR_VALUE, "Serial number '{0}' must be 15 letters or digits", strSerialNumber);
            m_tActiveProject.m_SerialNumber = strSerialNumber;
            return E_SCTL_RET.OK;
        }
        #endregion

        #region Files
        private E_SCTL_RET WriteFile(string strFileName, byte[] aby, bool bOverwrite)
        {
            string strPath = FilePath(strFileName);
            try
            {
                if (File.Exists(strPath) && !bOverwrite)
                    return Fail(E_SCTL_RET.SCTL_ERR_FILE, "File {0} exists and may not be overwritten", strPath);
                string strDir = Path.GetDirectoryName(strPath);
                if (!string.IsNullOrEmpty(strDir))
                    Directory.CreateDirectory(strDir);
                File.WriteAllBytes(strPath, aby);
            }
            catch (Exception exc)
            {
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Writing {0} failed: {1}", strPath, exc.Message);
            }
            return E_SCTL_RET.OK;
        }

        private E_SCTL_RET ReadFile(string strFileName, out byte[] aby)
        {
            aby = null;
            string strPath = FilePath(strFileName);
            if (!File.Exists(strPath))
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "File {0} not found", strPath);
            try
            {
                aby = File.ReadAllBytes(strPath);
            }
            catch (Exception exc)
            {
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Reading {0} failed: {1}", strPath, exc.Message);
            }
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_DeleteProjectFile(string strFileName)
        {
            string strPath = FilePath(strFileName);
            if (!File.Exists(strPath))
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "File {0} not found", strPath);
            try
            {
                File.Delete(strPath);
            }
            catch (Exception exc)
            {
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Deleting {0} failed: {1}", strPath, exc.Message);
            }
            return E_SCTL_RET.OK;
        }

        private static XmlElement AddElement(XmlNode xParent, string strName, params string[] astrAttributes)
        {
            XmlElement x = (xParent.OwnerDocument ?? (XmlDocument)xParent).CreateElement(strName);
            for (int i = 0; i + 1 < astrAttributes.Length; i += 2)
                x.SetAttribute(astrAttributes[i], astrAttributes[i + 1]);
            return (XmlElement)xParent.AppendChild(x);
        }

        public E_SCTL_RET SCTL_WriteProjectFile(string strFileName, ProjectDataSet tProject, bool bOverwrite)
        {
            ModuleDescription tDesc;
            E_SCTL_RET eRet = Definition(tProject, out tDesc);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xRoot = AddElement(xmlDoc, "SctlProject", "manufacturer", tProject.m_Manufacturer, "device", tProject.m_DeviceName,
                "module", tProject.m_ModuleName, "user", tProject.m_UserName, "serialNumber", tProject.m_SerialNumber,
                "version", tProject.m_DataSetVersion.ToString(s_inv), "crc", "0x" + tProject.m_CrcValues[0].ToString("X8"),
                "crcValid", tProject.m_CrcValuesValid[0] ? "1" : "0", "containerFile", tProject.m_ParamFileName);
            AddElement(xRoot, "Description").InnerText = tProject.m_Description;
            foreach (ProjectParamItem tItem in tProject.m_Parameters)
            {
                ParameterType tParam = Array.Find(tDesc.Parameters, p => p.ParamIdent == tItem.m_ParamIdent);
                if (tParam == null)
                    return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Parameter 0x{0:X4} is not part of module {1}", tItem.m_ParamIdent, tProject.m_ModuleName);
                AddElement(xRoot, "Param", "id", tItem.m_ParamIdent.ToString("X4"), "name", tItem.m_ParamName, "value", ValueText(tParam, tItem),
                    "committed", tItem.m_Accepted ? "1" : "0", "formula", tItem.m_sParamFormula);
            }
            MemoryStream ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
                xmlDoc.Save(w);
            eRet = WriteFile(strFileName, ms.ToArray(), bOverwrite);
            if (eRet == E_SCTL_RET.OK)
                tProject.m_ProjectFileName = strFileName;
            return eRet;
        }

        public E_SCTL_RET SCTL_ReadProjectFile(string strFileName, out ProjectDataSet tProject)
        {
            tProject = null;
            byte[] aby;
            E_SCTL_RET eRet = ReadFile(strFileName, out aby);
            if (eRet != E_SCTL_RET.OK)
                return eRet;
            ProjectDataSet tRead;
            bool bCrcValid;
            try
            {
                XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
                xmlDoc.Load(new MemoryStream(aby));
                XmlElement xRoot = xmlDoc.DocumentElement;
                if (xRoot.Name != "SctlProject")
                    return Fail(E_SCTL_RET.SCTL_ERR_FILE, "{0} is no SCTL project file", strFileName);
                tRead = new ProjectDataSet
                {
                    m_Manufacturer = xRoot.GetAttribute("manufacturer"),
                    m_DeviceName = xRoot.GetAttribute("device"),
                    m_ModuleName = xRoot.GetAttribute("module"),
                    m_UserName = xRoot.GetAttribute("user"),
                    m_SerialNumber = xRoot.GetAttribute("serialNumber"),
                    m_DataSetVersion = uint.Parse(xRoot.GetAttribute("version"), s_inv),
                    m_ParamFileName = xRoot.GetAttribute("containerFile"),
                    m_ProjectFileName = strFileName,
                    m_Description = xRoot.SelectSingleNode("Description")?.InnerText ?? ""
                };
                ModuleDescription tDesc;
                eRet = Definition(tRead, out tDesc);
                if (eRet != E_SCTL_RET.OK)
                    return Fail(eRet, "Project file {0}: {1}", strFileName, m_strLastError);
                tRead.m_Parameters = tDesc.Parameters.Select(NewItem).ToArray();
                foreach (XmlElement xParam in xRoot.SelectNodes("Param"))
                {
                    ushort usIdent = Convert.ToUInt16(xParam.GetAttribute("id"), 16);
                    int i = Array.FindIndex(tDesc.Parameters, p => p.ParamIdent == usIdent);
                    if (i < 0)
                        return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Project file {0}: parameter 0x{1:X4} is not part of module {2}", strFileName, usIdent, tRead.m_ModuleName);
                    string strError = ParseValue(tDesc.Parameters[i], xParam.GetAttribute("value"), tRead.m_Parameters[i]);
                    if (strError != null)
                        return Fail(E_SCTL_RET.SCTL_ERR_VALUE, "Project file {0}: {1}: {2}", strFileName, tDesc.Parameters[i].ParamName, strError);
                    tRead.m_Parameters[i].m_Accepted = xParam.GetAttribute("committed") == "1";
                    tRead.m_Parameters[i].m_sParamFormula = xParam.GetAttribute("formula");
                }
                tRead.m_CrcValues[0] = Convert.ToUInt32(xRoot.GetAttribute("crc"), 16);
                bCrcValid = xRoot.GetAttribute("crcValid") == "1";
            }
            catch (Exception exc)
            {
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Reading project file {0} failed: {1}", strFileName, exc.Message);
            }
            byte[] abyStream;
            tRead.m_CrcValuesValid[0] = bCrcValid && BuildStream(tRead, out abyStream) == E_SCTL_RET.OK && Crc32(abyStream, 0, abyStream.Length) == tRead.m_CrcValues[0];
            m_tActiveProject = tProject = tRead;
            return E_SCTL_RET.OK;
        }
        #endregion
    }
}
