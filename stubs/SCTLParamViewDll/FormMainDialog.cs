// Stand-in for SCTLParamViewDll (about box, number helper): not the real library.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SCTL;

namespace SCTLParamViewDll
{
    /// <summary>The about box of the program, and the number helper of the library.</summary>
    public class FormMainDialog : Form
    {
        private FormMainDialog(Form owner, iSCTL tSctl)
        {
            Text = "About " + owner.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            string strSctl = tSctl == null ? "-" : tSctl.GetType().Assembly.GetName().Version.ToString();
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            FlowLayoutPanel flp = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            flp.Controls.Add(new Label { Name = "labelProgram", Text = owner.ProductName, AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) });
            flp.Controls.Add(new Label { Name = "labelVersion", Text = "Version " + owner.ProductVersion, AutoSize = true });
            flp.Controls.Add(new Label { Name = "labelSctlVersion", Text = "SCTL version " + strSctl, AutoSize = true });
            flp.Controls.Add(btnOk);
            Controls.Add(flp);
            AcceptButton = CancelButton = btnOk;
        }

        public static void showAboutDialog(Form owner, iSCTL tSctl)
        {
            using (FormMainDialog dlg = new FormMainDialog(owner, tSctl))
                dlg.ShowDialog(owner);
        }

        /// <summary>"0x..." as hexadecimal, any other text as decimal number</summary>
        public static uint HexDecValue2Uint(string strValue)
        {
            string s = strValue.Trim();
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? uint.Parse(s.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)
                : uint.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
