/*
 * Exercises project handling through the main window's private handlers, called with Call. It
 * covers module choice, the new project dialog, commit and revoke of single values, save and
 * reopen, opening bad files, closing, deleting, and changing the description and serial number.
 * Each test builds its own MainForm in a using block so that it is disposed at the end, and
 * dialogs opened by a handler are answered by the delegate passed to WithDialogs. SaveAs writes
 * files under the Output folder, and log text is read only after Log has run the timer handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SCTL;
using Xunit;

/// <summary>Module selection and the project commands, through the main window's handlers.</summary>
public class ProjectTests
{
    /// <summary>The main window with module <paramref name="iModule"/> of the device checked in the tree.</summary>
    private static MainForm CheckModule(int iModule)
    {
        // Unlike NewProject below, the result of main.NewProject is not asserted here; the caller
        // checks the groups directly.
        MainForm main = new MainForm();
        main.NewProject(iModule);
        return main;
    }

    internal static MainForm NewProject(string strDescription)
    {
        MainForm main = new MainForm();
        Assert.True(main.NewProject(1, strDescription));
        return main;
    }

    internal static string Name(MainForm main, ushort usIdent)
    {
        return main.Get<ModuleDescription>("m_tModuleDesc").Parameters.First(p => p.ParamIdent == usIdent).ParamName;
    }

    internal static ProjectParamItem Item(MainForm main, ushort usIdent)
    {
        return main.Get<ProjectDataSet>("m_tProject").m_Parameters.First(p => p.m_ParamIdent == usIdent);
    }

    internal static string Log(MainForm main)
    {
        // The timer handler runs once before the text is read, so whatever it writes into the log
        // box is included.
        main.Call("timerMainDlg_Tick", null, EventArgs.Empty);
        return main.Get<RichTextBox>("txtErrorMessages").Text;
    }

    /// <summary>Saves the project with the Save As handler; returns the file path.</summary>
    private static string SaveAs(MainForm main)
    {
        string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output", "p" + Guid.NewGuid().ToString("N") + ".sprj");
        main.Get<SaveFileDialog>("saveProjectFileDialog").FileName = strFile;
        // Calling FileOk with the file name set saves without showing a dialog, and the assertion
        // fails at once if no file was written.
        main.Call("saveProjectFileDialog_FileOk", null, new CancelEventArgs());
        Assert.True(File.Exists(strFile));
        return strFile;
    }

    [Fact]
    public void CheckingAModuleShowsItsParameterGroupsWithAcceptAllAndLock()
    {
        using (MainForm main = CheckModule(1))
        {
            Control.ControlCollection groups = main.Get<FlowLayoutPanel>("groupBoxParam").Controls;
            string[] astrGroups = groups.OfType<RadioButton>().Select(rb => rb.Name).ToArray();
            // 14 group buttons, including General and Slot 10, plus exactly one button and one
            // check box in the same flow panel.
            Assert.Equal(14, astrGroups.Length);
            Assert.Contains("1_General_Device_Parameters", astrGroups);
            Assert.Contains("5_Slot_10_Parameters", astrGroups);
            Assert.Single(groups.OfType<Button>());
            Assert.Single(groups.OfType<CheckBox>());
            Assert.Equal("SGD7S-OSB02A", main.Get<ModuleDescription>("m_tModuleDesc").ModulName);
        }
    }

    [Fact]
    public void NewProjectCreatesAProjectForTheChosenModule()
    {
        using (MainForm main = new MainForm())
        {
            // The new project dialog is answered by choosing the module, typing the description
            // and clicking OK.
            MainForm.WithDialogs(dlg =>
            {
                ((ComboBox)dlg.Controls.Find("comboBoxModule", true)[0]).SelectedItem = "SGD7S-OSB01A";
                dlg.Controls.Find("textBoxDescription", true)[0].Text = "Axis 2";
                ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
            }, () => main.Call("newProject_Click", null, EventArgs.Empty));

            ProjectDataSet tProject = main.Get<ProjectDataSet>("m_tProject");
            Assert.Equal(new[] { "SGD7S-OSB01A", "Axis 2" }, new[] { tProject.m_ModuleName, tProject.m_Description });
            Assert.Contains("Module: SGD7S-OSB01A", main.Get<RichTextBox>("richTextBoxProject").Text);
        }
    }

    [Fact]
    public void SavedProjectOpensWithTheSameValuesDescriptionAndSerialNumber()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            // 0x0070 is committed from the text "0x1A" with formula "manual". After the round trip
            // it reads 26, committed, with the same formula, while 0x009E stays uncommitted.
            Assert.True(main.Form.CommitParamValue(Name(main, 0x0070), "0x1A", "manual"));
            main.Call("SetSerialNumber", "D0123456789ABCD");
            string strFile = SaveAs(main);
            main.Call("closeActiveProject");
            Assert.Null(main.Get<ProjectDataSet>("m_tProject"));

            main.Call("ReadProjectFile", strFile, Path.GetFileName(strFile));
            File.Delete(strFile);

            ProjectDataSet tProject = main.Get<ProjectDataSet>("m_tProject");
            Assert.Equal(new[] { "Axis 1", "D0123456789ABCD" }, new[] { tProject.m_Description, tProject.m_SerialNumber });
            Assert.Equal(new object[] { 0x1Au, true, "manual" }, new object[] { Item(main, 0x0070).m_iSelectedValue, Item(main, 0x0070).m_Accepted, Item(main, 0x0070).m_sParamFormula });
            Assert.False(Item(main, 0x009E).m_Accepted);
            Assert.Equal("SGD7S-OSB02A", main.Get<ModuleDescription>("m_tModuleDesc").ModulName);
        }
    }

    [Fact]
    public void CommitOfAnOutOfRangeOrWronglyTypedValueIsRefusedWithItsReason()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            // 0x009E allows 0 to 10000, so 10001 is refused as out of range and "1.5ms" as not an
            // unsigned number, and both reasons reach the log.
            Assert.False(main.Form.CommitParamValue(Name(main, 0x009E), "10001", ""));
            Assert.False(main.Form.CommitParamValue(Name(main, 0x009E), "1.5ms", ""));
            Assert.False(Item(main, 0x009E).m_Accepted);
            string strLog = Log(main);
            Assert.Contains("10001 is out of range [0 .. 10000]", strLog);
            Assert.Contains("'1.5ms' is not an unsigned number", strLog);
        }
    }

    [Fact]
    public void RevokeTakesBackACommit()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            Assert.True(main.Form.CommitParamValue(Name(main, 0x009E), "250", ""));
            Assert.True(main.Form.RevokeParamValue(Name(main, 0x009E)));
            Assert.False(Item(main, 0x009E).m_Accepted);
        }
    }

    [Fact]
    public void OpenRefusesAFileOfAnUnknownModuleAndAMissingFile()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            string strFile = SaveAs(main);
            // With the module name swapped for one the configuration does not know, reading fails
            // and no project stays open. The second read, after the file is deleted, reports the
            // missing file.
            File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("SGD7S-OSB02A", "SGD7S-OSB09A"));
            main.Call("ReadProjectFile", strFile, Path.GetFileName(strFile));
            File.Delete(strFile);
            Assert.Null(main.Get<ProjectDataSet>("m_tProject"));
            main.Call("ReadProjectFile", strFile, Path.GetFileName(strFile));
            string strLog = Log(main);
            Assert.Contains("Reading the project file " + Path.GetFileName(strFile) + " failed", strLog);
            Assert.Contains("File not found: " + Path.GetFileName(strFile), strLog);
        }
    }

    [Fact]
    public void ExitClosesTheOpenProjectAndDisposesItsGroupControls()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            Control[] aGroups = main.Get<FlowLayoutPanel>("groupBoxParam").Controls.Cast<Control>().ToArray();
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // An unchanged project closes without cancelling, and every group control captured
            // before the close is disposed.
            main.Call("FormMainDialog_FormClosing", null, e);
            Assert.False(e.Cancel);
            Assert.Null(main.Get<ProjectDataSet>("m_tProject"));
            Assert.All(aGroups, c => Assert.True(c.IsDisposed));
        }
    }

    [Fact]
    public void ExitWithTheSaveAsCancelledKeepsTheChangedProjectOpen()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            // The safety login dialog is answered before the value is changed, so the project has
            // an unsaved change when the window closes.
            MainForm.WithDialogs(dlg => MainForm.Answer(dlg, null, "safety123", new List<string>()), () => main.Call("loginSafety"));
            Assert.True(main.Form.CommitParamValue(Name(main, 0x009E), "250", "manual"));
            FormClosingEventArgs e = new FormClosingEventArgs(CloseReason.UserClosing, false);
            // Yes to "save it before closing?", then the Save As dialog is cancelled
            MainForm.WithDialogs(dlg =>
            {
                Button yes = MainForm.All(dlg).OfType<Button>().FirstOrDefault(b => b.Text == "Yes");
                if (yes != null) yes.PerformClick(); else dlg.Close();
            }, () => main.Call("FormMainDialog_FormClosing", null, e));
            // Cancelling Save As cancels the close, so the changed project stays open.
            Assert.True(e.Cancel);
            Assert.NotNull(main.Get<ProjectDataSet>("m_tProject"));
        }
    }

    [Fact]
    public void DeleteRemovesTheProjectFile()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            string strFile = SaveAs(main);
            main.Get<OpenFileDialog>("deleteFileDialog").FileName = strFile;
            // The delete dialog's FileOk is called directly with the path; the file is gone and
            // the log names it as deleted.
            main.Call("deleteFileDialog_FileOk", null, new CancelEventArgs());
            Assert.False(File.Exists(strFile));
            Assert.Contains(Path.GetFileName(strFile) + " deleted", Log(main));
        }
    }

    [Fact]
    public void ProjectDescriptionAndSerialNumberChangeThroughTheDialog()
    {
        using (MainForm main = NewProject("Axis 1"))
        {
            string strText = "Axis one";
            // The same handler answers both dialogs and reads strText when each one opens.
            // Changing strText between the two calls therefore gives the description dialog "Axis
            // one" and the serial dialog the serial number.
            MainForm.WithDialogs(dlg =>
            {
                dlg.Controls.Find("textBoxDescription", true)[0].Text = strText;
                ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
            }, () =>
            {
                main.Call("changeDescriptionToolStripMenuItem_Click", null, EventArgs.Empty);
                strText = "D0123456789ABCD";
                main.Call("setSerialNumberToolStripMenuItem_Click", null, EventArgs.Empty);
            });
            ProjectDataSet tProject = main.Get<ProjectDataSet>("m_tProject");
            Assert.Equal(new[] { "Axis one", "D0123456789ABCD" }, new[] { tProject.m_Description, tProject.m_SerialNumber });
            Assert.Contains("Serial no.: D0123456789ABCD", main.Get<RichTextBox>("richTextBoxProject").Text);
        }
    }
}
