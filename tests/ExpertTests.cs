/*
 * Drives login, expert mode, the expert parameter table, find, the group details page and help by
 * calling the main window's handlers through MainForm. Modal dialogs are answered by delegates
 * passed to MainForm.WithDialogs. Most tests start from ExpertTable, which creates a project,
 * turns expert mode on through a login, and selects a parameter group so that its rows are built.
 * Rows are found by control names made of a prefix such as "value_", "commit_", "name_" or
 * "stored_" followed by the parameter name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using SCTLParamView;
using Xunit;

/// <summary>Login, expert mode, the parameter table, find, details page and help, through the main window's handlers.</summary>
public class ExpertTests
{
    /// <summary>
    /// Used both as the name of the group's radio button and as the ParamGroup value of its
    /// parameters.
    /// </summary>
    private const string General = "1_General_Device_Parameters";

    /// <summary>
    /// Fills in the user and password and clicks OK, which ends the login dialog's modal loop.
    /// </summary>
    private static void Login(Form dlg, string strPassword)
    {
        MainForm.Find<TextBox>(dlg, "textBoxUser").Text = "tester";
        MainForm.Find<TextBox>(dlg, "textBoxPassword").Text = strPassword;
        MainForm.Find<Button>(dlg, "btnOK").PerformClick();
    }

    private static void Expert(MainForm main, bool bOn)
    {
        // The handler follows the menu item's Checked state, so false turns expert mode off; any
        // login it asks for is given "expert1".
        main.Get<ToolStripMenuItem>("expertToolStripMenuItem").Checked = bOn;
        MainForm.WithDialogs(dlg => Login(dlg, "expert1"), () => main.Call("expertToolStripMenuItem_Click", null, EventArgs.Empty));
    }

    /// <summary>A new project in expert mode with <paramref name="strGroup"/> shown in the parameter table.</summary>
    private static MainForm ExpertTable(string strGroup)
    {
        MainForm main = ProjectTests.NewProject("Axis 1");
        Expert(main, true);
        // The radio button is checked and its handler is then called explicitly, since setting
        // Checked alone does not run the click handler.
        RadioButton rb = (RadioButton)main.Get<FlowLayoutPanel>("groupBoxParam").Controls[strGroup];
        rb.Checked = true;
        main.Call("rbGroupSelect_Click", rb, EventArgs.Empty);
        return main;
    }

    private static TableLayoutPanel Table(MainForm main)
    {
        // The table is the first child of tableLayoutPanelParameter; the cast throws if that child
        // is of another type.
        return (TableLayoutPanel)main.Get<TableLayoutPanel>("tableLayoutPanelParameter").Controls[0];
    }

    [Fact]
    public void ValidLoginEnablesSaveAndExportAndAnInvalidOneDisablesThem()
    {
        using (MainForm main = new MainForm())
        {
            ToolStripMenuItem save = main.Get<ToolStripMenuItem>("saveToolStripMenuItem"), export = main.Get<ToolStripMenuItem>("exportSafeContainerMenuItem");
            // "safety123" enables save and export, while "short" is refused and disables them
            // again, logging "Access is limited".
            MainForm.WithDialogs(dlg => Login(dlg, "safety123"), () => main.Call("loginToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.True(save.Enabled && export.Enabled && main.Get<bool>("m_bSafetyQualifiedUser"));
            MainForm.WithDialogs(dlg => Login(dlg, "short"), () => main.Call("loginToolStripMenuItem_Click", null, EventArgs.Empty));
            Assert.False(save.Enabled || export.Enabled || main.Get<bool>("m_bSafetyQualifiedUser"));
            Assert.Contains("Access is limited", ProjectTests.Log(main));
        }
    }

    [Fact]
    public void ExpertModeShowsTheGroupsAsTableAndUncheckingReturnsToThePanels()
    {
        using (MainForm main = ExpertTable(General))
        {
            Assert.IsType<ExTableLayoutPanel>(Table(main));
            Assert.True(main.Get<ToolStripMenuItem>("findMenuItem").Enabled);
            Assert.True(main.Get<ToolStripMenuItem>("importSafeContainerExpertToolStripMenuItem").Enabled);
            // Turning expert mode off switches to the custom panel view, disables find and empties
            // the table host.
            Expert(main, false);
            Assert.True(main.Get<bool>("m_bParameterCustomView"));
            Assert.False(main.Get<ToolStripMenuItem>("findMenuItem").Enabled);
            Assert.Empty(main.Get<TableLayoutPanel>("tableLayoutPanelParameter").Controls);
        }
    }

    [Fact]
    public void TableCommitsAnEditedRowAndRefusesAnOutOfRangeOneWithItsMessage()
    {
        using (MainForm main = ExpertTable(General))
        {
            string strName = ProjectTests.Name(main, 0x009E);
            TextBox tbValue = MainForm.Find<TextBox>(Table(main), "value_" + strName);
            CheckBox cbCommit = MainForm.Find<CheckBox>(Table(main), "commit_" + strName);
            // 10001 is out of range, so checking the commit box is undone and the message label
            // names the value; 250 is then accepted, stored and shown in the row's stored label.
            tbValue.Text = "10001";
            cbCommit.Checked = true;
            Assert.False(cbCommit.Checked);
            Assert.Contains("10001 is out of range", MainForm.Find<Label>(Table(main), "labelMessage").Text);

            tbValue.Text = "250";
            cbCommit.Checked = true;
            Assert.True(ProjectTests.Item(main, 0x009E).m_Accepted);
            Assert.Equal(250u, ProjectTests.Item(main, 0x009E).m_iSelectedValue);
            Assert.Equal("250", MainForm.Find<Label>(Table(main), "stored_" + strName).Text);
        }
    }

    [Fact]
    public void AcceptAllCommitsEveryShownRowAndNoHiddenOne()
    {
        using (MainForm main = ExpertTable(General))
        {
            Assert.True(FormMainDialogYA.getAcceptAllButtonState());
            main.Call("btnAcceptAll_Click", null, EventArgs.Empty);
            ParameterType[] aGroup = main.Get<ModuleDescription>("m_tModuleDesc").Parameters.Where(p => p.ParamGroup == General).ToArray();
            // The group must contain a hidden parameter for the check to mean anything: every
            // parameter's m_Accepted must equal its ParamVisible.
            Assert.Contains(aGroup, p => !p.ParamVisible);
            Assert.All(aGroup, p => Assert.Equal(p.ParamVisible, ProjectTests.Item(main, p.ParamIdent).m_Accepted));
        }
    }

    [Fact]
    public void CloseCountsValuesEditedButNotCommittedAndClosesAfterConfirmation()
    {
        using (MainForm main = ExpertTable(General))
        {
            // The text is edited but never committed, so the count is 1, and the Yes answer to the
            // confirmation lets closeProject clear m_tProject.
            MainForm.Find<TextBox>(Table(main), "value_" + ProjectTests.Name(main, 0x009E)).Text = "300";
            int iCount = 0;
            bool bClosed = false;
            MainForm.WithDialogs(dlg => dlg.DialogResult = DialogResult.Yes, () =>
            {
                iCount = (int)main.Call("checkUncommittedChanges");
                bClosed = (bool)main.Call("closeProject");
            });
            Assert.Equal(1, iCount);
            Assert.True(bClosed);
            Assert.Null(main.Get<ProjectDataSet>("m_tProject"));
        }
    }

    [Fact]
    public void FindMarksTheRowOfAParameterName()
    {
        using (MainForm main = ExpertTable(General))
        {
            string strName = ProjectTests.Name(main, 0x0F37);
            // The typed text is expected to match the name of parameter 0x0F37; the dialog is
            // closed so its modal loop ends and Call returns.
            MainForm.WithDialogs(dlg =>
            {
                MainForm.Find<TextBox>(dlg, "textBoxFind").Text = "encoder safety";
                MainForm.Find<Button>(dlg, "buttonFind").PerformClick();
                dlg.Close();
            }, () => main.Call("findMenuItem_Click", null, EventArgs.Empty));
            Assert.Equal(SystemColors.Highlight, MainForm.Find<Label>(Table(main), "name_" + strName).BackColor);
        }
    }

    [Fact]
    public void DetailsPageOfTheGroupShowsUnlessItsHideStateIsSet()
    {
        using (MainForm main = ExpertTable(General))
        {
            FormParamDetails details = main.Get<FormParamDetails>("m_dlgParamDetails");
            Assert.True(details.Visible);
            Assert.StartsWith("General device parameters", MainForm.Find<RichTextBox>(details, "richTextBoxDetails").Text);
            // With the hide box checked, selecting the group again must leave the details page
            // hidden.
            MainForm.Find<CheckBox>(details, "checkBoxHide").Checked = true;
            main.Call("rbGroupSelect_Click", main.Get<FlowLayoutPanel>("groupBoxParam").Controls[General], EventArgs.Empty);
            Assert.False(details.Visible);
        }
    }

    [Fact]
    public void HelpShowsTheOnlineHelpFileAndAboutShowsTheVersions()
    {
        using (MainForm main = new MainForm())
        {
            main.Call("viewHelpMenuItem_Click", null, EventArgs.Empty);
            FormParamDetails help = main.Get<FormParamDetails>("m_dlgOnlHelp");
            Assert.True(help.Visible);
            Assert.Contains("configures the ASM7 safety module", MainForm.Find<RichTextBox>(help, "richTextBoxDetails").Text);

            string strAbout = "";
            MainForm.WithDialogs(dlg =>
            {
                // Collects the version label text and the program label text, joined with "|", and
                // then closes the About dialog.
                strAbout = string.Join("|", dlg.Controls.Find("labelSctlVersion", true).Concat(dlg.Controls.Find("labelProgram", true)).Select(c => c.Text));
                dlg.Close();
            }, () => main.Call("aboutMenuItem_Click", null, EventArgs.Empty));
            Assert.Matches(@"^SCTL version \d+\.\d+.*\|ELTAZA$", strAbout);
        }
    }

    [Fact]
    public void ParameterHelpShowsTextPageOrPictureAndFallsBackForAnUnknownControl()
    {
        using (MainForm main = new MainForm())
        {
            List<string> lstShown = new List<string>();
            // Records each dialog's type and closes it: a text help page opens FormParamDetails
            // and a picture opens PictureInfoBox, while an unknown control gets the fallback text.
            MainForm.WithDialogs(dlg => { lstShown.Add(dlg.GetType().Name); dlg.Close(); }, () =>
            {
                foreach (string strControl in new[] { "picFSoEMaster", "picLVDDT" })
                    FormMainDialogYA.ShowParameterHelp(strControl);
            });
            Assert.Equal(new[] { "FormParamDetails", "PictureInfoBox" }, lstShown);
            Assert.Equal("text", main.Form.GetControlHelpDisplay("picASM7Serial").Type);
            Assert.Equal("No help for control picNone", main.Form.GetControlHelpDisplay("picNone").Display);
        }
    }
}
