// Stand-in for the Utilities library (SafeTech utilities): ini file reader. Not the real library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Utilities
{
    /// <summary>Reads an ini file: [SECTION] lines and key=value lines; ';' or '#' start a comment line.</summary>
    public class IniFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> m_sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public string FileName { get; private set; }

        public IniFile(string strFileName)
        {
            FileName = strFileName;
            if (!File.Exists(strFileName))
                return;
            Dictionary<string, string> section = null;
            foreach (string rawLine in File.ReadAllLines(strFileName))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                    continue;
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!m_sections.TryGetValue(name, out section))
                        m_sections[name] = section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (section != null && eq > 0)
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public string GetString(string strSection, string strKey, string strDefault)
        {
            Dictionary<string, string> section;
            string value;
            if (m_sections.TryGetValue(strSection, out section) && section.TryGetValue(strKey, out value))
                return value;
            return strDefault;
        }

        public int GetInt32(string strSection, string strKey, int iDefault)
        {
            string value = GetString(strSection, strKey, null);
            int result;
            if (value == null)
                return iDefault;
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                && int.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out result))
                return result;
            return int.TryParse(value, out result) ? result : iDefault;
        }

        /// <summary>Replaces %NAME% by the value of the environment variable NAME (left as it is when unset).</summary>
        public string ReplaceEnvironmentVars(string strValue)
        {
            if (strValue == null)
                return null;
            return Regex.Replace(strValue, "%([^%]+)%", m =>
            {
                string env = Environment.GetEnvironmentVariable(m.Groups[1].Value);
                return env ?? m.Value;
            });
        }
    }
}
