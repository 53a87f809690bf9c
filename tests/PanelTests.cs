/*
 * Drives the main window's custom parameter panels end to end. Each test starts a project for a
 * module and fills a group's panel through its controls. It then runs Accept All through Run, so
 * modal dialogs go to Answer, and checks commit state, group colours, which groups are enabled and
 * the stored parameter values. The helpers build on each other: AcceptGeneral and
 * AcceptGeneralAndMotor need a new project, and AcceptPorts and AcceptSlot expect General and
 * Motor to be accepted first, because the tests show later groups staying disabled until earlier
 * ones are committed. m_bConfirm is state read by Answer, so a test that sets it to false changes
 * the answer to every later dialog in that test, and m_lstCaptions gathers captions for the
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using SCTLParamView;
using Xunit;

/// <summary>
/// The custom panels through the main window: group buttons, Accept All with its confirm list, group colours, unlock order
/// and lock, validation. Modal dialogs are answered by <see cref="Answer"/>: the advanced user unit settings get "deg" and
/// 16777216 / 360, a confirm list gets every row checked and Yes (m_bConfirm) or No, a message box Yes (else it is closed).
/// </summary>
public sealed class PanelTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new PanelTests instance for each fact and calls Dispose after it, so the
    /// window, m_bConfirm and the captions never carry over from one test to another.
    /// </summary>
    private readonly MainForm m_Main = new MainForm();
    /// <summary>
    /// Captions of the dialogs Answer handles that are neither a confirm list nor the user units
    /// dialog, in the order they appear; tests look for texts such as "Unused slots" here.
    /// </summary>
    private readonly List<string> m_lstCaptions = new List<string>();
    /// <summary>
    /// Read by Answer on every dialog: true ticks all rows of a confirm list and looks for a Yes
    /// button, false leaves the rows alone and looks for No.
    /// </summary>
    private bool m_bConfirm = true;

    /// <summary>The window is shown as the start shows it (its Load step has run; the activation in Shown stays out), so the panels load when shown.</summary>
    public PanelTests()
    {
        // Delegate.CreateDelegate binds the private handler to this form instance, and delegates
        // compare equal by target and method, so -= removes the handler that was subscribed.
        // Removing a handler that was never on an event does nothing, which is why both names can
        // be tried against both events.
        foreach (string strHandler in new[] { "FormMainDialog_Load", "FormMainDialog_Shown" })
        {
            MethodInfo tMethod = typeof(FormMainDialogYA).GetMethod(strHandler, BindingFlags.Instance | BindingFlags.NonPublic);
            EventHandler fnHandler = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), m_Main.Form, tMethod);
            m_Main.Form.Load -= fnHandler;
            m_Main.Form.Shown -= fnHandler;
        }
        // Show raises Load and Shown, now without the two removed handlers, and creates the
        // window's handles.
        m_Main.Form.Show();
    }

    public void Dispose()
    {
        m_Main.Dispose();
    }

    #region helpers
    /// <summary>
    /// Read through Get on every access, so after a project is closed and reopened these return the
    /// current objects and not ones cached earlier.
    /// </summary>
    private ProjectDataSet Project => m_Main.Get<ProjectDataSet>("m_tProject");

    private ModuleDescription Module => m_Main.Get<ModuleDescription>("m_tModuleDesc");

    /// <summary>
    /// The user units dialog is filled and applied and then returns early, so it is neither
    /// recorded nor given a Yes or No click. For any other dialog the chosen button is the first
    /// enabled one whose text is Yes when m_bConfirm is true or No when it is false, and a dialog
    /// without such a button is closed. Example: a declined confirm list gets no ticks, no caption
    /// entry and a click on No.
    /// </summary>
    private void Answer(Form dlg)
    {
        if (dlg is FormUserUnits)
        {
            MainForm.Find<TextBox>(dlg, "textBoxUnit0").Text = "deg";
            MainForm.Find<TextBox>(dlg, "textBoxNumDen0").Text = "16777216";
            MainForm.Find<TextBox>(dlg, "textBoxNumDen1").Text = "360";
            MainForm.Find<Button>(dlg, "buttonApply").PerformClick();
            return;
        }
        // Rows are ticked only when confirming, and only dialogs that are not confirm lists go
        // into the captions.
        if (dlg is FormConfirmList && m_bConfirm)
            MainForm.All(dlg).OfType<CheckBox>().ToList().ForEach(cb => cb.Checked = true);
        else if (!(dlg is FormConfirmList))
            m_lstCaptions.Add(dlg.Text);
        Button tButton = MainForm.All(dlg).OfType<Button>().FirstOrDefault(b => b.Enabled && b.Text == (m_bConfirm ? "Yes" : "No"));
        if (tButton != null)
            tButton.PerformClick();
        else
            dlg.Close();
    }

    private object Run(string strMethod, params object[] args)
    {
        object ret = null;
        // The result comes back through the closure because the call runs inside WithDialogs; it
        // stays null for a method that returns nothing.
        MainForm.WithDialogs(Answer, () => ret = m_Main.Call(strMethod, args));
        return ret;
    }

    /// <summary>New project in the custom view for module 0 (SGD7S-OSB01A) or 1 (SGD7S-OSB02A) of the tree.</summary>
    private void NewProject(int iModule)
    {
        Assert.True(m_Main.NewProject(iModule, "Panels"));
    }

    private RadioButton Group(string strName)
    {
        // Matching is by substring of the button name, and the first match in control order wins,
        // so callers pass distinctive parts such as "Slot_01_". First throws if no group name
        // contains the text.
        return m_Main.Get<FlowLayoutPanel>("groupBoxParam").Controls.OfType<RadioButton>().First(rb => rb.Name.Contains(strName));
    }

    /// <summary>Clicks the group button; returns the panel it shows.</summary>
    private Control Show(string strGroup)
    {
        RadioButton rb = Group(strGroup);
        // Setting Checked does not raise Click, so the click handler is called directly with the
        // button as sender; the panel it shows is then taken as the first control of the parameter
        // table.
        rb.Checked = true;
        m_Main.Call("rbGroupSelect_Click", rb, EventArgs.Empty);
        return m_Main.Get<TableLayoutPanel>("tableLayoutPanelParameter").Controls[0];
    }

    private void AcceptAll()
    {
        Run("AcceptAllParametersCustom");
    }

    private ProjectParamItem Item(ushort usIdent)
    {
        // First throws when no parameter has the ident, which fails the test rather than returning
        // null.
        return Project.m_Parameters.First(p => p.m_ParamIdent == usIdent);
    }

    private int Uncommitted(List<string[]> lstValues)
    {
        // The result is the number of the given user input rows that are not committed in the
        // project: 0 means the whole group is committed, and the full row count means none of it
        // is.
        return CConfirmParamList.CountUncommitted(Module, Project, lstValues);
    }

    private void AcceptGeneral(string strLvddt = "0", string strFSoEaddress = null)
    {
        Control general = Show("General");
        // With no address the No option is chosen; with one, Yes is chosen and the address is
        // typed, e.g. "0x00A5" later reads back as 0xA5 from parameter 0x0070.
        MainForm.Find<RadioButton>(general, strFSoEaddress == null ? "radioButtonFSoEmasterNo" : "radioButtonFSoEmasterYes").Checked = true;
        if (strFSoEaddress != null)
            MainForm.Find<TextBox>(general, "textBoxFSoEaddress").Text = strFSoEaddress;
        MainForm.Find<TextBox>(general, "textBoxLVDDT").Text = strLvddt;
        // A fixed serial that the first test reads back from m_SerialNumber.
        MainForm.Find<TextBox>(general, "textBoxSerial").Text = "D0001A123456789";
        AcceptAll();
    }

    /// <summary>General accepted, then Motor: the first rotary motor of the encoder file, user units by Advanced settings, accepted.</summary>
    private void AcceptGeneralAndMotor(int iModule)
    {
        NewProject(iModule);
        AcceptGeneral();
        Control motor = Show("Motor");
        MainForm.Find<RadioButton>(motor, "radioButtonRotaryApp").Checked = true;
        // Takes entry 0 of the rotary motor encoder list, so the helper needs that list to be
        // non-empty.
        MainForm.Find<ComboBox>(motor, "comboBoxMotorEncType").SelectedItem = FormMainDialogYA.GetEncoderList(Utilities.eEncoderGroup.eRotaryMotor)[0].Name;
        MainForm.Find<RadioButton>(motor, "rbMotorEncUsageAbsMultiTurn").Checked = true;
        MainForm.Find<RadioButton>(motor, "radioButtonMotorDirFwd").Checked = true;
        MainForm.Find<TextBox>(motor, "textBoxMotorMaxSpeed").Text = "6000";
        MainForm.Find<RadioButton>(motor, "radioButtonNone").Checked = true;
        // The advanced settings click runs inside WithDialogs, so the user units dialog it opens
        // is filled by Answer before Accept All commits the motor group.
        MainForm.WithDialogs(Answer, () => MainForm.Find<RadioButton>(motor, "buttonAdvancedSettings").PerformClick());
        AcceptAll();
    }

    /// <summary>Ports of SGD7S-OSB02A: A and B digital inputs (filter 5 ms, discrepancy 10 ms), the others none; accepted.</summary>
    private void AcceptPorts()
    {
        Control ports = Show("Port");
        // Index 1 for ports A and B and index 0 for C to G; the ports test reads 0x00C0 back as 1.
        foreach (string strPort in new[] { "A", "B", "C", "D", "E", "F", "G" })
            MainForm.Find<ComboBox>(ports, "comboBoxPort" + strPort).SelectedIndex = strPort == "A" || strPort == "B" ? 1 : 0;
        foreach (string strPort in new[] { "A", "B" })
        {
            MainForm.Find<TextBox>(ports, "textBoxFilter" + strPort).Text = "5";
            MainForm.Find<TextBox>(ports, "textBoxDiscrepancy" + strPort).Text = "10";
        }
        AcceptAll();
    }

    /// <summary>Slot <paramref name="iSlot"/> with safety function <paramref name="iFunction"/> activated by input code <paramref name="iInput"/>; accepted.</summary>
    private Control AcceptSlot(int iSlot, int iFunction, int iInput, params string[] astrLimits)
    {
        // The slot number is written with two digits, so "Slot_01_" cannot match the group of slot
        // 10.
        Control slot = Show("Slot_" + iSlot.ToString("00") + "_");
        MainForm.Find<ComboBox>(slot, "comboBoxSafetyFunction").SelectedIndex = iFunction;
        ComboBox tActivation = MainForm.Find<ComboBox>(slot, "comboBoxActivation");
        // The activation entry is found by its decimal code text; if that code is not offered,
        // First throws and the test fails here.
        tActivation.SelectedItem = tActivation.Items.Cast<DataEntry>().First(e => e.SelectedDezValue == iInput.ToString());
        // astrLimits holds name and value pairs: each even index is a text box name and the next
        // odd index its value, e.g. ("textBoxT1", "10", "textBoxS1", "3000") fills two boxes.
        for (int i = 0; i < astrLimits.Length; i += 2)
            MainForm.Find<TextBox>(slot, astrLimits[i]).Text = astrLimits[i + 1];
        AcceptAll();
        return slot;
    }
    #endregion

    [Fact]
    public void GeneralAcceptedAndConfirmedIsCommittedGreenAndUnlocksMotorAndUserOnly()
    {
        NewProject(1);
        // Motor is locked before General has been committed.
        Assert.False(Group("Motor").Enabled);

        AcceptGeneral();

        Assert.Equal(0, Uncommitted(GeneralDeviceParam.GetUserInputValues()));
        Assert.Equal(Color.LightGreen, Group("General").BackColor);
        Assert.True(Group("Motor").Enabled && Group("User").Enabled);
        // After General, only Motor and User open; Port and the slots still wait for later groups.
        Assert.False(Group("Port").Enabled || Group("Slot_01_").Enabled);
        Assert.Equal("D0001A123456789", Project.m_SerialNumber);
    }

    [Fact]
    public void DeclinedConfirmListRevokesTheGroupTurnsItRedAndKeepsMotorLocked()
    {
        NewProject(1);
        m_bConfirm = false;

        AcceptGeneral();

        // Declining leaves every row of the General group uncommitted.
        Assert.Equal(GeneralDeviceParam.GetUserInputValues().Count, Uncommitted(GeneralDeviceParam.GetUserInputValues()));
        Assert.Equal(Color.Red, Group("General").BackColor);
        Assert.False(GeneralDeviceParam.getValidatedState() || Group("Motor").Enabled);
    }

    [Fact]
    public void MotorFromTheEncoderFileWithAdvancedUserUnitsTurnsMotorAndUserGreenAndShowsUserReadOnly()
    {
        AcceptGeneralAndMotor(1);

        Assert.Equal(0, Uncommitted(MotorEncoderParam.GetUserInputValues()));
        Assert.Equal(new[] { Color.LightGreen, Color.LightGreen }, new[] { Group("Motor").BackColor, Group("User").BackColor });
        // The unit "deg" is stored in two parameters, "de" in 0x008A and "g " padded with a space
        // in 0x008B, and the two ratio fields are stored as 0x0072 and 0x0074.
        Assert.Equal(new object[] { 16777216u, 360u, "de", "g " },
            new object[] { Item(0x0072).m_iSelectedValue, Item(0x0074).m_iSelectedValue, Item(0x008A).m_sSelectedValue, Item(0x008B).m_sSelectedValue });
        Assert.True(Group("Port").Enabled);
        Assert.False(Group("Slot_01_").Enabled);

        Control user = Show("User");
        Assert.Equal("deg", MainForm.Find<TextBox>(user, "textBoxUnit0").Text);
        // With the user units taken from the motor's advanced settings, every text box on the User
        // panel is read-only and Accept All is off.
        Assert.True(MainForm.All(user).OfType<TextBox>().All(t => t.ReadOnly));
        Assert.False(FormMainDialogYA.getAcceptAllButtonState());
    }

    [Fact]
    public void ForSGD7S_OSB01AConfirmingMotorValidatesThePortsAndUnlocksTheSlots()
    {
        AcceptGeneralAndMotor(0);

        // With module 0, confirming Motor alone marks the ports validated and opens the slot
        // groups, here checked at slots 1 and 10.
        Assert.True(IOPortTemplate.getValidatedState());
        Assert.True(Group("Slot_01_").Enabled && Group("Slot_10_").Enabled);
    }

    [Fact]
    public void PortsAcceptedAreCommittedGreenAndUnlockTheSlotsWithTheirInputsOnly()
    {
        AcceptGeneralAndMotor(1);

        AcceptPorts();

        Assert.Equal(0, Uncommitted(IOPortTemplate.GetUserInputValues()));
        // Port A's type index 1, filter 5 and discrepancy 10 are stored as entered, and 0x00D0
        // reads 0.
        Assert.Equal(new object[] { 1u, 5u, 10u, 0u }, new object[] { Item(0x00C0).m_iSelectedValue, Item(0x00C1).m_iSelectedValue, Item(0x00C2).m_iSelectedValue, Item(0x00D0).m_iSelectedValue });
        Assert.Equal(Color.LightGreen, Group("Port").BackColor);
        Assert.True(Group("Slot_01_").Enabled);
        ComboBox tActivation = MainForm.Find<ComboBox>(Show("Slot_01_"), "comboBoxActivation");
        // With ports A and B as inputs, slot 1 offers exactly these activation codes, in this
        // order.
        Assert.Equal(new[] { "0", "1", "2", "7", "8" }, tActivation.Items.Cast<DataEntry>().Select(e => e.SelectedDezValue));
    }

    [Fact]
    public void StoOnASafeInputAndSlsWithASpeedLimitAreCommittedGreenWithTheirDiagramsAndSlsLimitViolationIsOffered()
    {
        AcceptGeneralAndMotor(1);
        AcceptPorts();

        Control sto = AcceptSlot(1, 1, 1);
        Control sls = AcceptSlot(2, 7, 2, "textBoxT1", "10", "textBoxS1", "3000");

        Assert.Equal(new[] { Color.LightGreen, Color.LightGreen }, new[] { Group("Slot_01_").BackColor, Group("Slot_02_").BackColor });
        // 7u | 1u << 8 is 7 | 256 = 263, because << binds tighter than |: slot 2's function 7 in
        // the low byte and 1 in the next. 0x0381 holds input 2, 0x0390 holds T1 = 10 and 0x0392
        // holds S1 = 3000.
        Assert.Equal(new object[] { 1u, 1u, 7u | 1u << 8, 2u, 10u, 3000u }, new object[] { Item(0x0300).m_iSelectedValue, Item(0x0301).m_iSelectedValue,
            Item(0x0380).m_iSelectedValue, Item(0x0381).m_iSelectedValue, Item(0x0390).m_iSelectedValue, Item(0x0392).m_iSelectedValue });
        Assert.Equal(new[] { 1, 7 }, new[] { SlotTemplate.GetSelectedSafetyFunction(1), SlotTemplate.GetSelectedSafetyFunction(2) });
        // Once SLS is committed in slot 2, slot 3's activation list offers code 49.
        Assert.Contains("49", MainForm.Find<ComboBox>(Show("Slot_03_"), "comboBoxActivation").Items.Cast<DataEntry>().Select(e => e.SelectedDezValue));
        Assert.NotNull(MainForm.Find<PictureBox>(sto, "pictureBoxDiagram").Image);
        Assert.NotNull(MainForm.Find<PictureBox>(sls, "pictureBoxDiagram").Image);
    }

    [Fact]
    public void ValidationCommitsTheUnusedSlotsAsUnusedAndTurnsThemGreen()
    {
        AcceptGeneralAndMotor(0);

        // Validation shows an "Unused slots" dialog and Answer clicks Yes. The untouched slots are
        // then committed with function 0, turn green, and CRC entry 0 becomes valid.
        Assert.Equal(E_SCTL_RET.OK, (E_SCTL_RET)Run("ValidateParameterValues"));

        Assert.Contains("Unused slots", m_lstCaptions);
        Assert.Equal(0, Uncommitted(SlotTemplate.GetUserInputValues(Module.ModulName, 10)));
        Assert.Equal(0u, Item(0x0300).m_iSelectedValue);
        Assert.Equal(Color.LightGreen, Group("Slot_10_").BackColor);
        Assert.True(Project.m_CrcValuesValid[0]);
    }

    [Fact]
    public void DeclinedSlotIsRedAndValidationRefusesItsUncommittedFunction()
    {
        AcceptGeneralAndMotor(0);
        m_bConfirm = false;

        // m_bConfirm is false, so the confirm list for slot 1 is declined and the slot stays
        // uncommitted.
        AcceptSlot(1, 1, 7);

        Assert.Equal(Color.Red, Group("Slot_01_").BackColor);
        // Validation then returns an error and shows a "Commit parameters" message.
        Assert.NotEqual(E_SCTL_RET.OK, (E_SCTL_RET)Run("ValidateParameterValues"));
        Assert.Contains("Commit parameters", m_lstCaptions);
        Assert.False(Item(0x0380).m_Accepted);
    }

    [Fact]
    public void LockCheckBoxOpensACommittedGroupForEditingAndClosesItAgainAndItIsAcceptedAgainUnchanged()
    {
        NewProject(1);
        AcceptGeneral(strFSoEaddress: "0x00A5");
        CheckBox tLock = m_Main.Get<CheckBox>("m_cbGroupLocked");
        Assert.True(tLock.Enabled && !tLock.Checked);

        // Checking the lock box gives General the EditCommitted tag and enables Accept All and the
        // parameter table. Unchecking it returns the group to Committed and green without a new
        // Accept All.
        tLock.Checked = true;
        Assert.Equal("EditCommitted", Group("General").Tag);
        Assert.True(FormMainDialogYA.getAcceptAllButtonState() && m_Main.Get<TableLayoutPanel>("tableLayoutPanelParameter").Enabled);

        tLock.Checked = false;
        Assert.Equal(new object[] { "Committed", Color.LightGreen, false }, new object[] { Group("General").Tag, Group("General").BackColor, FormMainDialogYA.getAcceptAllButtonState() });

        tLock.Checked = true;
        // A second Accept All of the unchanged values raises no recorded dialog, and the address
        // typed earlier is still stored as 0xA5.
        AcceptAll();
        Assert.Empty(m_lstCaptions);
        Assert.Equal(new object[] { "Committed", Color.LightGreen, 0xA5u }, new object[] { Group("General").Tag, Group("General").BackColor, Item(0x0070).m_iSelectedValue });
    }

    [Fact]
    public void EditingMotorIsRefusedWhileASlotHasASafetyFunction()
    {
        AcceptGeneralAndMotor(0);
        AcceptSlot(1, 1, 7);
        Show("Motor");

        // The box is set inside WithDialogs because the refusal is shown as a message box;
        // afterwards the box is unchecked again and Motor stays Committed.
        MainForm.WithDialogs(Answer, () => m_Main.Get<CheckBox>("m_cbGroupLocked").Checked = true);

        Assert.Contains("Enable editing of the parameter group", m_lstCaptions);
        Assert.False(m_Main.Get<CheckBox>("m_cbGroupLocked").Checked);
        Assert.Equal("Committed", Group("Motor").Tag);
    }

    [Fact]
    public void ReopenedProjectShowsTheCommittedGroupsGreen()
    {
        NewProject(1);
        AcceptGeneral("250");
        // A unique name under the Output folder beside the test binaries; format "N" gives 32 hex
        // digits without hyphens.
        string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output", "p" + Guid.NewGuid().ToString("N") + ".sprj");
        m_Main.Get<SaveFileDialog>("saveProjectFileDialog").FileName = strFile;
        // The FileOk handler is called directly with the file name already set, so no file dialog
        // appears.
        m_Main.Call("saveProjectFileDialog_FileOk", null, new CancelEventArgs());
        m_Main.Call("closeActiveProject");

        m_Main.Call("ReadProjectFile", strFile, Path.GetFileName(strFile));
        // The file is deleted right after reading; the assertions then check that the committed
        // General group and LVDDT 250 came back from it.
        File.Delete(strFile);

        Assert.Equal(Color.LightGreen, Group("General").BackColor);
        Assert.True(Group("Motor").Enabled);
        Assert.Equal("250", MainForm.Find<TextBox>(Show("General"), "textBoxLVDDT").Text);
    }
}
