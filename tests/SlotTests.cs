/*
 * Tests the slot and port panels on their own, without the main window. NewDevice initialises the
 * static Parameters tables and builds a general device panel for a description holding only the
 * given parameters, and the slot and port panels are built on it. Refused runs a check, closes
 * every dialog it opens, and reports a false result as refused.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using Xunit;

public class SlotTests
{
    /// <summary>General device panel of a new project.</summary>
    private static GeneralDeviceParam NewDevice(string strModule, params ParameterType[] atParams)
    {
        Parameters.Initialize();
        return new GeneralDeviceParam(new ModuleDescription { ModulName = strModule, Parameters = atParams }, new ProjectDataSet(), null);
    }

    private static T Find<T>(Control tOwner, string strName) where T : Control
    {
        return (T)tOwner.Controls.Find(strName, true)[0];
    }

    private static void SelectInput(Control tSlot, string strCombo, int iCode)
    {
        ComboBox tCombo = Find<ComboBox>(tSlot, strCombo);
        tCombo.SelectedItem = tCombo.Items.Cast<DataEntry>().First(e => e.SelectedDezValue == iCode.ToString());
    }

    /// <summary>Runs a check, closing the message boxes it shows; true if the check refused.</summary>
    private static bool Refused(Func<bool> check)
    {
        bool bResult = true;
        // bResult starts true, so if check were never called the result would count as not
        // refused.
        MainForm.WithDialogs(dlg => dlg.Close(), () => bResult = check());
        return !bResult;
    }

    [Fact]
    public void SlsSpeedLimitOutOfTheModuleRangeIsRefused()
    {
        // Here 0x0392 allows 1 to 5000, so an SLS speed of 6000 is refused and slot 2's stored
        // entry stays "0".
        GeneralDeviceParam tDevice = NewDevice("SGD7S-OSB01A", new ParameterType { ParamIdent = 0x0392, ParamMinValue = 1, ParamMaxValue = 5000 });
        SlotTemplate tSlot = new SlotTemplate(tDevice, "Input", 2);
        Find<ComboBox>(tSlot, "comboBoxSafetyFunction").SelectedIndex = 7;   // SLS
        SelectInput(tSlot, "comboBoxActivation", 7);                          // always active
        Find<TextBox>(tSlot, "textBoxS1").Text = "6000";

        Assert.True(Refused(tSlot.CheckAndCommit));
        Assert.Equal("0", Parameters.sltPrmtr[1][(int)SLTparameter.PORTE][1]);
    }

    [Fact]
    public void ChoosingNoFunctionClearsTheInputsSoTheSlotIsTakenAsUnused()
    {
        SlotTemplate tSlot = new SlotTemplate(NewDevice("SGD7S-OSB01A"), "Input", 4);
        ComboBox tFunction = Find<ComboBox>(tSlot, "comboBoxSafetyFunction");
        tFunction.SelectedIndex = 1;                                          // STO
        SelectInput(tSlot, "comboBoxActivation", 7);
        // Going back to function 0 resets the activation to index 0, and the commit then succeeds.
        tFunction.SelectedIndex = 0;

        Assert.Equal(0, Find<ComboBox>(tSlot, "comboBoxActivation").SelectedIndex);
        Assert.True(tSlot.CheckAndCommit());
    }

    [Fact]
    public void SlpWithoutShpInAnotherSlotIsRefusedByThePlausibilityCheck()
    {
        GeneralDeviceParam tDevice = NewDevice("SGD7S-OSB01A");
        SlotTemplate tSlot = new SlotTemplate(tDevice, "Input", 3);
        Find<ComboBox>(tSlot, "comboBoxSafetyFunction").SelectedIndex = 12;  // SLP
        SelectInput(tSlot, "comboBoxActivation", 7);
        Find<TextBox>(tSlot, "textBoxP1").Text = "10";
        Find<TextBox>(tSlot, "textBoxP2").Text = "100";
        Find<TextBox>(tSlot, "textBoxP3").Text = "20";
        // The SLP slot commits on its own; the refusal comes from the plausibility check across
        // slots.
        Assert.True(tSlot.CheckAndCommit());

        Assert.True(Refused(tDevice.DoPlausibilityCheck));
    }

    [Fact]
    public void PortFilterAndDiscrepancyTimesOutOfRangeAreRefused()
    {
        GeneralDeviceParam tDevice = NewDevice("SGD7S-OSB02A");
        // Every port value is set to "0", then 0x00C0 to 1 and the filter 0x00C1 to 101, so the
        // first commit after loading is refused over the filter of 101.
        foreach (string[] astrParam in IOPortTemplate.GetUserInputValues())
            astrParam[1] = "0";
        Parameters.Pc00C0[1] = "1";
        Parameters.Pc00C1[1] = "101";
        IOPortTemplate tPorts = new IOPortTemplate(tDevice);
        tPorts.IOPortTemplateLoad();
        Assert.True(Refused(tPorts.CheckAndCommit));

        Find<TextBox>(tPorts, "textBoxFilterA").Text = "5";
        Find<TextBox>(tPorts, "textBoxDiscrepancyA").Text = "1001";
        // With the filter set to 5, a discrepancy of 1001 is refused, and 0x00C2 keeps "0".
        Assert.True(Refused(tPorts.CheckAndCommit));
        Assert.Equal("0", Parameters.Pc00C2[1]);
    }
}
