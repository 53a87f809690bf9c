/*
 * Tests the motor and encoder panel and the user unit form against the static Parameters store.
 * The panel is built on a fresh module description and data set; inputs are set by checking radio
 * buttons, picking combo box entries and typing text. Its encode, decode and commit routines are
 * then called, the private ones by reflection, and the Parameters entries are checked. The
 * constructor resets the shared store with Parameters.Initialize, so each test starts from the
 * same values.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using Xunit;

/// <summary>Motor and encoder panel and the user unit advanced settings, behind the started main window (encoder file loaded).</summary>
public class MotorEncoderTests : IDisposable
{
    /// <summary>
    /// Field initializers run before the constructor body, so the main window's Load step has
    /// finished before Parameters is initialized and the panel is built.
    /// </summary>
    private readonly MainForm m_tMain = new MainForm();
    private readonly MotorEncoderParam m_tPanel;

    public MotorEncoderTests()
    {
        Parameters.Initialize();
        m_tPanel = new MotorEncoderParam(new GeneralDeviceParam(new ModuleDescription { ModulName = "SGD7S-OSB01A" }, new ProjectDataSet(), null));
    }

    public void Dispose()
    {
        m_tPanel.Dispose();
        m_tMain.Dispose();
    }

    private T Find<T>(Control tOwner, string strName) where T : Control
    {
        return (T)tOwner.Controls.Find(strName, true)[0];
    }

    private void Check(string strRadioButton)
    {
        Find<RadioButton>(m_tPanel, strRadioButton).Checked = true;
    }

    private object Call(string strMethod, params object[] args)
    {
        // Finds private instance methods only.
        return typeof(MotorEncoderParam).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m_tPanel, args);
    }

    /// <summary>
    /// 3000 rpm encodes as 259 and 2500 mm/s as 25, which fits the exponent in the upper byte and
    /// the mantissa in the lower one: 1 × 256 + 3 = 259, and 0 × 256 + 25 = 25.
    /// </summary>
    [Theory]
    [InlineData("radioButtonRotaryMotor", "3000", "259")]   // mantissa 3, exponent 1: 3 * 10^(1 + 2) rpm
    [InlineData("radioButtonLinearMotor", "2500", "25")]    // mantissa 25, exponent 0: 25 * 10^0 * 100 mm/s
    public void MotorMaxSpeedIsEncodedAsMantissaAndExponentAndDecodedBack(string strMotor, string strSpeed, string strEncoded)
    {
        Check("radioButtonLinearApp");
        Check(strMotor);
        TextBox tSpeed = Find<TextBox>(m_tPanel, "textBoxMotorMaxSpeed");
        tSpeed.Text = strSpeed;

        // The encoded string comes back through args[0], since reflection writes the by-reference
        // argument back into the array.
        object[] args = { "" };
        Assert.True((bool)Call("EncodeMotorMaxSpeed", args));
        Assert.Equal(strEncoded, args[0]);

        // Decoding reads Pc0062[1], so the encoded value is placed there and the text is cleared,
        // which proves decoding refills it.
        Parameters.Pc0062[1] = (string)args[0];
        tSpeed.Text = "";
        Assert.True((bool)Call("DecodeMotorMaxSpeed"));
        Assert.Equal(strSpeed, tSpeed.Text);
    }

    [Fact]
    public void TypingTheMaxSpeedKeepsTheMultiTurnLimit()
    {
        Check("radioButtonRotaryApp");
        Check("radioButtonRotaryMotor");
        Find<ComboBox>(m_tPanel, "comboBoxMotorEncType").SelectedIndex = 0;   // SGM7J 24-bit absolute: multi-turn
        Check("rbMotorEncUsageAbsMultiTurn");
        TextBox tLimit = Find<TextBox>(m_tPanel, "textBoxMultiturnLimit");
        // Choosing multi-turn usage fills in 65535; the typed 1000 must survive the later speed
        // entry.
        Assert.Equal("65535", tLimit.Text);
        tLimit.Text = "1000";

        Find<TextBox>(m_tPanel, "textBoxMotorMaxSpeed").Text = "3000";

        Assert.Equal("1000", tLimit.Text);
    }

    [Fact]
    public void HomingPositionDifferenceNeedsARotaryApplicationAndEveryGearFactorOneInGfx()
    {
        // Sets every Parameters entry the static check reads, so the result does not depend on the
        // panel; changing one SIL3 gear factor to 2 must turn the result false.
        Parameters.Pc005A[1] = "1";
        Parameters.Pc006B[1] = "1";
        Parameters.Pc0050[1] = "0";
        Parameters.Pc0050[2] = "";                 // no application text: the encoder bits tell
        Parameters.Pc0068[1] = "256";              // 0x0100: rotary application, absolute multi-turn
        Parameters.Pc0060[2] = "SGM7J 24-bit absolute";
        Parameters.Pc0074[1] = Parameters.Pc0078[1] = "360";
        Parameters.Pc008A[2] = "GFX";
        Parameters.Pc0072[2] = Parameters.Pc0076[2] = "2^24*1";
        Parameters.Pc0074[2] = Parameters.Pc0078[2] = "360*1";
        Assert.True(MotorEncoderParam.AllowHomingPositionDifference(false));

        Parameters.Pc0076[2] = "2^24*2";           // SIL3 input gear factor 2
        Assert.False(MotorEncoderParam.AllowHomingPositionDifference(false));
    }

    [Theory]
    [InlineData("50", "Data Out of Range!")]
    [InlineData("1,000", "Illegal Characters Specified!")]  // a decimal comma is no thousands separator
    public void ScalePitchBelowItsRangeOrWithACommaIsRefusedAndNothingIsTaken(string strPitch, string strMessage)
    {
        Check("radioButtonLinearApp");
        Check("radioButtonLinearMotor");
        Find<ComboBox>(m_tPanel, "comboBoxMotorEncType").SelectedIndex = 0;
        Check("radioButtonMotorDirFwd");
        Find<TextBox>(m_tPanel, "textBoxMotorMaxSpeed").Text = "2500";
        Check("radioButtonNone");
        Find<ComboBox>(m_tPanel, "comboBoxPosUnits").SelectedIndex = 1;   // mm: scale pitch 100 ... 1e6 x 0.01 um
        Find<TextBox>(m_tPanel, "textBoxScalePitchSIL2").Text = strPitch;

        List<string> lstMessages = new List<string>();
        bool bAccepted = true;
        // Each message box caption is recorded and the box closed; exactly one message and a false
        // result are expected.
        MainForm.WithDialogs(dlg => { lstMessages.Add(dlg.Text); dlg.Close(); }, () => bAccepted = m_tPanel.CheckAndCommit());

        Assert.False(bAccepted);
        Assert.Equal(new[] { strMessage }, lstMessages);
        // Pc0050[2] still empty shows that nothing from the refused input was committed.
        Assert.Equal("", Parameters.Pc0050[2]);
    }

    [Fact]
    public void AdvancedSettingsWriteNumeratorsDenominatorsAndUnitTextsIntoTheParameters()
    {
        using (FormUserUnits tForm = new FormUserUnits())
        {
            tForm.Initialize();
            Find<TextBox>(tForm, "textBoxNumDen0").Text = "2097152";   // encoder 1 numerator (position)
            Find<TextBox>(tForm, "textBoxNumDen1").Text = "360";       // encoder 1 denominator (position)
            Find<TextBox>(tForm, "textBoxUnit0").Text = "deg";         // position user unit

            // The denominator field not typed into gives "1" in Pc0076[1], and "deg" is split two
            // characters per parameter, padded with spaces, across Pc008A to Pc008D.
            Assert.True(tForm.ApplyUserUnits());

            Assert.True(tForm.wasASDApplySuccessful());
            Assert.Equal(new[] { "2097152", "360", "1" }, new[] { Parameters.Pc0072[1], Parameters.Pc0074[1], Parameters.Pc0076[1] });
            Assert.Equal(new[] { "de", "g ", "  ", "  " }, new[] { Parameters.Pc008A[1], Parameters.Pc008B[1], Parameters.Pc008C[1], Parameters.Pc008D[1] });
        }
    }
}
