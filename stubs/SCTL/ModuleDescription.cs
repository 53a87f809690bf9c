// Stand-in for the SCTL parameter engine DLL (module descriptions): not the real library.
namespace SCTL
{
    /// <summary>One parameter of a module description, as read from the module configuration.</summary>
    public class ParameterType
    {
        public ushort ParamIdent;
        public string ParamName;
    }

    /// <summary>Description of one safety module: its name and parameters.</summary>
    public class ModuleDescription
    {
        public string ModulName;
        public ParameterType[] Parameters = new ParameterType[0];
    }
}
