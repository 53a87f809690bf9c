// Stand-in for the ASM7 SCTL parameter engine DLL (configuration, user, encoding): not the real library.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using SCTL;

namespace ASM7SCTL
{
    /// <summary>The SCTL parameter engine: module configuration, projects, commits, plausibility, project files, safe containers.</summary>
    public partial class SctlDll : iASM7SCTL
    {
        private static readonly CultureInfo s_inv = CultureInfo.InvariantCulture;
        private static readonly byte[] s_abyKey = Encoding.ASCII.GetBytes("SCTL-ASM7");

        private readonly Dictionary<XmlElement, ModuleDescription> m_dictDefs = new Dictionary<XmlElement, ModuleDescription>();
        private string m_strManufacturer = "";
        private string m_strOutputPath = "";
        private string m_strUserName = "";
        private string m_strPassword = "";
        private string m_strLastError = "";
        private ProjectDataSet m_tActiveProject = null;

        #region Errors
        private E_SCTL_RET Fail(E_SCTL_RET eRet, string strFormat, params object[] args)
        {
            m_strLastError = string.Format(s_inv, strFormat, args);
            return eRet;
        }

        public E_SCTL_RET SCTL_GetLastErrorMessage(ref string strErrorMessage)
        {
            strErrorMessage = m_strLastError;
            return E_SCTL_RET.OK;
        }
        #endregion

