// Stand-in for the SCTL parameter engine DLL (module descriptions): not the real library.
namespace SCTL
{
    /// <summary>One parameter of a module description, as read from the module configuration.</summary>
    public class ParameterType
    {
        public ushort ParamIdent;
        public string ParamName;
        /// <summary>"UInt", "Real", "String" or "Digits"</summary>
        public string ParamType;
        /// <summary>How the value is shown: "Value", "ValueHex" or "List"</summary>
        public string ParamView;
        public string ParamGroup;
        public string ParamUnit;
        public bool ParamVisible = true;
        public bool ParamGroupVisible = true;
        public bool ParamModified;
        /// <summary>Current (UInt / Digits) value and its default</summary>
        public uint ParamValue;
        public uint ParamDefaultValue;
        public uint ParamMinValue;
        public uint ParamMaxValue;
        /// <summary>Current (Real) value, its default and range</summary>
        public float fParamValue;
        public float fParamValueDefault;
        public float fParamMinValue;
        public float fParamMaxValue;
        /// <summary>Current (String) value, its default and maximal length</summary>
        public string sParamValue;
        public string sParamValueDefault;
        public int iMaxLength;
        /// <summary>Entries of a "List" view: value and text</summary>
        public uint[] ListValues = new uint[0];
        public string[] ListTexts = new string[0];
    }

    /// <summary>Description of one safety module: its name, device and parameters.</summary>
    public class ModuleDescription
    {
        public string ModulName;
        public string DeviceName;
        public string Manufacturer;
        public ParameterType[] Parameters = new ParameterType[0];
        /// <summary>Parameter groups: name and description, in the order of the configuration</summary>
        public string[] GroupNames = new string[0];
        public string[] GroupDescriptions = new string[0];
    }
}
