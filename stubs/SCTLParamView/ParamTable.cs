// Stand-in for SCTLParamView (parameter table): not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SCTL;

namespace SCTLParamView
{
    /// <summary>A TableLayoutPanel that paints without flicker; the parameter tables are of this type.</summary>
    public class ExTableLayoutPanel : TableLayoutPanel
    {
        public ExTableLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>One parameter row of a table: its value control and its commit check box.</summary>
    public class CGenericBaseControl
    {
        internal readonly ParameterType m_tParam;
        internal readonly Control m_ctlValue;
        internal readonly CheckBox m_cbCommit = new CheckBox();
        internal Label m_lblStored;
        private readonly string m_strName;
        private readonly string m_strValue;
        private readonly string m_strFormula;
        private readonly CConfirmParamList.CommitParamValueDelegate m_fnCommit;
        private readonly CConfirmParamList.RevokeParamValueDelegate m_fnRevoke;
        private readonly Action<CGenericBaseControl, bool> m_fnChanged;
        private bool m_bSilent;

        internal CGenericBaseControl(string strName, ParameterType tParam, Control ctlValue, string strValue, string strFormula,
            CConfirmParamList.CommitParamValueDelegate fnCommit, CConfirmParamList.RevokeParamValueDelegate fnRevoke,
            Action<CGenericBaseControl, bool> fnChanged)
        {
            m_strName = strName;
            m_tParam = tParam;
            m_ctlValue = ctlValue;
            m_strValue = strValue;
            m_strFormula = strFormula;
            m_fnCommit = fnCommit;
            m_fnRevoke = fnRevoke;
            m_fnChanged = fnChanged;
            m_cbCommit.Name = "commit_" + strName;
            m_cbCommit.AutoSize = true;
            m_cbCommit.CheckedChanged += OnCommitChanged;
            if (ctlValue is ComboBox)
                ((ComboBox)ctlValue).SelectedIndexChanged += OnValueEdited;
            else if (ctlValue is TextBox)
                ctlValue.TextChanged += OnValueEdited;
        }

        public string getName()
        {
            return m_strName;
        }

        public bool getCheckedFlag()
        {
            return m_cbCommit.Checked;
        }

        /// <summary>The value as the engine takes it: a list entry by its value, an editor by its text.</summary>
        internal string GetValueText()
        {
            ComboBox cb = m_ctlValue as ComboBox;
            if (cb != null)
                return cb.SelectedIndex >= 0 && cb.SelectedIndex < m_tParam.ListValues.Length ? CSafeParamViewer.FormatUInt(m_tParam, m_tParam.ListValues[cb.SelectedIndex]) : "";
            return m_ctlValue is TextBox ? m_ctlValue.Text.Trim() : m_strValue;
        }

        internal void SetChecked(bool bChecked)
        {
            m_bSilent = true;
            m_cbCommit.Checked = bChecked;
            m_bSilent = false;
            if (!(m_ctlValue is Label))
                m_ctlValue.Enabled = !bChecked;
        }

        private void OnCommitChanged(object sender, EventArgs e)
        {
            if (m_bSilent)
                return;
            bool bChecked = m_cbCommit.Checked;
            bool bOk = bChecked ? (m_fnCommit != null && m_fnCommit(m_strName, GetValueText(), m_strFormula))
                                : (m_fnRevoke != null && m_fnRevoke(m_strName));
            SetChecked(bOk ? bChecked : !bChecked);
            if (bOk && bChecked)
                m_tParam.ParamModified = false;
            m_fnChanged(this, bOk);
        }

        /// <summary>An edited value that is not committed yet marks its parameter as modified and becomes its current value.</summary>
        private void OnValueEdited(object sender, EventArgs e)
        {
            string strValue = GetValueText();
            float fValue;
            if (m_tParam.ParamType == "String")
                m_tParam.sParamValue = strValue;
            else if (m_tParam.ParamType == "Real" && float.TryParse(strValue, out fValue))
                m_tParam.fParamValue = fValue;
            else if (m_tParam.ParamType != "Real")
            {
                try { m_tParam.ParamValue = SCTLParamViewDll.FormMainDialog.HexDecValue2Uint(strValue); }
                catch (Exception exc) when (exc is FormatException || exc is OverflowException) { }
            }
            m_tParam.ParamModified = true;
        }
    }

