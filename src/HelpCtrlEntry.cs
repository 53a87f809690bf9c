using System.Collections.Generic;

namespace ELTAZA
{
    /// <summary>How the help of a control is shown in one language: Type "text", "html" or "picture"</summary>
    public class HelpOption
    {
        public string Language;
        public string Type;
        public string Display;
    }

    /// <summary>Help of one panel control, by language</summary>
    public class HelpCtrlEntry
    {
        public string ControlName;
        /// <summary>
        /// Key is the language; the value says how this control's help is shown in that language.
        /// </summary>
        public Dictionary<string, HelpOption> dictLanguage = new Dictionary<string, HelpOption>();
    }

    /// <summary>Kind of parameter view shown last</summary>
    public enum eFormTypeShown
    {
        ModuleParam,
        ChannelParam
    }
}
