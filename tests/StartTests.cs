using System;
using System.IO;
using System.Windows.Forms;
using Utilities;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartFillsTheDeviceTreeFromTheConfiguration()
    {
        using (MainForm main = new MainForm())
        {
            TreeView tree = main.Get<TreeView>("treeViewDevices");
            Assert.Equal("ELTAZA", tree.Nodes[0].Text);
            TreeNode device = tree.Nodes[0].Nodes[0];
            // Device nodes keep the order of the configuration.
            Assert.Equal(new[] { "SGD7S-OSB01A", "SGD7S-OSB02A" }, new[] { device.Nodes[0].Text, device.Nodes[1].Text });
            Assert.Equal("ELTAZA - ASM7 Safety Configuration", main.Form.Text);
            Assert.NotEmpty(main.Get<System.Collections.Generic.List<MotorEncEntry>>("m_lstRotaryMotorEncoder"));
        }
    }

    [Fact]
    public void ActivationIsRefusedWhateverIsEntered()
    {
        using (MainForm main = new MainForm())
        {
            bool bActivated = true;
            MainForm.WithDialogs(dlg =>
            {
                // The same text goes into every box and the dialog is confirmed, so any entry must
                // still be rejected.
                foreach (Control c in dlg.Controls)
                    if (c is TextBox) c.Text = "supplier1";
                dlg.DialogResult = DialogResult.OK;
            }, () => bActivated = (bool)main.Call("checkToolActivation"));
            Assert.False(bActivated);
        }
    }

    [Fact]
    public void LogPanelPrintsQueuedMessagesUpToTheTraceLevel()
    {
        using (MainForm main = new MainForm())
        {
            // This first tick drains messages queued during start-up, and the clear below removes
            // them, leaving only the three messages logged here.
            main.Call("timerMainDlg_Tick", null, EventArgs.Empty);
            RichTextBox log = main.Get<RichTextBox>("txtErrorMessages");
            log.Clear();
            // At level 3, errors and warnings are printed and info is not, which gives the two
            // lines expected.
            main.Form.setTraceLevel(3);
            CLogger.logMessageExt(eErrorType.LOG_ERROR, "error one");
            CLogger.logMessageExt(eErrorType.Warning, "warning two");
            CLogger.logMessageExt(eErrorType.INFO, "info three");
            main.Call("timerMainDlg_Tick", null, EventArgs.Empty);

            // Without the trim, the final newline would add an empty entry.
            string[] lines = log.Text.TrimEnd('\n').Split('\n');
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("ERR ", lines[0]);
            Assert.EndsWith("error one", lines[0]);
            Assert.StartsWith("WARN ", lines[1]);
            log.Select(0, 3);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), log.SelectionColor.ToArgb());
        }
    }

    [Fact]
    public void AnAlteredEncoderFileIsRefused()
    {
        using (MainForm main = new MainForm())
        {
            string strInput = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Input");
            string strCopy = "ASM7_Encoders_altered.xml";
            File.WriteAllText(Path.Combine(strInput, strCopy),
                File.ReadAllText(Path.Combine(strInput, "ASM7_Encoders.xml")).Replace("resolution=\"24\"", "resolution=\"23\""));
            try
            {
                bool bRead = true;
                MainForm.WithDialogs(dlg => dlg.Close(), () => bRead = (bool)main.Call("ReadASM7EncoderFile", strCopy));
                Assert.False(bRead);
                // The unaltered file still reads, so the refusal comes from the changed content,
                // not from reading files in general.
                Assert.True((bool)main.Call("ReadASM7EncoderFile", "ASM7_Encoders.xml"));
            }
            finally
            {
                // Runs even when an assertion fails, so the copy never stays in the input folder.
                File.Delete(Path.Combine(strInput, strCopy));
            }
        }
    }
}
