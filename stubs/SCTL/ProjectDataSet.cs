// Stand-in for the SCTL parameter engine DLL (project data): not the real library.
namespace SCTL
{
    /// <summary>Value of one parameter in a project</summary>
    public class ProjectParamItem
    {
        public ushort m_ParamIdent;
        public string m_ParamName;
        /// <summary>Value of a UInt / Digits parameter</summary>
        public uint m_iSelectedValue;
        /// <summary>Value of a Real parameter</summary>
        public float m_fSelectedValue;
        /// <summary>Value as text (String parameters: the value itself)</summary>
        public string m_sSelectedValue = "";
        /// <summary>Formula or source that the value was committed with</summary>
        public string m_sParamFormula = "";
        /// <summary>True once the value is committed</summary>
        public bool m_Accepted;

        public ProjectParamItem Copy()
        {
            return (ProjectParamItem)MemberwiseClone();
        }
    }

    /// <summary>One safety project</summary>
    public class ProjectDataSet
    {
        public string m_Description = "";
        public string m_Manufacturer = "";
        public string m_DeviceName = "";
        public string m_ModuleName = "";
        public string m_UserName = "";
        public string m_SerialNumber = "";
        public string m_ProjectFileName = "";
        /// <summary>Safe container file the project was last exported to or imported from</summary>
        public string m_ParamFileName = "";
        public uint m_DataSetVersion = 1;
        public uint[] m_CrcValues = new uint[1];
        public bool[] m_CrcValuesValid = new bool[1];
        public ProjectParamItem[] m_Parameters = new ProjectParamItem[0];

        public ProjectDataSet Copy()
        {
            ProjectDataSet copy = (ProjectDataSet)MemberwiseClone();
            copy.m_CrcValues = (uint[])m_CrcValues.Clone();
            copy.m_CrcValuesValid = (bool[])m_CrcValuesValid.Clone();
            copy.m_Parameters = new ProjectParamItem[m_Parameters.Length];
            for (int i = 0; i < m_Parameters.Length; i++)
                copy.m_Parameters[i] = m_Parameters[i].Copy();
            return copy;
        }

        /// <summary>Copies every value of <paramref name="tSource"/> into this project.</summary>
        public void Copy(ProjectDataSet tSource)
        {
            ProjectDataSet tCopy = tSource.Copy();
            foreach (System.Reflection.FieldInfo tField in typeof(ProjectDataSet).GetFields())
                tField.SetValue(this, tField.GetValue(tCopy));
        }
    }
}
