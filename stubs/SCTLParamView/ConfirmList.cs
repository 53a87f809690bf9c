// Stand-in for SCTLParamView (confirm list of a custom panel group): not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SCTL;

namespace SCTLParamView
{
    /// <summary>The input values of a custom panel group, each to be confirmed (committed) by its check box.</summary>
    public class CConfirmParamList
    {
        public delegate bool CommitParamValueDelegate(string ParamName, string ParamValue, string Formula);
        public delegate bool RevokeParamValueDelegate(string ParamName);
        public delegate void enableConfirmButton(bool bEnabled);

        private readonly CommitParamValueDelegate m_fnCommit;
        private readonly RevokeParamValueDelegate m_fnRevoke;
        private readonly iSCTL m_tSctl;
        private readonly List<CGenericBaseControl> m_lstRows = new List<CGenericBaseControl>();
        private enableConfirmButton m_fnEnableConfirm;
        private Label m_lblMessage;

        /// <param name="tSctl">Engine whose last error message is shown when a commit is refused (may be null)</param>
        public CConfirmParamList(CommitParamValueDelegate fnCommit, RevokeParamValueDelegate fnRevoke, iSCTL tSctl = null)
        {
            m_fnCommit = fnCommit;
            m_fnRevoke = fnRevoke;
            m_tSctl = tSctl;
        }

        public void SetConfirmButtonFunc(enableConfirmButton fnEnableConfirm)
        {
            m_fnEnableConfirm = fnEnableConfirm;
        }

        public void formatParameterView(TableLayoutPanel tlpParent)
        {
            m_lstRows.Clear();
            CSafeParamViewer.ClearPanel(tlpParent);
        }

        public List<CGenericBaseControl> getParamCtrlList()
        {
            return m_lstRows;
        }

        /// <summary>Number of rows (name, value[, formula]) whose parameter is not committed in the project.</summary>
        public static int CountUncommitted(ModuleDescription tModuleDesc, ProjectDataSet tProject, List<string[]> lstValues)
        {
            int iCount = 0;
            foreach (string[] astrRow in lstValues)
            {
                ParameterType p = FindParam(tModuleDesc, astrRow);
                ProjectParamItem tItem = p == null ? null : CSafeParamViewer.FindItem(tProject, p);
                if (tItem == null || !tItem.m_Accepted)
                    iCount++;
            }
            return iCount;
        }

        /// <summary>Fills the panel with one row per input value (name, value[, formula]), all unchecked.</summary>
        public bool showModuleParameter(TableLayoutPanel tlpParent, ModuleDescription tModuleDesc, ProjectDataSet tProject,
            List<string[]> lstValues, string strGroupDescription)
        {
            formatParameterView(tlpParent);
            string[] astrHeads = { "ID", "Parameter", "Value", "Unit", "Confirm" };
            TableLayoutPanel tlp = CSafeParamViewer.NewTable(tlpParent, astrHeads, out m_lblMessage);
            Label lblTitle = new Label { Text = strGroupDescription, AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
            CSafeParamViewer.AddRow(tlp, lblTitle);
            tlp.SetColumnSpan(lblTitle, astrHeads.Length);
            foreach (string[] astrRow in lstValues)
            {
                ParameterType p = FindParam(tModuleDesc, astrRow) ?? new ParameterType { ParamName = astrRow[0] };
                string strValue = astrRow.Length > 1 ? astrRow[1] : "";
                string strFormula = astrRow.Length > 2 && !string.IsNullOrEmpty(astrRow[2]) ? astrRow[2] : "manual";
                Label lblValue = CSafeParamViewer.NewLabel("value_", p.ParamName, ValueText(p, strValue), null);
                CGenericBaseControl tRow = new CGenericBaseControl(p.ParamName, p, lblValue, strValue, strFormula, m_fnCommit, m_fnRevoke, OnRowChanged);
                CSafeParamViewer.AddRow(tlp, CSafeParamViewer.NewLabel("id_", p.ParamName, "0x" + p.ParamIdent.ToString("X4"), tRow),
                    CSafeParamViewer.NewLabel("name_", p.ParamName, p.ParamName, tRow), lblValue,
                    CSafeParamViewer.NewLabel("unit_", p.ParamName, p.ParamUnit, null), tRow.m_cbCommit);
                m_lstRows.Add(tRow);
            }
            CSafeParamViewer.FinishTable(tlp);
            EnableConfirm();
            return m_lstRows.Count > 0;
        }

        private static ParameterType FindParam(ModuleDescription tModuleDesc, string[] astrRow)
        {
            return tModuleDesc == null || astrRow == null || astrRow.Length == 0 ? null : Array.Find(tModuleDesc.Parameters, p => p.ParamName == astrRow[0]);
        }

        private static string ValueText(ParameterType p, string strValue)
        {
            int i = -1;
            uint uiValue;
            if (p.ParamView == "List" && uint.TryParse(strValue, out uiValue))
                i = Array.IndexOf(p.ListValues, uiValue);
            return i >= 0 && i < p.ListTexts.Length ? p.ListTexts[i] + " (" + strValue + ")" : strValue;
        }

        private void OnRowChanged(CGenericBaseControl tRow, bool bOk)
        {
            m_lblMessage.Text = bOk ? "" : CSafeParamViewer.RefusalText(m_tSctl, tRow.getName());
            EnableConfirm();
        }

        private void EnableConfirm()
        {
            if (m_fnEnableConfirm != null)
                m_fnEnableConfirm(m_lstRows.TrueForAll(r => r.getCheckedFlag()));
        }
    }

    /// <summary>Dialog around a confirm list: Yes is enabled only when every row is checked.</summary>
    public class FormConfirmList : Form
    {
        private readonly TableLayoutPanel m_tlpParams = new TableLayoutPanel { Name = "tableLayoutPanelParams", Dock = DockStyle.Fill };
        private readonly Button m_btnYes = new Button { Name = "buttonYes", Text = "Yes", DialogResult = DialogResult.Yes, Enabled = false };
        private readonly Button m_btnNo = new Button { Name = "buttonNo", Text = "No", DialogResult = DialogResult.No };

        public FormConfirmList()
        {
            Text = "Confirm parameters";
            Size = new Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            FlowLayoutPanel flpButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            flpButtons.Controls.Add(m_btnNo);
            flpButtons.Controls.Add(m_btnYes);
            Controls.Add(m_tlpParams);
            Controls.Add(flpButtons);
            AcceptButton = m_btnYes;
            CancelButton = m_btnNo;
        }

        public TableLayoutPanel GetParameterPanel()
        {
            return m_tlpParams;
        }

        public void enableConfirmButton(bool bEnabled)
        {
            m_btnYes.Enabled = bEnabled;
        }
    }
}