    /// <summary>The expert parameter table: one row per visible parameter of the selected groups.</summary>
    public class CSafeParamViewer
    {
        private readonly CConfirmParamList.CommitParamValueDelegate m_fnCommit;
        private readonly CConfirmParamList.RevokeParamValueDelegate m_fnRevoke;
        private readonly iSCTL m_tSctl;
        private readonly List<CGenericBaseControl> m_lstRows = new List<CGenericBaseControl>();
        private ProjectDataSet m_tProject;
        private Label m_lblMessage;

        /// <param name="tSctl">Engine whose last error message is shown when a commit is refused (may be null)</param>
        public CSafeParamViewer(CConfirmParamList.CommitParamValueDelegate fnCommit, CConfirmParamList.RevokeParamValueDelegate fnRevoke, iSCTL tSctl = null)
        {
            m_fnCommit = fnCommit;
            m_fnRevoke = fnRevoke;
            m_tSctl = tSctl;
        }

        public static string GetFloatPrecision()
        {
            return "0.######";
        }

        /// <summary>Group name and description of every group that has visible parameters (or of all groups).</summary>
        public void getParamGroups(ModuleDescription tModuleDesc, ref Dictionary<string, string> dictGroups, bool bAllGroups)
        {
            for (int i = 0; i < tModuleDesc.GroupNames.Length; i++)
            {
                string strGroup = tModuleDesc.GroupNames[i];
                if (bAllGroups || Array.Exists(tModuleDesc.Parameters, p => p.ParamGroup == strGroup && IsVisible(p)))
                    dictGroups[strGroup] = i < tModuleDesc.GroupDescriptions.Length ? tModuleDesc.GroupDescriptions[i] : strGroup;
            }
        }

        public void formatParameterView(TableLayoutPanel tlpParent)
        {
            m_lstRows.Clear();
            ClearPanel(tlpParent);
        }

        /// <summary>Fills the panel with the rows of the groups in <paramref name="lstGroups"/> (name, description).</summary>
        /// <returns>true when at least one parameter is shown</returns>
        public bool showModuleParameter(TableLayoutPanel tlpParent, ModuleDescription tModuleDesc, ProjectDataSet tProject,
            List<Tuple<string, string>> lstGroups, int iShowStoredLabel, int iShowFirstRowParamID)
        {
            formatParameterView(tlpParent);
            m_tProject = tProject;
            bool bId = iShowFirstRowParamID != 0, bStored = iShowStoredLabel != 0;
            List<string> lstHeads = new List<string>();
            if (bId) lstHeads.Add("ID");
            lstHeads.AddRange(new[] { "Parameter", "Value", "Range", "Unit" });
            if (bStored) lstHeads.Add("Stored");
            lstHeads.Add("Commit");
            TableLayoutPanel tlp = NewTable(tlpParent, lstHeads.ToArray(), out m_lblMessage);
            foreach (ParameterType p in tModuleDesc.Parameters)
            {
                ProjectParamItem tItem = FindItem(tProject, p);
                if (tItem == null || !IsVisible(p) || !lstGroups.Exists(g => g.Item1 == p.ParamGroup))
                    continue;
                Control ctlValue;
                if (p.ParamView == "List")
                {
                    ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
                    cb.Items.AddRange(p.ListTexts);
                    cb.SelectedIndex = Array.IndexOf(p.ListValues, tItem.m_iSelectedValue);
                    ctlValue = cb;
                }
                else
                {
                    ctlValue = new TextBox { Text = FormatValue(p, tItem), Width = 200 };
                }
                ctlValue.Name = "value_" + p.ParamName;
                CGenericBaseControl tRow = new CGenericBaseControl(p.ParamName, p, ctlValue, null, "manual", m_fnCommit, m_fnRevoke, OnRowChanged);
                List<Control> lstCells = new List<Control>();
                if (bId) lstCells.Add(NewLabel("id_", p.ParamName, "0x" + p.ParamIdent.ToString("X4"), tRow));
                lstCells.Add(NewLabel("name_", p.ParamName, p.ParamName, tRow));
                lstCells.Add(ctlValue);
                lstCells.Add(NewLabel("range_", p.ParamName, RangeText(p), null));
                lstCells.Add(NewLabel("unit_", p.ParamName, p.ParamUnit, null));
                if (bStored)
                {
                    tRow.m_lblStored = NewLabel("stored_", p.ParamName, "", null);
                    lstCells.Add(tRow.m_lblStored);
                }
                lstCells.Add(tRow.m_cbCommit);
                AddRow(tlp, lstCells.ToArray());
                tRow.SetChecked(tItem.m_Accepted);
                UpdateStored(tRow);
                m_lstRows.Add(tRow);
            }
            FinishTable(tlp);
            return m_lstRows.Count > 0;
        }

