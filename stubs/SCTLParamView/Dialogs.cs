// Stand-in for SCTLParamView (details page, find and busy dialogs): not the real library.
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SCTLParamView
{
    /// <summary>Shows the text of an html page (tags stripped, no browser engine).</summary>
    public class FormParamDetails : Form
    {
        private readonly RichTextBox m_rtbText = new RichTextBox { Name = "richTextBoxDetails", Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
        private readonly CheckBox m_cbHide = new CheckBox { Name = "checkBoxHide", Text = "Do not show the details automatically", Dock = DockStyle.Bottom };

        public FormParamDetails(Form owner)
        {
            Owner = owner;
            Text = "Parameter details";
            Size = new Size(600, 450);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Load += (s, e) =>
            {
                // beside the owner, as far as the screen allows
                Rectangle rcScreen = Screen.FromControl(owner).WorkingArea;
                if (StartPosition == FormStartPosition.Manual)
                    Location = new Point(Math.Max(rcScreen.Left, Math.Min(owner.Right, rcScreen.Right - Width)), owner.Top);
            };
            Controls.Add(m_rtbText);
            Controls.Add(m_cbHide);
            FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing && !Modal)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public void SetParamURL(string strUrl)
        {
            m_rtbText.Text = HtmlToText(File.ReadAllText(strUrl));
        }

        public void UpdateDialog(string strDescription)
        {
            Text = strDescription;
        }

        public void ShowHideState(bool bShow)
        {
            m_cbHide.Visible = bShow;
        }

        public bool GetHideState()
        {
            return m_cbHide.Checked;
        }

        internal static string HtmlToText(string strHtml)
        {
            const RegexOptions opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
            string s = Regex.Replace(strHtml, @"<(script|style|head)\b.*?</\1\s*>", "", opt);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<li\b[^>]*>", "\n- ", opt);
            s = Regex.Replace(s, @"<(br|/div|/tr|/li)\b[^>]*>", "\n", opt);
            s = Regex.Replace(s, @"<(/p|/h\d|/ul|/ol|/table)\b[^>]*>", "\n\n", opt);
            s = WebUtility.HtmlDecode(Regex.Replace(s, @"<[^>]*>", ""));
            s = Regex.Replace(s, @"[ \t\u00A0]*\n[ \t\u00A0]*", "\n");
            return Regex.Replace(s, @"\n{3,}", "\n\n").Trim();
        }
    }

    /// <summary>Finds the next parameter row of a table whose name or ID contains the text; selects its value.</summary>
    public class FormFindParam : Form
    {
        private readonly TableLayoutPanel m_tlpTable;
        private readonly TextBox m_tbFind = new TextBox { Name = "textBoxFind", Width = 220 };
        private readonly Button m_btnFind = new Button { Name = "buttonFind", Text = "Find next", AutoSize = true };
        private Label m_lblFound;
        private int m_iLastRow = -1;

        public FormFindParam(TableLayoutPanel tlpTable)
        {
            m_tlpTable = tlpTable;
            Text = "Find parameter";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel flp = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(6) };
            flp.Controls.Add(new Label { Text = "Name or ID:", AutoSize = true, Anchor = AnchorStyles.Left });
            flp.Controls.AddRange(new Control[] { m_tbFind, m_btnFind, btnClose });
            Controls.Add(flp);
            AcceptButton = m_btnFind;
            CancelButton = btnClose;
            m_btnFind.Click += (s, e) => FindNext();
        }

        private void FindNext()
        {
            string strText = m_tbFind.Text.Trim();
            if (strText.Length == 0)
                return;
            Label lblHit = null;
            int iHitRow = int.MaxValue;
            foreach (Control c in m_tlpTable.Controls)
            {
                int iRow = m_tlpTable.GetRow(c);
                if (c is Label && c.Tag is CGenericBaseControl && iRow > m_iLastRow && iRow < iHitRow
                    && c.Text.IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    lblHit = (Label)c;
                    iHitRow = iRow;
                }
            }
            if (m_lblFound != null && !m_lblFound.IsDisposed)
                m_lblFound.ResetBackColor();
            if (lblHit == null)
            {
                m_iLastRow = -1;
                MessageBox.Show(this, "End of table reached.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_iLastRow = iHitRow;
            m_lblFound = lblHit;
            m_lblFound.BackColor = SystemColors.Highlight;
            CGenericBaseControl tRow = (CGenericBaseControl)lblHit.Tag;
            Control ctlSelect = tRow.m_ctlValue.Enabled && !(tRow.m_ctlValue is Label) ? tRow.m_ctlValue : tRow.m_cbCommit;
            m_tlpTable.ScrollControlIntoView(ctlSelect);
            ctlSelect.Select();
        }
    }

    /// <summary>A small window that shows what runs and how far it is.</summary>
    public class SplashBusy : Form
    {
        private readonly Label m_lblInfo = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar m_pbProgress = new ProgressBar { Dock = DockStyle.Bottom, Minimum = 0, Maximum = 100 };

        public SplashBusy()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(360, 100);
            Controls.Add(m_lblInfo);
            Controls.Add(m_pbProgress);
        }

        public void SetInfoText(string strText)
        {
            m_lblInfo.Text = strText;
            Refresh();
        }

        public void SetProgress(int iPercent)
        {
            m_pbProgress.Value = Math.Max(0, Math.Min(100, iPercent));
            Refresh();
        }
    }
}