        #region Configuration
        public E_SCTL_RET SCTL_SetManufacturer(string strManufacturer)
        {
            m_strManufacturer = strManufacturer ?? "";
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_Initialize(string strConfigPath, string strOutputPath, bool bCheckConfig)
        {
            m_dictDefs.Clear();
            XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
            try
            {
                xmlDoc.Load(strConfigPath);
                foreach (XmlElement xModule in xmlDoc.SelectNodes("/SctlConfig/Manufacturer/Device/Module"))
                {
                    ModuleDescription tDesc = BuildDescription(xModule);
                    if (bCheckConfig)
                        CheckDescription(tDesc);
                    m_dictDefs[xModule] = tDesc;
                }
            }
            catch (Exception exc)
            {
                m_dictDefs.Clear();
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Module configuration {0}: {1}", strConfigPath, exc.Message);
            }
            if (m_dictDefs.Count == 0)
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Module configuration {0} holds no module", strConfigPath);
            if (!Modules().Any(x => Parent(x, 2) == m_strManufacturer))
                m_strManufacturer = Parent(Modules().First(), 2);
            return SCTL_SetOutputPath(strOutputPath);
        }

        private IEnumerable<XmlElement> Modules()
        {
            return m_dictDefs.Keys;
        }

        /// <summary>Name of the element <paramref name="iLevel"/> levels above a module element (1: device, 2: manufacturer).</summary>
        private static string Parent(XmlElement xModule, int iLevel)
        {
            XmlNode xNode = xModule;
            for (int i = 0; i < iLevel; i++)
                xNode = xNode.ParentNode;
            return ((XmlElement)xNode).GetAttribute("name");
        }

        private XmlElement FindModule(string strManufacturer, string strDevice, string strModule)
        {
            return Modules().FirstOrDefault(x => x.GetAttribute("name") == strModule && Parent(x, 1) == strDevice && Parent(x, 2) == strManufacturer);
        }

        private static string Attr(XmlElement x, string strName, string strDefault)
        {
            return x.HasAttribute(strName) ? x.GetAttribute(strName) : strDefault;
        }

        private static uint ConfigUInt(string strValue)
        {
            uint ui;
            if (!TryParseUInt(strValue, false, out ui))
                throw new FormatException(string.Format("'{0}' is not an unsigned number", strValue));
            return ui;
        }

        private static ModuleDescription BuildDescription(XmlElement xModule)
        {
            ModuleDescription tDesc = new ModuleDescription { ModulName = xModule.GetAttribute("name"), DeviceName = Parent(xModule, 1), Manufacturer = Parent(xModule, 2) };
            string strSet = xModule.GetAttribute("parameters");
            XmlElement xSet = xModule.OwnerDocument.SelectNodes("/SctlConfig/Parameters").Cast<XmlElement>().FirstOrDefault(x => x.GetAttribute("name") == strSet)
                ?? throw new FormatException(string.Format("parameter set '{0}' of module {1} not found", strSet, tDesc.ModulName));
            string[] astrHidden = Attr(xModule, "hiddenGroups", "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<ParameterType> lstParams = new List<ParameterType>();
            List<string> lstGroups = new List<string>();
            List<string> lstTexts = new List<string>();
            foreach (XmlElement xGroup in xSet.SelectNodes("Group"))
            {
                int iRepeat = int.Parse(Attr(xGroup, "repeat", "1"), s_inv);
                uint uiStep = Convert.ToUInt32(Attr(xGroup, "step", "0"), 16);
                for (int n = 1; n <= iRepeat; n++)
                {
                    string strGroup = string.Format(s_inv, xGroup.GetAttribute("name"), n);
                    bool bVisible = Attr(xGroup, "visible", "1") != "0" && !astrHidden.Contains(strGroup);
                    if (bVisible)
                    {
                        lstGroups.Add(strGroup);
                        lstTexts.Add(string.Format(s_inv, xGroup.GetAttribute("text"), n));
                    }
                    foreach (XmlElement xParam in xGroup.SelectNodes("P"))
                        lstParams.Add(BuildParameter(xParam, (ushort)(Convert.ToUInt16(xParam.GetAttribute("id"), 16) + (n - 1) * uiStep), n, strGroup, bVisible));
                }
            }
            tDesc.Parameters = lstParams.ToArray();
            tDesc.GroupNames = lstGroups.ToArray();
            tDesc.GroupDescriptions = lstTexts.ToArray();
            return tDesc;
        }

        private static ParameterType BuildParameter(XmlElement xParam, ushort usIdent, int n, string strGroup, bool bGroupVisible)
        {
            XmlElement[] axItems = xParam.SelectNodes("I").Cast<XmlElement>().ToArray();
            ParameterType tParam = new ParameterType
            {
                ParamIdent = usIdent,
                ParamName = string.Format(s_inv, xParam.GetAttribute("name"), n),
                ParamType = Attr(xParam, "type", "UInt"),
                ParamView = Attr(xParam, "view", "Value"),
                ParamGroup = strGroup,
                ParamUnit = Attr(xParam, "unit", ""),
                ParamVisible = Attr(xParam, "visible", "1") != "0",
                ParamGroupVisible = bGroupVisible,
                ListValues = axItems.Select(x => ConfigUInt(x.GetAttribute("v"))).ToArray(),
                ListTexts = axItems.Select(x => x.GetAttribute("t")).ToArray()
            };
            string strDefault = Attr(xParam, "default", tParam.ParamType == "String" ? "" : "0");
            tParam.sParamValue = tParam.sParamValueDefault = strDefault;
            switch (tParam.ParamType)
            {
                case "UInt":
                case "Digits":
                    tParam.ParamMinValue = ConfigUInt(Attr(xParam, "min", "0"));
                    tParam.ParamMaxValue = ConfigUInt(Attr(xParam, "max", uint.MaxValue.ToString(s_inv)));
                    tParam.ParamValue = tParam.ParamDefaultValue = ConfigUInt(strDefault);
                    break;
                case "Real":
                    tParam.fParamMinValue = float.Parse(Attr(xParam, "min", float.MinValue.ToString("R", s_inv)), s_inv);
                    tParam.fParamMaxValue = float.Parse(Attr(xParam, "max", float.MaxValue.ToString("R", s_inv)), s_inv);
                    tParam.fParamValue = tParam.fParamValueDefault = float.Parse(strDefault, s_inv);
                    break;
                case "String":
                    tParam.iMaxLength = int.Parse(Attr(xParam, "max", "255"), s_inv);
                    break;
                default:
                    throw new FormatException(string.Format("parameter {0}: unknown type '{1}'", tParam.ParamName, tParam.ParamType));
            }
            return tParam;
        }

        /// <summary>Unique idents and names, and every default value valid for its parameter.</summary>
        private static void CheckDescription(ModuleDescription tDesc)
        {
            foreach (var tDup in tDesc.Parameters.GroupBy(p => p.ParamIdent).Where(g => g.Count() > 1))
                throw new FormatException(string.Format("module {0}: parameter ident 0x{1:X4} is used twice", tDesc.ModulName, tDup.Key));
            foreach (var tDup in tDesc.Parameters.GroupBy(p => p.ParamName).Where(g => g.Count() > 1))
                throw new FormatException(string.Format("module {0}: parameter name '{1}' is used twice", tDesc.ModulName, tDup.Key));
            foreach (ParameterType tParam in tDesc.Parameters)
            {
                string strError = ParseValue(tParam, tParam.sParamValueDefault, new ProjectParamItem());
                if (strError != null)
                    throw new FormatException(string.Format("module {0}: default of {1}: {2}", tDesc.ModulName, tParam.ParamName, strError));
            }
        }

        public E_SCTL_RET SCTL_GetManufacturerList(out List<string> lstManufacturers)
        {
            lstManufacturers = Modules().Select(x => Parent(x, 2)).Distinct().ToList();
            return m_dictDefs.Count > 0 ? E_SCTL_RET.OK : NotInitialized();
        }

        public E_SCTL_RET SCTL_SelectChangeManufacturer(string strManufacturer)
        {
            if (!Modules().Any(x => Parent(x, 2) == strManufacturer))
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Manufacturer {0} is not in the module configuration", strManufacturer);
            m_strManufacturer = strManufacturer;
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_GetDeviceTypeList(out List<string> lstDevices)
        {
            lstDevices = Modules().Where(x => Parent(x, 2) == m_strManufacturer).Select(x => Parent(x, 1)).Distinct().ToList();
            return m_dictDefs.Count > 0 ? E_SCTL_RET.OK : NotInitialized();
        }

        public E_SCTL_RET SCTL_GetModuleTypeList(string strDevice, out List<string> lstModules)
        {
            lstModules = Modules().Where(x => Parent(x, 2) == m_strManufacturer && Parent(x, 1) == strDevice).Select(x => x.GetAttribute("name")).ToList();
            if (m_dictDefs.Count == 0)
                return NotInitialized();
            return lstModules.Count > 0 ? E_SCTL_RET.OK
                : Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Device {0} of manufacturer {1} is not in the module configuration", strDevice, m_strManufacturer);
        }

        public E_SCTL_RET SCTL_GetModuleDescription(string strDevice, string strModule, ref ModuleDescription tModuleDesc)
        {
            XmlElement xModule = FindModule(m_strManufacturer, strDevice, strModule);
            if (xModule == null)
                return Fail(E_SCTL_RET.SCTL_ERR_NOT_FOUND, "Module {0} of device {1} ({2}) is not in the module configuration", strModule, strDevice, m_strManufacturer);
            tModuleDesc = BuildDescription(xModule);
            return E_SCTL_RET.OK;
        }

        private E_SCTL_RET NotInitialized()
        {
            return Fail(E_SCTL_RET.SCTL_ERR_NOT_INITIALIZED, "The SCTL engine is not initialized with a module configuration");
        }
        #endregion

        #region User, output path, encoding
        public E_SCTL_RET SCTL_SetUserName(string strUserName)
        {
            m_strUserName = strUserName ?? "";
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_SetPassword(string strPassword)
        {
            m_strPassword = strPassword ?? "";
            return E_SCTL_RET.OK;
        }

        public E_SCTL_RET SCTL_SetOutputPath(string strOutputPath)
        {
            if (string.IsNullOrEmpty(strOutputPath))
                return Fail(E_SCTL_RET.SCTL_ERR_PARAM, "The output path is empty");
            try
            {
                Directory.CreateDirectory(strOutputPath);
            }
            catch (Exception exc)
            {
                return Fail(E_SCTL_RET.SCTL_ERR_FILE, "Output path {0}: {1}", strOutputPath, exc.Message);
            }
            m_strOutputPath = strOutputPath;
            return E_SCTL_RET.OK;
        }

        /// <summary>A bare file name lies in the output folder; a rooted path stays as it is.</summary>
        private string FilePath(string strFileName)
        {
            return Path.Combine(m_strOutputPath, strFileName ?? "");
        }

        /// <summary>UTF-8 bytes XOR-ed with a fixed key, written as upper-case hex digits.</summary>
        public string SCTL_EncryptToAsciiHex(string strPlain)
        {
            byte[] aby = Encoding.UTF8.GetBytes(strPlain ?? "");
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < aby.Length; i++)
                sb.Append(((byte)(aby[i] ^ s_abyKey[i % s_abyKey.Length])).ToString("X2"));
            return sb.ToString();
        }

        /// <summary>Reverse of SCTL_EncryptToAsciiHex; "" for a text that is no such hex code.</summary>
        public string SCTL_DecryptFromAsciiHex(string strAsciiHex)
        {
            string strHex = strAsciiHex ?? "";
            byte[] aby = new byte[strHex.Length / 2];
            bool bOk = strHex.Length % 2 == 0;
            for (int i = 0; bOk && i < aby.Length; i++)
            {
                bOk = byte.TryParse(strHex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, s_inv, out aby[i]);
                aby[i] ^= s_abyKey[i % s_abyKey.Length];
            }
            if (!bOk)
            {
                m_strLastError = "The text is no ASCII hex code";
                return "";
            }
            return Encoding.UTF8.GetString(aby);
        }

        /// <summary>SHA-256 (upper-case hex) of the file text from the start tag to the end of the end tag (line ends as LF); null when they are missing.</summary>
        public string SCTL_CalculateXmlFileHash(string strFileName, string strStartTag, string strEndTag)
        {
            try
            {
                string strText = File.ReadAllText(strFileName).Replace("\r\n", "\n");
                int iStart = strText.IndexOf(strStartTag, StringComparison.Ordinal);
                int iEnd = iStart < 0 ? -1 : strText.IndexOf(strEndTag, iStart, StringComparison.Ordinal);
                if (iEnd < 0)
                {
                    Fail(E_SCTL_RET.SCTL_ERR_FILE, "{0} does not hold {1} ... {2}", strFileName, strStartTag, strEndTag);
                    return null;
                }
                using (SHA256 tSha = SHA256.Create())
                {
                    byte[] abyHash = tSha.ComputeHash(Encoding.UTF8.GetBytes(strText.Substring(iStart, iEnd + strEndTag.Length - iStart)));
                    return BitConverter.ToString(abyHash).Replace("-", "");
                }
            }
            catch (Exception exc)
            {
                Fail(E_SCTL_RET.SCTL_ERR_FILE, "Hash of {0}: {1}", strFileName, exc.Message);
                return null;
            }
        }

        /// <summary>The password dictionary (tool activation) is not part of this engine: always refused.</summary>
        public E_SCTL_RET SCTL_GetDictionaryPassword(string strUser, int iMinLen, int iMaxLen, bool bNumbers, ref string strPassword)
        {
            strPassword = "";
            return Fail(E_SCTL_RET.SCTL_ERR_ACCESS, "No dictionary password for user '{0}': this engine has no password dictionary", strUser);
        }

        public void Dispose()
        {
            m_dictDefs.Clear();
            m_tActiveProject = null;
        }
        #endregion
    }
}