        /// <summary>Commits every shown row that is not committed yet.</summary>
        public void acceptAllParameters()
        {
            foreach (CGenericBaseControl tRow in m_lstRows)
            {
                if (!tRow.getCheckedFlag())
                    tRow.m_cbCommit.Checked = true;
            }
        }

        /// <summary>Keeps the edited (not committed) values of the shown rows in the project.</summary>
        public void getModuleParameter(ProjectDataSet tProject)
        {
            foreach (CGenericBaseControl tRow in m_lstRows)
            {
                ProjectParamItem tItem = FindItem(tProject, tRow.m_tParam);
                if (tItem == null || tItem.m_Accepted)
                    continue;
                string strValue = tRow.GetValueText();
                float fValue;
                try
                {
                    if (tRow.m_tParam.ParamType == "Real")
                    {
                        if (!float.TryParse(strValue, out fValue)) continue;
                        tItem.m_fSelectedValue = fValue;
                    }
                    else if (tRow.m_tParam.ParamType != "String")
                    {
                        tItem.m_iSelectedValue = SCTLParamViewDll.FormMainDialog.HexDecValue2Uint(strValue);
                    }
                    tItem.m_sSelectedValue = strValue;
                }
                catch (Exception exc) when (exc is FormatException || exc is OverflowException)
                {
                }
            }
        }

        private void OnRowChanged(CGenericBaseControl tRow, bool bOk)
        {
            UpdateStored(tRow);
            m_lblMessage.Text = bOk ? "" : RefusalText(m_tSctl, tRow.getName());
        }

        private void UpdateStored(CGenericBaseControl tRow)
        {
            ProjectParamItem tItem = FindItem(m_tProject, tRow.m_tParam);
            if (tRow.m_lblStored != null)
                tRow.m_lblStored.Text = tItem != null && tItem.m_Accepted ? DisplayValue(tRow.m_tParam, tItem) : "";
        }

        #region helpers shared by the tables and the printer
        internal static bool IsVisible(ParameterType p)
        {
            return p.ParamVisible && p.ParamGroupVisible;
        }

        internal static ProjectParamItem FindItem(ProjectDataSet tProject, ParameterType p)
        {
            return tProject == null ? null : Array.Find(tProject.m_Parameters, it => it.m_ParamIdent == p.ParamIdent);
        }

        internal static string FormatValue(ParameterType p, ProjectParamItem tItem)
        {
            if (p.ParamType == "String") return tItem.m_sSelectedValue;
            if (p.ParamType == "Real") return tItem.m_fSelectedValue.ToString(GetFloatPrecision());
            return FormatUInt(p, tItem.m_iSelectedValue);
        }

