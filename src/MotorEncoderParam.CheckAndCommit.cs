/*
 * Validates the motor, encoder and gearbox settings on this control and, once every check passes,
 * writes them into the shared Parameters tables and reloads slot data. CheckAndCommit first needs
 * a module selection, then reads the application setup and checks the encoder choice and scale
 * pitch. If the ASD apply did not succeed, it derives numerator/denominator pairs for position,
 * velocity and acceleration of encoder 1 and, with an option card, encoder 2, and range-checks
 * each one. Any failed check shows an error box and returns false, but entries already written
 * stay in place. Afterwards it packs option bits, encoder lookup codes and homing values into
 * Parameters.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Utilities;
using SCTL;
using SCTLParamView;
using ASM7CMIF;
using ASM7SCTL;
using ELTAZA.Properties;

namespace ELTAZA
{
    public partial class MotorEncoderParam : UserControl
    {
        /// <summary>
        /// Returns true only from its last line; every failure shows a message box and returns
        /// false at once, and the gearbox checks also focus the offending text box. Class fields
        /// such as message, description, gelungen, ratio1, ratio2, ratioGB1, ratioGB2, the uiGb
        /// values, linearFeed and accUnit are overwritten here as shared working state.
        /// </summary>
        public bool CheckAndCommit()
        {
            // Bounds reused for every checkEingabe call: the int pair is reassigned before each
            // gearbox check, and the long pair is used for the encoder deviation and multiturn
            // limit checks.
            int ciMinValueInInts = 0;
            int ciMaxValueInInts = 0;
            Int64 ciMinValueInLong = 0;
            Int64 ciMaxValueInLong = 0;

            // Working ratios for encoder 1 (pairs 0072/0074, 007A/007C, 0082/0084) and encoder 2
            // (pairs 0076/0078, 007E/0080, 0086/0088). They are copied into Parameters only in the
            // GFX block near the end, so they stay zero on the ASD path.
            UInt32 liNumeratorPositionEncoder1 = 0;
            UInt32 liDenominatorPositionEncoder1 = 0;
            UInt32 liNumeratorVelocityEncoder1 = 0;
            UInt32 liDenominatorVelocityEncoder1 = 0;
            UInt32 liNumeratorAccelerationEncoder1 = 0;
            UInt32 liDenominatorAccelerationEncoder1 = 0;
            UInt32 liNumeratorPositionEncoder2 = 0;
            UInt32 liDenominatorPositionEncoder2 = 0;
            UInt32 liNumeratorVelocityEncoder2 = 0;
            UInt32 liDenominatorVelocityEncoder2 = 0;
            UInt32 liNumeratorAccelerationEncoder2 = 0;
            UInt32 liDenominatorAccelerationEncoder2 = 0;
            // Filled by GetApplicationSetup; in the rotary branch liRotaryAppScale is then
            // overwritten with 360, and with 360 or 60 depending on the velocity unit.
            UInt16 liRotaryAppScale = 0;
            UInt32 liLinearAppScale = 0;
            // Setup feed value; the linear rotary-motor branch divides the entered feed by it when
            // it builds the velocity and acceleration denominators.
            Single lfLinearFeed = 0;
            // Filled by CheckEncoderSelection. The SIL2 string goes to lookups with lEncoderGroup,
            // and the SIL3 string goes to lookups with the rotary or linear external group.
            string lsEncoderTypeSIL2 = "";
            string lsEncoderTypeSIL3 = "";
            string lsLinearAppScale = "";
            string lsVelBacklash = "";
            // Starting value only; GetApplicationSetup may replace it through its ref argument.
            Utilities.eEncoderGroup lEncoderGroup= Utilities.eEncoderGroup.eRotaryMotor;

            // Without a selected module nothing else runs, so no parameter is touched.
            if (m_tDeviceParam.IsModule01Selected() == false && m_tDeviceParam.IsModule02Selected() == false)
            {
                // Returns before GetApplicationSetup, so none of the ref values are read in this
                // case.
                MessageBox.Show(ASM7Strings.ASM7ModuleTypeNotSelected, ASM7Strings.Error, buttonOK, iconError);
                return false;
            }

            // Must run before the checks below, because it supplies the unit string ("mm" or
            // "micron" are the ones tested), the scales and the feed used by the later branches.
            GetApplicationSetup(ref lsLinearAppScale, ref lsVelBacklash, ref liRotaryAppScale, ref liLinearAppScale, ref lfLinearFeed, ref lEncoderGroup);

            // These two helpers show their own messages, so a false result only stops the commit.
            if (CheckEncoderSelection(ref lsEncoderTypeSIL2, ref lsEncoderTypeSIL3) == false)
                return false;

            if (CheckLinearScalePitch(lsLinearAppScale, lsEncoderTypeSIL2, lsEncoderTypeSIL3) == false)
                return false;

            // GFX path: when the ASD apply did not succeed, the scaling ratios are computed here
            // from the graphic inputs; otherwise the else branch only writes a log entry and no
            // ratio is derived.
            if (newASD.wasASDApplySuccessful() == false) // GFX
            {
                // Logged once per commit on this path; the other path logs its own message in the
                // else branch.
                CLogger.logMessageExt(eErrorType.Logic, ASM7Strings.UserUnitParametersAreAssignedViaGraphic);

                //	check that unit entries are done
                if (radioButtonLinearApp.Checked && radioButtonNone.Checked && comboBoxPosUnits.SelectedIndex < 1)
                {
                    // A linear application without an option card needs a position unit; combo
                    // index 0 counts as not selected, hence the < 1 test.
                    message = ASM7Strings.PositionUnitsNotSelectedNNGenerateTheGraph;
                    MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                    // Focus and SelectAll put the user back on the failed field; the ratio checks
                    // further down only show the message.
                    comboBoxPosUnits.Focus();
                    comboBoxPosUnits.SelectAll();
                    return false;
                }
                if (radioButtonRotaryApp.Checked && comboBoxVelUnits.SelectedIndex < 1)
                {
                    // A rotary application needs a velocity unit, tested the same way.
                    message = ASM7Strings.VelocityUnitsNotSelectedNNGenerateTheGraph;
                    MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                    comboBoxVelUnits.Focus();
                    comboBoxVelUnits.SelectAll();
                    return false;
                }

                // Index 1 means deg/s and index 2 rpm. Any other index leaves both flags false,
                // which keeps the default gearbox limits and leaves the rotary scale at 360 for
                // velocity and acceleration.
                bool lbVelUnitDegPerSec = false;
                bool lbVelUnitRpm = false;
                if (comboBoxVelUnits.SelectedIndex == 1)
                {
                    lbVelUnitDegPerSec = true;
                }
                else if (comboBoxVelUnits.SelectedIndex == 2)
                {
                    lbVelUnitRpm = true;
                }

                // Exponent of the power-of-two numerator: 20 on the motor side of the gearbox
                // branches, otherwise the value from GetEncoderResolution or GetEncoderValue for
                // the chosen encoder type.
                Double lui64Exp;

                // check SIL3 External Encoder Direction if visible
                if (groupBoxExtEncDir.Visible && radioButtonEncDirEqSIL3.Checked == false && radioButtonEncDirRevSIL3.Checked == false)
                {
                    // The direction group is enforced only while it is visible, and one of its two
                    // radio buttons must be checked.
                    message = ASM7Strings.ExternalEncoderDirectonNotSelectedNPleaseC;
                    MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                    groupBoxExtEncDir.Focus();
                    return false;
                }

                // Called before any ratio or formula is written into Parameters in either
                // application branch.
                resetASM7UUParameter();
                lui64Exp = 0;
                if (radioButtonRotaryApp.Checked)//	rotary application
                {
                    // Rotary application: the position unit is fixed to degrees, with 360 as the
                    // position scale.
                    lsLinearAppScale = ASM7Strings.Degree;
                    liRotaryAppScale = 360;
                    description = ASM7Strings.GearboxInputSIL21;
                    ciMinValueInInts = 1;
                    ciMaxValueInInts = 1024;
                    // The motor-side gearbox input must lie in 1..1024.
                    gelungen = GlobalMembers.checkEingabe(textBoxGBSIL2input, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                    if (gelungen == false)
                    {
                        return false;
                    }
                    description = ASM7Strings.GearboxOutputSIL21;
                    ciMinValueInInts = 1;
                    ciMaxValueInInts = 65536;
                    if (lbVelUnitDegPerSec)
                    {
                        // The output limit narrows to 298 for deg/s or 1789 for rpm; otherwise it
                        // is 1..65536.
                        ciMaxValueInInts = 298;
                    }
                    else if (lbVelUnitRpm)
                    {
                        ciMaxValueInInts = 1789;
                    }
                    // checkEingabe validates the text box against the bounds; its false result
                    // ends the commit.
                    gelungen = GlobalMembers.checkEingabe(textBoxGBSIL2output, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                    if (gelungen == false)
                    {
                        return false;
                    }
                    // The trimmed text is parsed only after both range checks have passed.
                    uiGbSIL2Input = Convert.ToUInt32(textBoxGBSIL2input.Text.Trim());
                    uiGbSIL2Output = Convert.ToUInt32(textBoxGBSIL2output.Text.Trim());
                    // Example: input 10 and output 1 give ratio 10. Input 1024 and output 2 give
                    // 512, which exceeds 360 and is rejected.
                    ratioGB1 = (double)uiGbSIL2Input / (double)uiGbSIL2Output;
                    if (ratioGB1 > 360.0)
                    {
                        MessageBox.Show(ASM7Strings.TheGearboxRatioBetweenMotorNandLoadCannotE, ASM7Strings.Error, buttonOK, iconError);
                        textBoxGBSIL2input.Focus();
                        textBoxGBSIL2input.SelectAll();
                        return false;
                    }
                    // The motor side uses 2^20 here. Example: input 3 gives numerator 3*1048576 =
                    // 3145728. Input 1024 gives exactly 2^30, which passes because the test is >
                    // and not >=.
                    lui64Exp = 20;
                    liNumeratorPositionEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL2Input);
                    // Every computed numerator and denominator must lie in 1..2^30 (1073741824); a
                    // value rounded down to 0 also fails this test.
                    if (liNumeratorPositionEncoder1 < 1 || liNumeratorPositionEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterNumeratorPositionEncoder1NisOu2;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    // Example: output 2 with scale 360 gives 720.
                    liDenominatorPositionEncoder1 = liRotaryAppScale * uiGbSIL2Output;
                    if (liDenominatorPositionEncoder1 < 1 || liDenominatorPositionEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterDenominatorPositionEncoder1Nis2;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    // The position ratio must lie in 1..2^20, the velocity ratio in 1..2^23 and
                    // the acceleration ratio in 0.0001..2^18. Example: 3145728/720 is about 4369,
                    // which passes.
                    ratio1 = (double)liNumeratorPositionEncoder1 / (double)liDenominatorPositionEncoder1;
                    if (ratio1 < 1.0)
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P6;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    if (ratio1 > Math.Pow(2.0, 20.0))
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P7;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    // Index 2 of each entry receives the formula as text. Index 1 receives the
                    // computed number only in the GFX block near the end, so a failure before then
                    // leaves the numbers unchanged.
                    Parameters.Pc0072[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                    Parameters.Pc0074[2] = Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL2Output);

                    // Velocity reuses the position numerator; only its denominator scale switches,
                    // to 360 for deg/s or 60 for rpm.
                    liNumeratorVelocityEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL2Input);
                    if (liNumeratorVelocityEncoder1 < 1 || liNumeratorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterNumeratorVelocityEncoder1NisOu2;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    if (lbVelUnitDegPerSec)
                    {
                        liRotaryAppScale = 360;
                        // Unit text used later by assignCharacters for the speed characters;
                        // accUnit feeds the acceleration characters.
                        lsVelBacklash = ASM7Strings.DegreeS;
                        accUnit = "deg/s^2";
                    }
                    else if (lbVelUnitRpm)
                    {
                        liRotaryAppScale = 60;
                        lsVelBacklash = "rpm";
                        accUnit = "rpm/s";
                    }
                    // Example with rpm: output 2 gives 60*2 = 120, and 3145728/120 = 26214.4,
                    // which is below the 2^23 velocity cap.
                    liDenominatorVelocityEncoder1 = liRotaryAppScale * uiGbSIL2Output;
                    if (liDenominatorVelocityEncoder1 < 1 || liDenominatorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterDenominatorVelocityEncoder1Nis2;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    // ratio1 is shared across the three checks and holds only the latest quotient.
                    ratio1 = (double)liNumeratorVelocityEncoder1 / (double)liDenominatorVelocityEncoder1;
                    if (ratio1 < 1.0)
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V6;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    if (ratio1 > Math.Pow(2.0, 23.0))
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V7;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    Parameters.Pc007A[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                    Parameters.Pc007C[2] = Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL2Output);

                    // The acceleration numerator is again 2^exp*input; its denominator carries an
                    // extra factor of 10000.
                    liNumeratorAccelerationEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL2Input);
                    if (liNumeratorAccelerationEncoder1 < 1 || liNumeratorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterNumeratorAccelerationEncoder1N1;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    // Without a recognised velocity unit the scale stays at 360 from the position
                    // step.
                    if (lbVelUnitDegPerSec)
                    {
                        liRotaryAppScale = 360;
                    }
                    else if (lbVelUnitRpm)
                    {
                        liRotaryAppScale = 60;
                    }
                    // The product is formed as long and then cast to uint. Example: 10000*360*2 =
                    // 7200000, which is inside 2^30, and 3145728/7200000 is about 0.437, which is
                    // inside 0.0001..2^18.
                    liDenominatorAccelerationEncoder1 = (uint)(10000 * liRotaryAppScale * (long)uiGbSIL2Output);
                    if (liDenominatorAccelerationEncoder1 < 1 || liDenominatorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                    {
                        message = ASM7Strings.TheParameterDenominatorAccelerationEncoder2;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    ratio1 = (double)liNumeratorAccelerationEncoder1 / (double)liDenominatorAccelerationEncoder1;
                    if (ratio1 < 0.0001)
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A4;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    if (ratio1 > Math.Pow(2.0, 18.0))
                    {
                        message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A5;
                        MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                        return false;
                    }
                    Parameters.Pc0082[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                    // The formula text mirrors the denominator, including the 10000 factor.
                    Parameters.Pc0084[2] = "10000*" + Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL2Output);

                    // Carriage encoder settings for Option Card (incl. Fullclosed Mode)
                    if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                    {
                        // Option-card branch: the exponent comes from the external encoder type
                        // and picks the input limit: 8192 for 17, 1024 for 20, and 65536 for 14 or
                        // any other value. The position scale is reset to 360 because the encoder
                        // 1 steps may have changed it.
                        lui64Exp = GetEncoderResolution(Utilities.eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3);
                        liRotaryAppScale = 360;

                        description = ASM7Strings.GearboxInputSIL3;
                        ciMinValueInInts = 1;
                        ciMaxValueInInts = 65536;
                        if (lui64Exp == 17) // German incremental encoders
                        {
                            ciMaxValueInInts = 8192;
                        }
                        else if (lui64Exp == 20) // Japanese Encoder Type2
                        {
                            ciMaxValueInInts = 1024;
                        }
                        else if (lui64Exp == 14) // Heidenhain encoders
                        {
                            ciMaxValueInInts = 65536;
                        }
                        // Validated against the exponent-dependent limit chosen above.
                        gelungen = GlobalMembers.checkEingabe(textBoxGBSIL3input, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                        if (gelungen == false)
                        {
                            return false;
                        }
                        description = ASM7Strings.GearboxOutputSIL3;
                        ciMinValueInInts = 1;
                        ciMaxValueInInts = 65536;
                        if (lbVelUnitDegPerSec)
                        {
                            ciMaxValueInInts = 298;
                        }
                        else if (lbVelUnitRpm)
                        {
                            ciMaxValueInInts = 1789;
                        }
                        // The output uses the same unit-dependent limits as the motor-side output.
                        gelungen = GlobalMembers.checkEingabe(textBoxGBSIL3output, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                        if (gelungen == false)
                        {
                            return false;
                        }
                        uiGbSIL3Input = Convert.ToUInt32(textBoxGBSIL3input.Text.Trim());
                        uiGbSIL3Output = Convert.ToUInt32(textBoxGBSIL3output.Text.Trim());
                        ratioGB2 = (double)uiGbSIL3Input / (double)uiGbSIL3Output;
                        // The ratio cap depends on the same exponent: 360 for 20, 8*360 = 2880 for
                        // 17 and 4*16*360 = 23040 for 14; other exponents get no cap here.
                        if (lui64Exp == 20 && ratioGB2 > 360.0) // encoder type 2
                        {
                            MessageBox.Show(ASM7Strings.TheGearboxRatioBetweenLoadAndNexternalEnco, ASM7Strings.Error, buttonOK, iconError);
                            textBoxGBSIL3input.Focus();
                            textBoxGBSIL3input.SelectAll();
                            return false;
                        }
                        if (lui64Exp == 17 && ratioGB2 > 8 * 360.0) // encoder type 1
                        {
                            MessageBox.Show(ASM7Strings.TheGearboxRatioBetweenLoadAndNexternalEnco1, ASM7Strings.Error, buttonOK, iconError);
                            textBoxGBSIL3input.Focus();
                            textBoxGBSIL3input.SelectAll();
                            return false;
                        }
                        if (lui64Exp == 14 && ratioGB2 > 4 * 16 * 360.0) // encoder type HEIDENHAIN EnDat 2.2
                        {
                            MessageBox.Show(ASM7Strings.TheGearboxRatioBetweenLoadAndNexternalEnco2, ASM7Strings.Error, buttonOK, iconError);
                            textBoxGBSIL3input.Focus();
                            textBoxGBSIL3input.SelectAll();
                            return false;
                        }
                        // Example with exponent 17 and input 4: 131072*4 = 524288.
                        liNumeratorPositionEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL3Input);
                        if (liNumeratorPositionEncoder2 < 1 || liNumeratorPositionEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorPositionEncoder2NisOu1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }

                        // Example: output 5 with scale 360 gives 1800, so the position ratio is
                        // about 291.
                        liDenominatorPositionEncoder2 = liRotaryAppScale * uiGbSIL3Output;
                        if (liDenominatorPositionEncoder2 < 1 || liDenominatorPositionEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorPositionEncoder2Nis1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio2 = (double)liNumeratorPositionEncoder2 / (double)liDenominatorPositionEncoder2;
                        if (ratio2 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio2 > Math.Pow(2.0, 20.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P5;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // Encoder 2 formulas go to the 0076/0078, 007E/0080 and 0086/0088 entries,
                        // parallel to encoder 1.
                        Parameters.Pc0076[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL3Input);
                        Parameters.Pc0078[2] = Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL3Output);

                        liNumeratorVelocityEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL3Input);
                        if (liNumeratorVelocityEncoder2 < 1 || liNumeratorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorVelocityEncoder2NisOu2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (lbVelUnitDegPerSec)
                        {
                            liRotaryAppScale = 360;
                        }
                        else if (lbVelUnitRpm)
                        {
                            liRotaryAppScale = 60;
                        }
                        // The denominator uses 360 or 60 per velocity unit, as for encoder 1.
                        liDenominatorVelocityEncoder2 = liRotaryAppScale * uiGbSIL3Output;
                        if (liDenominatorVelocityEncoder2 < 1 || liDenominatorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorVelocityEncoder2Nis2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // ratio2 plays the same shared role for encoder 2 that ratio1 plays for
                        // encoder 1.
                        ratio2 = (double)liNumeratorVelocityEncoder2 / (double)liDenominatorVelocityEncoder2;
                        if (ratio2 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio2 > Math.Pow(2.0, 23.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V5;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }

                        Parameters.Pc007E[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL3Input);
                        Parameters.Pc0080[2] = Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL3Output);

                        liNumeratorAccelerationEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * (double)uiGbSIL3Input);
                        if (liNumeratorAccelerationEncoder2 < 1 || liNumeratorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorAccelerationEncoder2N1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (lbVelUnitDegPerSec)
                        {
                            liRotaryAppScale = 360;
                        }
                        else if (lbVelUnitRpm)
                        {
                            liRotaryAppScale = 60;
                        }
                        // Same 10000 factor as encoder 1, with long arithmetic cast back to uint
                        // before the range test.
                        liDenominatorAccelerationEncoder2 = (uint)(10000 * liRotaryAppScale * (long)uiGbSIL3Output);
                        if (liDenominatorAccelerationEncoder2 < 1 || liDenominatorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorAccelerationEncoder3;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio2 = (double)liNumeratorAccelerationEncoder2 / (double)liDenominatorAccelerationEncoder2;
                        if (ratio2 < 0.0001)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio2 > Math.Pow(2.0, 18.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A5;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc0086[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL3Input);
                        Parameters.Pc0088[2] = "10000*" + Convert.ToString(liRotaryAppScale) + "*" + Convert.ToString(uiGbSIL3Output);
                    }
                }
                else if (radioButtonLinearApp.Checked)//	linear application
                {
                    // -------------------------------------------------------------------------

                    if (radioButtonRotaryMotor.Checked)
                    {
                        //
                        //		Linear Application with rotary  motor
                        //		==========================================
                        //

                        description = ASM7Strings.GearboxInputSIL2;
                        // Linear application with a rotary motor: both gearbox fields are limited
                        // to 1..1024 regardless of the velocity unit.
                        ciMinValueInInts = 1;
                        ciMaxValueInInts = 1024;
                        gelungen = GlobalMembers.checkEingabe(textBoxGBSIL2input, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                        if (gelungen == false)
                        {
                            return false;
                        }
                        description = ASM7Strings.GearboxOutputSIL2;
                        ciMinValueInInts = 1;
                        ciMaxValueInInts = 1024;
                        gelungen = GlobalMembers.checkEingabe(textBoxGBSIL2output, description, (long)ciMinValueInInts, (long)ciMaxValueInInts);
                        if (gelungen == false)
                        {
                            return false;
                        }
                        // An empty feed is rejected first, because the range check that follows
                        // depends on the unit.
                        if (textBoxLinearFeed.Text.Length == 0)
                        {
                            message = ASM7Strings.TheLinearFeedInputIsInvalid;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            textBoxLinearFeed.Focus();
                            textBoxLinearFeed.SelectAll();
                            return false;
                        }
                        if (string.Equals(lsLinearAppScale, "mm"))
                        {
                            description = ASM7Strings.LinearFeed;
                            minSingle = 1;
                            maxSingle = 1000;
                            // Feed range depends on the unit string: 1..1000 for "mm" and
                            // 1..1000000 for "micron"; any other unit skips the range check.
                            gelungen = GlobalMembers.checkEingabe(textBoxLinearFeed, description, "mm", minSingle, maxSingle);
                            if (gelungen == false)
                            {
                                return false;
                            }
                        }
                        else if (string.Equals(lsLinearAppScale, "micron"))
                        {
                            description = ASM7Strings.LinearFeed;
                            minSingle = 1;
                            maxSingle = 1000000;
                            gelungen = GlobalMembers.checkEingabe(textBoxLinearFeed, description, "um", minSingle, maxSingle);
                            if (gelungen == false)
                            {
                                return false;
                            }
                        }
                        uiGbSIL2Input = Convert.ToUInt32(textBoxGBSIL2input.Text.Trim());
                        uiGbSIL2Output = Convert.ToUInt32(textBoxGBSIL2output.Text.Trim());
                        // Convert.ToSingle parses with the current culture, so the decimal
                        // separator follows the system setting.
                        linearFeed = Convert.ToSingle(textBoxLinearFeed.Text.Trim());
                        // The gearbox ratio may not exceed the feed value. Example: input 5 and
                        // output 1 give 5, which fails for any feed below 5.
                        ratioGB1 = uiGbSIL2Input / (double)uiGbSIL2Output;
                        if (string.Equals(lsLinearAppScale, "mm") && ratioGB1 > (double)linearFeed)
                        {
                            message = ASM7Strings.TheGearboxRatioBetweenMotorAndLoadNcannotE;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            textBoxGBSIL2input.Focus();
                            textBoxGBSIL2input.SelectAll();
                            return false;
                        }
                        if (string.Equals(lsLinearAppScale, "micron") && ratioGB1 > (double)linearFeed)
                        {
                            message = ASM7Strings.TheGearboxRatioBetweenMotorAndLoadExceed;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            textBoxGBSIL2input.Focus();
                            textBoxGBSIL2input.SelectAll();
                            return false;
                        }

                        // Same 2^20 motor numerator as in the rotary case.
                        lui64Exp = 20;
                        liNumeratorPositionEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * uiGbSIL2Input);
                        if (liNumeratorPositionEncoder1 < 1 || liNumeratorPositionEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorPositionEncoder1NisOu;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // Convert.ToUInt32 rounds the feed to the nearest integer, with ties to
                        // even. Example: feed 10.4 and output 2 give 10*2 = 20. A feed below 0.5
                        // rounds to 0 and fails the range test.
                        liDenominatorPositionEncoder1 = Convert.ToUInt32(linearFeed) * uiGbSIL2Output;
                        if (liDenominatorPositionEncoder1 < 1 || liDenominatorPositionEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorPositionEncoder1Nis;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorPositionEncoder1 / (double)liDenominatorPositionEncoder1;
                        if (ratio1 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P3;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 20.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc0072[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                        Parameters.Pc0074[2] = Convert.ToString(linearFeed) + "*" + Convert.ToString(uiGbSIL2Output);

                        liNumeratorVelocityEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * uiGbSIL2Input);
                        if (liNumeratorVelocityEncoder1 < 1 || liNumeratorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorVelocityEncoder1NisOu;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // The entered feed divided by the setup feed is rounded to an integer and
                        // then multiplied by the output. Example: feed 10, setup feed 1 and output
                        // 2 give 20; a quotient below 0.5 gives 0 and fails the range test.
                        liDenominatorVelocityEncoder1 = Convert.ToUInt32(linearFeed / lfLinearFeed) * uiGbSIL2Output;

                        if (liDenominatorVelocityEncoder1 < 1 || liDenominatorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorVelocityEncoder1Nis;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorVelocityEncoder1 / (double)liDenominatorVelocityEncoder1;
                        if (ratio1 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 23.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V3;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc007A[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                        // The formula text keeps the unrounded feed values, so it can differ from
                        // the rounded number stored later.
                        Parameters.Pc007C[2] = Convert.ToString(linearFeed) + "/" + Convert.ToString(lfLinearFeed) + "*" + Convert.ToString(uiGbSIL2Output);

                        liNumeratorAccelerationEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * uiGbSIL2Input);
                        if (liNumeratorAccelerationEncoder1 < 1 || liNumeratorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorAccelerationEncoder1N;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // 10000 times the rounded quotient times the output, computed in uint.
                        // Example: 10000*10*2 = 200000, and numerator 2^20*5 = 5242880 gives a
                        // ratio of about 26.2.
                        liDenominatorAccelerationEncoder1 = 10000 * Convert.ToUInt32(linearFeed / lfLinearFeed) * uiGbSIL2Output;
                        if (liDenominatorAccelerationEncoder1 < 1 || liDenominatorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorAccelerationEncoder;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorAccelerationEncoder1 / (double)liDenominatorAccelerationEncoder1;
                        if (ratio1 < 0.0001)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 18.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A3;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc0082[2] = "2^" + Convert.ToString(lui64Exp) + "*" + Convert.ToString(uiGbSIL2Input);
                        // The parentheses in the text show that the quotient is rounded before the
                        // multiplication.
                        Parameters.Pc0084[2] = "10000*(" + Convert.ToString(linearFeed) + "/" + Convert.ToString(lfLinearFeed) + ")*" + Convert.ToString(uiGbSIL2Output);


                        // Carriage encoder settings for Option Card (incl. Fullclosed Mode)
                        if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                        {
                            // Linear external encoder: the numerator is 2^exp with no gearbox
                            // factor, and the denominator is the SIL3 scale pitch times 0.01,
                            // rounded.
                            lui64Exp = GetEncoderResolution(Utilities.eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3);
                            liNumeratorPositionEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp));
                            if (liNumeratorPositionEncoder2 < 1 || liNumeratorPositionEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorPositionEncoder2NisOu;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            // Example: pitch text "400" gives 4. Any pitch below 50 rounds to 0
                            // and fails the range test.
                            liDenominatorPositionEncoder2 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01);
                            if (liDenominatorPositionEncoder2 < 1 || liDenominatorPositionEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorPositionEncoder2Nis;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorPositionEncoder2 / (double)liDenominatorPositionEncoder2;
                            if (ratio2 < 1.0)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 20.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P3;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc0076[2] = "2^" + Convert.ToString(lui64Exp);
                            Parameters.Pc0078[2] = textBoxScalePitchSIL3.Text + "*0.01";

                            // Velocity and acceleration multiply 2^exp by 1000, while their
                            // denominators reuse the rounded pitch*0.01 value.
                            liNumeratorVelocityEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                            if (liNumeratorVelocityEncoder2 < 1 || liNumeratorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorVelocityEncoder2NisOu;
                                MessageBox.Show(ASM7Strings.TheParameterNumeratorVelocityEncoder2NisOu1, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            liDenominatorVelocityEncoder2 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01);
                            if (liDenominatorVelocityEncoder2 < 1 || liDenominatorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorVelocityEncoder2Nis;
                                MessageBox.Show(ASM7Strings.TheParameterDenominatorVelocityEncoder2Nis1, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorVelocityEncoder2 / (double)liDenominatorVelocityEncoder2;
                            if (ratio2 < 1.0)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 23.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V3;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc007E[2] = "2^" + Convert.ToString(lui64Exp);
                            Parameters.Pc0080[2] = textBoxScalePitchSIL3.Text + "*0.01";

                            liNumeratorAccelerationEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                            if (liNumeratorAccelerationEncoder2 < 1 || liNumeratorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorAccelerationEncoder2N;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            // Example: pitch 400 gives 10000*4 = 40000.
                            liDenominatorAccelerationEncoder2 = (uint)(10000 * Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01));
                            if (liDenominatorAccelerationEncoder2 < 1 || liDenominatorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorAccelerationEncoder1;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorAccelerationEncoder2 / (double)liDenominatorAccelerationEncoder2;
                            if (ratio2 < 0.0001)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 18.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A3;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc0086[2] = "2^" + Convert.ToString(lui64Exp);
                            // The formula text repeats the pitch as typed, untrimmed.
                            Parameters.Pc0088[2] = "10000*" + textBoxScalePitchSIL3.Text + "*0.01";
                        }
                    }
                    else if (radioButtonLinearMotor.Checked)
                    {
                        //
                        //		Linear Application with linear motor
                        //		==========================================
                        //

                        // motor encoder resolution (MEXE Output in um)
                        lui64Exp = GetEncoderValue(0, "060", lEncoderGroup, lsEncoderTypeSIL2);
                        // Linear motor: the exponent is whatever GetEncoderValue returns for code
                        // "060" and the motor encoder type, and the numerator is 2^exp alone.
                        liNumeratorPositionEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp));
                        if (liNumeratorPositionEncoder1 < 1 || liNumeratorPositionEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorPositionEncoder1NisOu1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // Divides the SIL2 scale pitch by liLinearAppScale from the setup and
                        // rounds the result; the error text is chosen by the unit string, with
                        // "mm" handled separately and any other unit shown as um.
                        liDenominatorPositionEncoder1 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL2.Text) / liLinearAppScale);
                        if (liDenominatorPositionEncoder1 < 1 || liDenominatorPositionEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            if (string.Equals(lsLinearAppScale, "mm"))
                            {
                                message = ASM7Strings.TheParameterDenominatorPositionEncoder1mm;
                            }
                            else
                            {
                                message = ASM7Strings.TheParameterDenominatorPositionEncoder1um;
                            }
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorPositionEncoder1 / (double)liDenominatorPositionEncoder1;
                        if (ratio1 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 20.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P5;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc0072[2] = "2^" + Convert.ToString(lui64Exp);
                        Parameters.Pc0074[2] = textBoxScalePitchSIL2.Text + "/" + Convert.ToString(liLinearAppScale);

                        liNumeratorVelocityEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                        if (liNumeratorVelocityEncoder1 < 1 || liNumeratorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorVelocityEncoder1NisOu1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // Velocity and acceleration use pitch*0.01 instead, with the numerator
                        // scaled by 1000, as in the option-card branch.
                        liDenominatorVelocityEncoder1 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL2.Text) * 0.01);
                        if (liDenominatorVelocityEncoder1 < 1 || liDenominatorVelocityEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorVelocityEncoder1Nis1;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorVelocityEncoder1 / (double)liDenominatorVelocityEncoder1;
                        if (ratio1 < 1.0)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 23.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V5;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc007A[2] = "2^" + Convert.ToString(lui64Exp);
                        Parameters.Pc007C[2] = textBoxScalePitchSIL2.Text + "*0.01";

                        liNumeratorAccelerationEncoder1 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                        if (liNumeratorAccelerationEncoder1 < 1 || liNumeratorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterNumeratorAccelerationEncoder1N2;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        // 10000 times the rounded pitch*0.01, computed in uint. Example: pitch
                        // 2000 gives 10000*20 = 200000.
                        liDenominatorAccelerationEncoder1 = 10000 * Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL2.Text) * 0.01);
                        if (liDenominatorAccelerationEncoder1 < 1 || liDenominatorAccelerationEncoder1 > Math.Pow(2.0, 30.0))
                        {
                            message = ASM7Strings.TheParameterDenominatorAccelerationEncoder4;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        ratio1 = (double)liNumeratorAccelerationEncoder1 / (double)liDenominatorAccelerationEncoder1;
                        if (ratio1 < 0.0001)
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A6;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        if (ratio1 > Math.Pow(2.0, 18.0))
                        {
                            message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A7;
                            MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                            return false;
                        }
                        Parameters.Pc0082[2] = "2^" + Convert.ToString(lui64Exp);
                        Parameters.Pc0084[2] = "10000*" + textBoxScalePitchSIL2.Text + "*0.01";

                        // Carriage encoder settings for Option Card (incl. Fullclosed Mode)
                        if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                        {
                            // Same option-card scaling as in the linear rotary-motor case, using
                            // the linear external encoder type.
                            lui64Exp = GetEncoderResolution(Utilities.eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3);
                            liNumeratorPositionEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp));
                            if (liNumeratorPositionEncoder2 < 1 || liNumeratorPositionEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorPositionEncoder2NisOu2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            liDenominatorPositionEncoder2 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01);
                            if (liDenominatorPositionEncoder2 < 1 || liDenominatorPositionEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorPositionEncoder2Nis2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorPositionEncoder2 / (double)liDenominatorPositionEncoder2;
                            if (ratio2 < 1.0)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P6;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 20.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P7;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc0076[2] = "2^" + Convert.ToString(lui64Exp);
                            Parameters.Pc0078[2] = textBoxScalePitchSIL3.Text + "*0.01";

                            liNumeratorVelocityEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                            if (liNumeratorVelocityEncoder2 < 1 || liNumeratorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorVelocityEncoder2NisOu3;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            liDenominatorVelocityEncoder2 = Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01);
                            if (liDenominatorVelocityEncoder2 < 1 || liDenominatorVelocityEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorVelocityEncoder2Nis3;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorVelocityEncoder2 / (double)liDenominatorVelocityEncoder2;
                            if (ratio2 < 1.0)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V6;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 23.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V7;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc007E[2] = "2^" + Convert.ToString(lui64Exp);
                            Parameters.Pc0080[2] = textBoxScalePitchSIL3.Text + "*0.01";

                            liNumeratorAccelerationEncoder2 = Convert.ToUInt32(Math.Pow(2.0, lui64Exp) * 1000);
                            if (liNumeratorAccelerationEncoder2 < 1 || liNumeratorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterNumeratorAccelerationEncoder2N2;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            liDenominatorAccelerationEncoder2 = (uint)(10000 * Convert.ToUInt32(Convert.ToDouble(textBoxScalePitchSIL3.Text) * 0.01));
                            if (liDenominatorAccelerationEncoder2 < 1 || liDenominatorAccelerationEncoder2 > Math.Pow(2.0, 30.0))
                            {
                                message = ASM7Strings.TheParameterDenominatorAccelerationEncoder5;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            ratio2 = (double)liNumeratorAccelerationEncoder2 / (double)liDenominatorAccelerationEncoder2;
                            if (ratio2 < 0.0001)
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A6;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            if (ratio2 > Math.Pow(2.0, 18.0))
                            {
                                message = ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A7;
                                MessageBox.Show(message, ASM7Strings.Error, buttonOK, iconError);
                                return false;
                            }
                            Parameters.Pc0086[2] = "2^" + Convert.ToString(lui64Exp);
                            Parameters.Pc0088[2] = "10000*" + textBoxScalePitchSIL3.Text + "*0.01";
                        }
                    }
                }
            }
            else
            {
                // ASD path: no ratio is computed, and the local ratios stay zero. They are not
                // written later because the GFX test is repeated near the end.
                CLogger.logMessageExt(eErrorType.Logic, ASM7Strings.UserUnitParametersAreAssignedFromTheAdvanc);
            }

            // encoder plausibility
            parameterTyp = ASM7Strings.EncoderDeviation;
            // Checked on both paths: the encoder deviation accepts 0..4294967295 increments, the
            // full UInt32 range.
            units = ASM7Strings.Increments;
            ciMinValueInLong = 0;
            ciMaxValueInLong = 4294967295;
            gelungen = GlobalMembers.checkEingabe(textBoxEncDev, parameterTyp, units, ciMinValueInLong, ciMaxValueInLong);
            if (gelungen == false)
            {
                return false;
            }

            parameterTyp = ASM7Strings.EncoderDeviationWindow;
            units = "ms";
            ciMinValueInInts = 0;
            // The window in ms is limited to 0..65535, the UInt16 range.
            ciMaxValueInInts = 65535;
            gelungen = GlobalMembers.checkEingabe(textBoxEncDevWindow, parameterTyp, units, ciMinValueInInts, ciMaxValueInInts);
            if (gelungen == false)
            {
                return false;
            }

            // F010 Application Type
            if (radioButtonRotaryApp.Checked)
            {
                // Index 2 of Pc0050 holds the application type as text, or an empty string when
                // neither application button is checked.
                Parameters.Pc0050[2] = "rotaryApp";
            }
            else if (radioButtonLinearApp.Checked)
            {
                Parameters.Pc0050[2] = "linearApp";
            }
            else
            {
                Parameters.Pc0050[2] = "";
            }

            // Only 0x10 is set locally; GetEncoderValue receives these bits for code "050", and
            // its return value replaces usTemp.
            UInt16 usTemp = 0;

            // F010 Motor DIR
            if (radioButtonMotorDirRev.Checked)
            {
                usTemp |= 0x10;
            }

            usTemp = (UInt16)GetEncoderValue(usTemp, "050", lEncoderGroup, lsEncoderTypeSIL2);    

            // byte4.0-3: Motor type - set automatic in SetMotorType()
            // byte4.4: Motor DIR
            // byte4.5-7: reserved
            Parameters.Pc0050[1] = usTemp.ToString();
            // Code "051" comes entirely from the encoder lookup.
            Parameters.Pc0051[1] = GetEncoderValue(0, "051", lEncoderGroup, lsEncoderTypeSIL2).ToString();

            // F05A Additional Option Code
            UInt16 usValue1 = 0;
            // usValue1 collects option bits for Pc005A. usValue2 is 0x0100 only when an
            // option-card mode is selected, and it is merged into Pc0F37 below.
            UInt16 usValue2 = 0;

            if (radioButtonSIL3andFC.Checked)
            {
                usValue1 |= 0x0001;
                usValue2 = 0x0100;
            }
            else if (radioButtonSIL3Only.Checked)
            {
                usValue1 |= 0x0002;
                usValue2 = 0x0100;
            }

            // SIL3 External Encoder Direction (depends from INV Unit)
            if (radioButtonEncDirRevSIL3.Checked)
            {
                // Set independently of the option mode, so it is written even when no option card
                // is chosen.
                usValue1 |= 0x0010;
            }

            // byte4.0-1: 0=none, 1=SIL3&FC, 2=SIL3only
            // byte4.4: Encoder DIR (depends from INV Unit)
            Parameters.Pc005A[1] = usValue1.ToString();

            // Read-modify-write: the stored text must parse as UInt16. The 0xF0FF mask clears bits
            // 8..11, then bit 8 is set or left clear. Example: 0x0A35 becomes 0x0035, then 0x0135
            // with an option card.
            UInt16 usValue3 = Convert.ToUInt16(Parameters.Pc0F37[1]); // MEXE Option F No. 24 (2416-2417)
            usValue3 &= 0xF0FF;
            usValue3 |= usValue2;

            Parameters.Pc0F37[1] = usValue3.ToString();

            // F05B Additional Option Code
            if (comboBoxEncoderTypeSIL3.SelectedIndex >= 0 && comboBoxEncoderTypeSIL3.SelectedItem != null)
            {
                // The type string is stored only when the combo has a selection. Otherwise code
                // 05C is reset to "0" and the stored type is cleared. With neither application
                // button checked, 05C is left as it was.
                Parameters.Pc005A[2] = lsEncoderTypeSIL3; // THE CODE IS NEED !!!!! FOR FUNCTION "GetEncoderResolution()"
                // F05C Encoder Resolution Setting
                if (radioButtonRotaryApp.Checked)
                {
                    Parameters.Pc005C[1] = GetEncoderValue(0, "05C", eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3).ToString();
                }
                else if (radioButtonLinearApp.Checked)
                {
                    Parameters.Pc005C[1] = GetEncoderValue(0, "05C", eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3).ToString();
                }
            }
            else
            {
                Parameters.Pc005C[1] = "0";
                Parameters.Pc005A[2] = "";
            }
            // F060 Encoder
            Parameters.Pc0060[1] = GetEncoderValue(0, "060", lEncoderGroup, lsEncoderTypeSIL2).ToString();
            Parameters.Pc0060[2] = lsEncoderTypeSIL2; // THE CODE IS NEED !!!!! FOR FUNCTION "GetEncoderResolution()"

            // F062 Motor Max Speed
            string usTemp2 = "";
            // EncodeMotorMaxSpeed fills the string through ref. A false result stops the commit
            // here, after the entries above have already been updated.
            if (EncodeMotorMaxSpeed(ref usTemp2))
            {
                Parameters.Pc0062[1] = usTemp2;
            }
            else
            {
                return false;
            }

            // F063 Motor Multiplier
            // F065 Linear Scale Pitch
            if (radioButtonLinearMotor.Checked)
            {
                // Linear motor: the scale pitch is split into a mantissa and a power-of-ten count
                // that starts at 7. Example: pitch "2000" loses three zeros, so 2 goes to Pc0063
                // and 10 is passed to code "065".
                UInt16 usPitchExp = 7;
                // The UInt32 cast drops any fraction; for example, 12.5 becomes 12 before the
                // zeros are stripped.
                UInt32 lMultStrgValue = (UInt32)Convert.ToDouble(textBoxScalePitchSIL2.Text.Trim());

                while ((lMultStrgValue % 10) == 0)
                {
                    lMultStrgValue = lMultStrgValue / 10;
                    usPitchExp++;
                };

                Parameters.Pc0063[1] = Convert.ToString(lMultStrgValue);

                // update Setup F065 for simulation 
                usTemp = (UInt16)GetEncoderValue(usPitchExp, "065", lEncoderGroup, lsEncoderTypeSIL2);
                Parameters.Pc0065[1] = Convert.ToString(usTemp);
            }
            else
            {
                // Other motors take both values directly from the encoder lookup.
                Parameters.Pc0063[1] = GetEncoderValue(0, "063", lEncoderGroup, lsEncoderTypeSIL2).ToString();
                Parameters.Pc0065[1] = GetEncoderValue(0, "065", lEncoderGroup, lsEncoderTypeSIL2).ToString();
            }
            // F066 Motor Rotations
            Parameters.Pc0066[1] = GetEncoderValue(0, "066", lEncoderGroup, lsEncoderTypeSIL2).ToString();

            // F068 Motor Encoder Options
            if (radioButtonRotaryMotor.Checked)
            {
                // Usage bits 0x1000, 0x2000 or none are passed to code "068", and the lookup
                // result replaces them.
                usTemp = 0;
                    if (rbMotorEncUsageIncr.Checked)
                    {
                        usTemp |= 0x1000; // Incrental
                    }
                    else if (rbMotorEncUsageAbsSingleTurn.Checked)
                    {
                        usTemp |= 0x2000; // Absolute single turn
                    }
                    else if (rbMotorEncUsageAbsMultiTurn.Checked)
                    {
                        usTemp |= 0x0000; // Absolute number of turn (MULTITURN)
                    }

                    usTemp = (UInt16)GetEncoderValue(usTemp, "068", lEncoderGroup, lsEncoderTypeSIL2);
                Parameters.Pc0068[1] = Convert.ToString(usTemp);
            }
            else if (radioButtonLinearMotor.Checked)
            {
                // A linear motor starts the "068" lookup from 0. With neither motor button
                // checked, Pc0068 is left untouched.
                usTemp = (UInt16)GetEncoderValue(0, "068", lEncoderGroup, lsEncoderTypeSIL2);
                Parameters.Pc0068[1] = Convert.ToString(usTemp);
            }
            // F069 Modulo Range Settings
            usTemp = 0; // 0 = Off / fixed value

            // Modulo code "069" starts from 0 and takes whatever the lookup returns.
            usTemp = (UInt16)GetEncoderValue(usTemp, "069", lEncoderGroup, lsEncoderTypeSIL2);
            Parameters.Pc0069[1] = usTemp.ToString();

            // F06A & F06A in case of Multiturn/Singleturn
            if (radioButtonRotaryMotor.Checked)
            {
                if (rbMotorEncUsageAbsMultiTurn.Checked) // Absolute number of turn (MULTITURN)
                {
                    //		Multiturn limit.
                    //		===========================
                    parameterTyp = ASM7Strings.Sigma7AbsoluteMultiturn;
                    units = ASM7Strings.Revolutions;
                    ciMinValueInLong = 0;
                    ciMaxValueInLong = 65535;
                    // Multiturn use needs a limit of 0..65535 revolutions; the text is then stored
                    // as entered, not as a parsed number.
                    gelungen = GlobalMembers.checkEingabe(textBoxMultiturnLimit, parameterTyp, units, ciMinValueInLong, ciMaxValueInLong);
                    if (gelungen == false)
                    {
                        return false;
                    }

                    Parameters.Pc006A[1] = textBoxMultiturnLimit.Text;
                }
                else // 0: 16-bit unsigned ABS single turn
                {
                    // Single-turn and incremental usage both store "0".
                    Parameters.Pc006A[1] = "0";
                }
            }
            else if (radioButtonLinearMotor.Checked)
            {
                usTemp = 0;
                // A linear motor takes the "06A" value from the lookup instead of from the text
                // box.
                usTemp = (UInt16)GetEncoderValue(usTemp, "06A", lEncoderGroup, lsEncoderTypeSIL2);
                Parameters.Pc006A[1] = usTemp.ToString();
            }

            // F06B Option Encoder Multiturn Limit
            if (radioButtonNone.Checked)
            {
                // With no option card, 06B and 06C are "0"; with one, they come from the
                // external-encoder lookup for the application type.
                Parameters.Pc006B[1] = 0.ToString();
            }
            else if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
            {
                usTemp = 0;
                if (radioButtonRotaryApp.Checked)
                {
                    usTemp = (UInt16)GetEncoderValue(usTemp, "06B", Utilities.eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3);
                    Parameters.Pc006B[1] = Convert.ToString(usTemp);
                }
                else if (radioButtonLinearApp.Checked)
                {
                    usTemp = (UInt16)GetEncoderValue(usTemp, "06B", eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3);
                    Parameters.Pc006B[1] = Convert.ToString(usTemp);
                }
            }

            // F06C Option Encoder Position Deviation Multiturn Limit Setting
            if (radioButtonNone.Checked)
            {
                Parameters.Pc006C[1] = 0.ToString();
            }
            else if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
            {
                usTemp = 0;
                if (radioButtonRotaryApp.Checked)
                {
                    usTemp = (UInt16)GetEncoderValue(usTemp, "06C", Utilities.eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3);
                    Parameters.Pc006C[1] = Convert.ToString(usTemp);
                }
                else if (radioButtonLinearApp.Checked)
                {
                    usTemp = (UInt16)GetEncoderValue(usTemp, "06C", eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3);
                    Parameters.Pc006C[1] = Convert.ToString(usTemp);
                }
            }

            // F06D Option Multiplier
            // F06F Option Scale Pitch
            Parameters.Pc006D[1] = "0";
            Parameters.Pc006F[1] = "0";
            // The "0" defaults above stay unless an option card is selected. Rotary uses the
            // lookup, and linear derives the mantissa and exponent from the SIL3 pitch, as the
            // F063/F065 block does.
            if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
            {
                if (radioButtonRotaryApp.Checked)
                {
                    Parameters.Pc006D[1] = GetEncoderValue(0, "06D", eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3).ToString();
                    Parameters.Pc006F[1] = GetEncoderValue(0, "06F", eEncoderGroup.eRotaryExternal, lsEncoderTypeSIL3).ToString();
                }
                else if (radioButtonLinearApp.Checked)
                {
                    // Example: pitch 400 strips two zeros, giving mantissa 4 and exponent 9.
                    UInt16 usPitchExp = 7;
                    UInt32 lMultStrgValue = (UInt32)Convert.ToDouble(textBoxScalePitchSIL3.Text.Trim());

                    while ((lMultStrgValue % 10) == 0)
                    {
                        lMultStrgValue = lMultStrgValue / 10;
                        usPitchExp++;
                    }

                    Parameters.Pc006D[1] = Convert.ToString(lMultStrgValue);

                    // update Setup F06F for simulation 
                    usTemp = (UInt16)GetEncoderValue(usPitchExp, "06F", eEncoderGroup.eLinearExternal, lsEncoderTypeSIL3);
                    Parameters.Pc006F[1] = Convert.ToString(usTemp);
                }
            }

            // Second GFX test: the computed numbers are written only here, after all the checks
            // above have passed, so an earlier failure leaves index 1 of these ratio entries
            // unchanged.
            if (newASD.wasASDApplySuccessful() == false) //	GFX
            {
                Parameters.Pc008A[2] = "GFX";
                Parameters.Pc0072[1] = Convert.ToString(liNumeratorPositionEncoder1);
                Parameters.Pc0074[1] = Convert.ToString(liDenominatorPositionEncoder1);
                Parameters.Pc007A[1] = Convert.ToString(liNumeratorVelocityEncoder1);
                Parameters.Pc007C[1] = Convert.ToString(liDenominatorVelocityEncoder1);
                Parameters.Pc0082[1] = Convert.ToString(liNumeratorAccelerationEncoder1);
                Parameters.Pc0084[1] = Convert.ToString(liDenominatorAccelerationEncoder1);

                // Application Character settings
                assignCharacters(lsLinearAppScale);
                Parameters.Pc008A[1] = stringArray[0];
                Parameters.Pc008B[1] = stringArray[1];
                Parameters.Pc008C[1] = stringArray[2];
                Parameters.Pc008D[1] = stringArray[3];

                // Motor max speed
                assignCharacters(lsVelBacklash);
                Parameters.Pc008E[1] = stringArray[0];
                Parameters.Pc008F[1] = stringArray[1];
                Parameters.Pc0090[1] = stringArray[2];
                Parameters.Pc0091[1] = stringArray[3];

                // Acceleration Characters
                assignCharacters(accUnit);
                Parameters.Pc0092[1] = stringArray[0];
                Parameters.Pc0093[1] = stringArray[1];
                Parameters.Pc0094[1] = stringArray[2];
                Parameters.Pc0095[1] = stringArray[3];

                // Carriage encoder settings for Option Card (incl. Fullclosed Mode)
                if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                {
                    // Encoder 2 numbers are copied only when an option card is selected.
                    Parameters.Pc0076[1] = Convert.ToString(liNumeratorPositionEncoder2);
                    Parameters.Pc0078[1] = Convert.ToString(liDenominatorPositionEncoder2);
                    Parameters.Pc007E[1] = Convert.ToString(liNumeratorVelocityEncoder2);
                    Parameters.Pc0080[1] = Convert.ToString(liDenominatorVelocityEncoder2);
                    Parameters.Pc0086[1] = Convert.ToString(liNumeratorAccelerationEncoder2);
                    Parameters.Pc0088[1] = Convert.ToString(liDenominatorAccelerationEncoder2);
                }
                else // 24-bit or 32-bit feedback scale settings are disable
                {
                    // Without an option card, the encoder 2 ratios are set to 1/1, with 10000 as
                    // the acceleration denominator, the same factor the computed acceleration
                    // denominators carry.
                    Parameters.Pc0076[1] = "1";
                    Parameters.Pc0078[1] = "1";
                    Parameters.Pc007E[1] = "1";
                    Parameters.Pc0080[1] = "1";
                    Parameters.Pc0086[1] = "1";
                    Parameters.Pc0088[1] = "10000";
                }

            }
            else // ASD
            {
                // The ASD path only marks its source; the ratio numbers in index 1 stay as they
                // were.
                Parameters.Pc008A[2] = "ASD";
            }

            // F0811 Homing Parameterdifference (Set Offset Relative/Absolute)
            AllowHomingPositionDifference(true); 

            // Pc0096 is cleared, and the encoder deviation and window texts are stored trimmed.
            Parameters.Pc0096[1] = 0.ToString();
            Parameters.Pc0096[2] = "";

            // F0811 Homing Deviation
            Parameters.Pc0097[1] = textBoxEncDev.Text.Trim();

            // F0811 Homing Timer
            Parameters.Pc0099[1] = textBoxEncDevWindow.Text.Trim();

            // Called only after every Parameters entry above has been written.
            SlotTemplate.ReloadAllSlotData();

            // The only successful return of the method.
            return true;
        }
    }
}