        /// <summary>Value for reading: the text of a list entry, otherwise the formatted value.</summary>
        internal static string DisplayValue(ParameterType p, ProjectParamItem tItem)
        {
            int i = p.ParamView == "List" ? Array.IndexOf(p.ListValues, tItem.m_iSelectedValue) : -1;
            return i >= 0 && i < p.ListTexts.Length ? p.ListTexts[i] : FormatValue(p, tItem);
        }

        internal static string FormatUInt(ParameterType p, uint uiValue)
        {
            return p.ParamType == "Digits" || p.ParamView == "ValueHex" ? "0x" + uiValue.ToString("X") : uiValue.ToString();
        }

        private static string RangeText(ParameterType p)
        {
            if (p.ParamView == "List") return "";
            if (p.ParamType == "String") return "max. " + p.iMaxLength;
            if (p.ParamType == "Real") return p.fParamMinValue.ToString(GetFloatPrecision()) + " .. " + p.fParamMaxValue.ToString(GetFloatPrecision());
            return FormatUInt(p, p.ParamMinValue) + " .. " + FormatUInt(p, p.ParamMaxValue);
        }

        internal static string RefusalText(iSCTL tSctl, string strName)
        {
            string strError = "";
            if (tSctl != null)
                tSctl.SCTL_GetLastErrorMessage(ref strError);
            return strName + ": " + (string.IsNullOrEmpty(strError) ? "value refused" : strError);
        }

        internal static void ClearPanel(TableLayoutPanel tlp)
        {
            tlp.SuspendLayout();
            while (tlp.Controls.Count > 0)
            {
                Control c = tlp.Controls[0];
                tlp.Controls.RemoveAt(0);
                c.Dispose();
            }
            tlp.RowStyles.Clear();
            tlp.ColumnStyles.Clear();
            tlp.RowCount = 1;
            tlp.ColumnCount = 1;
            tlp.ResumeLayout();
        }

        /// <summary>Puts a new table into the panel: a message line, then the column heads. Layout stays suspended.</summary>
        internal static ExTableLayoutPanel NewTable(TableLayoutPanel tlpParent, string[] astrHeads, out Label lblMessage)
        {
            tlpParent.SuspendLayout();
            tlpParent.AutoSize = false;
            tlpParent.AutoScroll = false;
            tlpParent.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpParent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            ExTableLayoutPanel tlp = new ExTableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = astrHeads.Length, RowCount = 0 };
            tlp.SuspendLayout();
            for (int i = 0; i < astrHeads.Length; i++)
                tlp.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            lblMessage = new Label { Name = "labelMessage", AutoSize = true, ForeColor = Color.Red };
            AddRow(tlp, lblMessage);
            tlp.SetColumnSpan(lblMessage, astrHeads.Length);
            Control[] aHeads = Array.ConvertAll(astrHeads, s => (Control)new Label { Text = s, AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) });
            AddRow(tlp, aHeads);
            tlpParent.Controls.Add(tlp, 0, 0);
            tlpParent.ResumeLayout();
            return tlp;
        }

        /// <summary>A last row that takes the free space, so that the parameter rows keep their height.</summary>
        internal static void FinishTable(TableLayoutPanel tlp)
        {
            tlp.RowCount++;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlp.ResumeLayout();
        }

        internal static void AddRow(TableLayoutPanel tlp, params Control[] aCells)
        {
            int iRow = tlp.RowCount++;
            tlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            for (int i = 0; i < aCells.Length; i++)
            {
                aCells[i].Anchor = AnchorStyles.Left;
                tlp.Controls.Add(aCells[i], i, iRow);
            }
        }

        /// <summary>A cell label; name and ID labels carry their row in Tag (FormFindParam searches them).</summary>
        internal static Label NewLabel(string strKind, string strParam, string strText, CGenericBaseControl tRow)
        {
            return new Label { Name = strKind + strParam, Text = strText, AutoSize = true, Tag = tRow };
        }
        #endregion
    }
}
