/*
 * Loads the motor and encoder parameter arrays held in the static Parameters class into this
 * control's radio buttons, combo boxes and text boxes, and validates and encodes the user's
 * entries on the way back. MotorEncoderParam_Load creates the panel bitmaps and then calls
 * MotorEncoderParamLoad, which sets the application type, motor type, encoder selections, speed,
 * scale pitches, encoder usage and gear ratios in that order. The motor maximum speed goes through
 * DecodeMotorMaxSpeed into the text box and straight back through EncodeMotorMaxSpeed, so a stored
 * code that does not re-encode to itself is reported. The check helpers read control state and
 * report errors through the shared message, caption, buttonOK and iconError fields. The static
 * helpers read Parameters directly, and the static flags s_bReloadData, s_bParameterValidated and
 * s_bMotorMaxSpeedSmallestInteger are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using System.Drawing;
using System.Drawing.Drawing2D;

using System.Resources;
using SCTL;

namespace ELTAZA
{
    public partial class MotorEncoderParam : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Derives the position unit, velocity unit, scale factors and encoder group from the
        /// application, motor and external-encoder radio buttons. Each ref argument is written only
        /// on the branches that name it, so the caller's incoming value is kept otherwise. If
        /// neither application radio button is checked, nothing is changed.
        /// </summary>
        private void GetApplicationSetup(ref string posUnit, ref string velUnit,
                     ref ushort rotaryFactor, ref uint linearFactor, ref float lfDivisor,
                     ref Utilities.eEncoderGroup eMotorEncGroup
                     )
        {
            // Rotary application: rotary encoder group, degrees and a rotary factor of 360.
            // velUnit is not touched on this path.
            if (radioButtonRotaryApp.Checked)
            {
                eMotorEncGroup = Utilities.eEncoderGroup.eRotaryMotor;
                posUnit = ELTAZA.Properties.ASM7Strings.Degree;
                rotaryFactor = 360;
            }
            else if (radioButtonLinearApp.Checked)
            {
                // Linear application driven by a rotary motor: lfDivisor is 1 for mm and 1000 for
                // micron, and linearFactor is left alone.
                if (radioButtonRotaryMotor.Checked)
                {
                    eMotorEncGroup = Utilities.eEncoderGroup.eRotaryMotor;
                    velUnit = "mm/s";
                    // accUnit is a field and not a ref parameter, so this value is seen by
                    // whatever later reads the field.
                    accUnit = "mm/s^2";
                    // The unit combo is honoured only when no external encoder is chosen. Index 1
                    // gives mm, index 2 gives micron, and any other index leaves posUnit and
                    // lfDivisor as passed in.
                    if (radioButtonNone.Checked)
                    {
                        if (comboBoxPosUnits.SelectedIndex == 1)
                        {
                            posUnit = "mm";
                            lfDivisor = 1.0F;
                        }
                        else if (comboBoxPosUnits.SelectedIndex == 2)
                        {
                            posUnit = "micron";
                            lfDivisor = 1000.0F;
                        }
                    }
                    else
                    {
                        posUnit = "micron";
                        lfDivisor = 1000.0F;
                    }
                }
                else if (radioButtonLinearMotor.Checked)
                {
                    // Linear motor: linearFactor is set instead of lfDivisor. mm gives 100000 and
                    // micron gives 100, the same 1000 to 1 ratio as lfDivisor uses on the
                    // rotary-motor path.
                    eMotorEncGroup = Utilities.eEncoderGroup.eLinearMotor;
                    velUnit = "mm/s";
                    accUnit = "mm/s^2";
                    if (radioButtonNone.Checked)
                    {
                        if (comboBoxPosUnits.SelectedIndex == 1)
                        {
                            posUnit = "mm";
                            linearFactor = 100000;
                        }
                        else if (comboBoxPosUnits.SelectedIndex == 2)
                        {
                            posUnit = "micron";
                            linearFactor = 100;
                        }
                    }
                    else
                    {
                        posUnit = "micron";
                        linearFactor = 100;
                    }
                }
            }
        }


        /// <summary>
        /// Runs up to three checks in order and stops at the first failure, which shows an error
        /// box and returns false. It requires a motor-encoder usage choice for a rotary motor, then
        /// a motor-encoder type, then an external-encoder type when a SIL3 option is selected. On
        /// success it copies the selected combo texts into the ref strings. strExtEncType is
        /// written only when a SIL3 option is checked.
        /// </summary>
        private bool CheckEncoderSelection(ref string strMotEncType, ref string strExtEncType)
        {
            bool bGelungen = true;

            if (radioButtonRotaryMotor.Checked)
            {
                // For a rotary motor, one of the three usage radio buttons must be checked. Linear
                // motors skip this check.
                if (rbMotorEncUsageIncr.Checked == false && rbMotorEncUsageAbsSingleTurn.Checked == false && rbMotorEncUsageAbsMultiTurn.Checked == false)
                {
                    message = ELTAZA.Properties.ASM7Strings.ASelectionForMotorEncoderUsageWasNotMade;
                    MessageBox.Show(message, caption, buttonOK, iconError);
                    bGelungen = false;
                }
            }

            if (bGelungen)
            {
                // A negative index or a null SelectedItem both count as no selection. The message
                // text depends on whether any motor type has been chosen yet.
                if (comboBoxMotorEncType.SelectedIndex < 0 || comboBoxMotorEncType.SelectedItem == null)
                {
                    if ((!radioButtonRotaryMotor.Checked) && (!radioButtonLinearMotor.Checked))
                    {
                        message = ELTAZA.Properties.ASM7Strings.ASelectionForMotorEncoderWasNotMade;
                    }
                    else
                    {
                        message = ELTAZA.Properties.ASM7Strings.ASelectionForNMotorEncoderFeedbackSerialCo;
                    }
                    caption = ELTAZA.Properties.ASM7Strings.Error;
                    MessageBox.Show(message, caption, buttonOK, iconError);
                    // Focus and select-all put the user back on the offending combo box before
                    // returning false.
                    comboBoxMotorEncType.Focus();
                    comboBoxMotorEncType.SelectAll();
                    bGelungen = false;
                }
                else
                {
                    strMotEncType = comboBoxMotorEncType.SelectedItem.ToString();
                }
            }

            if (bGelungen)
            {
                // The external-encoder combo matters only for the two SIL3 modes. With "none"
                // selected, any selection in it is ignored.
                if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                {
                    if (comboBoxEncoderTypeSIL3.SelectedIndex < 0 || comboBoxEncoderTypeSIL3.SelectedItem == null)
                    {
                        if (radioButtonRotaryApp.Checked)
                        {
                            message = ELTAZA.Properties.ASM7Strings.ASelectionForExternalEncoderWasNotMade;
                        }
                        else if (radioButtonLinearApp.Checked)
                        {
                            message = ELTAZA.Properties.ASM7Strings.ASelectionForNExternalEncoderSerialConvert;
                        }
                        caption = ELTAZA.Properties.ASM7Strings.Error;
                        MessageBox.Show(message, caption, buttonOK, iconError);
                        comboBoxEncoderTypeSIL3.Focus();
                        comboBoxEncoderTypeSIL3.SelectAll();
                        bGelungen = false;
                    }
                    else
                    {
                        strExtEncType = comboBoxEncoderTypeSIL3.SelectedItem.ToString();
                    }
                }
            }

            return bGelungen;
        }



        /// <summary>
        /// Range-checks the scale pitch text boxes through checkEingabe, only for a linear
        /// application. The SIL2 pitch is checked only for a linear motor, and the SIL3 pitch only
        /// when a SIL3 mode is selected and the earlier check passed. Both use a 100 to 1e6 range,
        /// with the upper bound narrowed when the position unit is micron.
        /// </summary>
        private bool CheckLinearScalePitch(string posUnit, string strMotEncType, string strExtEncType)
        {
            bool bGelungen = true;

            if (radioButtonLinearApp.Checked)
            {
                string parameterTyp;
                string units;
                float min, max;

                if (radioButtonLinearMotor.Checked)
                {
                    parameterTyp = ELTAZA.Properties.ASM7Strings.LinearScalePitchSIL2;
                    units = "x 0.01 um";
                    min = 100;
                    max = (float)1e6;
                    // In micron units the upper bound depends on the encoder resolution. 8 gives
                    // 256.50 × 100 = 25650, 12 gives 4096.5 × 100 = 409650, and any other result
                    // keeps 1e6.
                    if (String.Equals(posUnit, "micron"))
                    {
                        int eResolution = GetEncoderResolution(Utilities.eEncoderGroup.eLinearMotor, strMotEncType);
                        if (eResolution == 8)
                        {
                            max = 256.50F * 100;
                        }
                        else if (eResolution == 12)
                        {
                            max = 4096.5F * 100;
                        }
                    }
                    bGelungen = GlobalMembers.checkEingabe(textBoxScalePitchSIL2, parameterTyp, units, min, max);
                }

                if (bGelungen)
                {
                    // This check is reached for a rotary motor in a linear application as well,
                    // since bGelungen starts true when the SIL2 block is skipped.
                    if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                    {
                        parameterTyp = ELTAZA.Properties.ASM7Strings.LinearScalePitchSIL3;
                        units = "x 0.01 um";
                        min = 100;
                        max = (float)1e6;
                        if (String.Equals(posUnit, "micron"))
                        {
                            // The same narrowing as the SIL2 check, but the resolution is looked
                            // up in the external linear encoder group using the external-encoder
                            // type string.
                            int eResolution = GetEncoderResolution(Utilities.eEncoderGroup.eLinearExternal, strExtEncType);
                            if (eResolution == 8)
                            {
                                max = 256.50F * 100;
                            }
                            else if (eResolution == 12)
                            {
                                max = 4096.5F * 100;
                            }
                        }
                        bGelungen = GlobalMembers.checkEingabe(textBoxScalePitchSIL3, parameterTyp, units, min, max);
                    }
                }
            }

            return bGelungen;
        }


        /// <summary>
        /// Validates textBoxMotorMaxSpeed and encodes it into a 16-bit code written to Pc0062 as a
        /// decimal string. Returns false after showing an error box if the value is out of range or
        /// cannot be represented. s_bMotorMaxSpeedSmallestInteger selects one of two encodings, and
        /// DecodeMotorMaxSpeed must use the matching inverse.
        /// </summary>
        private bool EncodeMotorMaxSpeed(ref string Pc0062)
        {
            int minWert;
            int maxWert;
            int dummy;

            int MotMaxIntSpeedRpm;
            ushort MotMaxSpeedRotary;

            int motMaxSpeedMmS;
            uint MotMaxIntSpeedMmS;
            ushort MotMaxSpeedLinear;
            sbyte exponent;

            // Scale-byte format: the high byte is a scale marker and the low byte holds the speed
            // divided by 100, by 10 or by 1. Rotary motors accept 1 to 25500 rpm and linear motors
            // 1 to 10000 mm/s. If neither motor button is checked, both bounds stay 0.
            if (!s_bMotorMaxSpeedSmallestInteger)
            {
                minWert = 0;
                maxWert = 0;
                if (radioButtonRotaryMotor.Checked)
                {
                    units = "rpm!";
                    minWert = 1;
                    maxWert = 25500;
                }
                else if (radioButtonLinearMotor.Checked)
                {
                    units = "mm/s!";
                    minWert = 1;
                    maxWert = 10000;
                }
                parameterTyp = ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed;
                gelungen = GlobalMembers.checkEingabe(textBoxMotorMaxSpeed, parameterTyp, units, minWert, maxWert);
                if (!gelungen)
                {
                    return false;
                }

                dummy = 0;
                MotMaxIntSpeedRpm = Convert.ToInt32(textBoxMotorMaxSpeed.Text.Trim());
                // The rounding rules keep the low byte within 255. Above 2550 the value must be a
                // multiple of 100 (25500 / 100 = 255), and above 255 it must be a multiple of 10
                // (2550 / 10 = 255). For example, 3010 fails here because 3010 mod 100 is 10.
                if (MotMaxIntSpeedRpm > 2550)
                {
                    dummy = 0;
                    Math.DivRem(MotMaxIntSpeedRpm, 100, out dummy);
                    if (dummy != 0)
                    {
                        message = ELTAZA.Properties.ASM7Strings.PleaseRoundTheMotorMaximumSpeedNtoAValueTh;
                        caption = ELTAZA.Properties.ASM7Strings.Error;
                        MessageBox.Show(message, caption, buttonOK, iconError);
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                }
                else if (MotMaxIntSpeedRpm > 255)
                {
                    dummy = 0;
                    Math.DivRem(MotMaxIntSpeedRpm, 10, out dummy);
                    if (dummy != 0)
                    {
                        message = ELTAZA.Properties.ASM7Strings.PleaseRoundTheMotorMaximumSpeedNtoAValueTh1;
                        caption = ELTAZA.Properties.ASM7Strings.Error;
                        MessageBox.Show(message, caption, buttonOK, iconError);
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                }
                else if (MotMaxIntSpeedRpm <= 255)
                {
                    //  Maximum Speed <= 255; no Check required as Exponent is set to -2
                    //  SpeedCommand = "FE" + SpeedNumber
                }
                // The text is parsed a second time as UInt16. Values up to 25500 fit.
                MotMaxSpeedRotary = Convert.ToUInt16(textBoxMotorMaxSpeed.Text.Trim());
                //  Maximum Speed >2550
                if (MotMaxSpeedRotary > 2550)
                {
                    // Marker 00 with the value divided by 100. For example, 3000 gives 30 = 0x1E,
                    // so the hex string "001E" is parsed as base 16 and Pc0062 becomes "30".
                    Pc0062 = Convert.ToString(Convert.ToUInt16("00" + GlobalMembers.dez2Hex16Bit((ushort)(MotMaxSpeedRotary / 100)).Substring(2), 16));
                }
                //  Maximum Speed >255
                else if (MotMaxSpeedRotary > 255)
                {
                    // Marker FF with the value divided by 10. For example, 300 gives 30 = 0x1E, so
                    // "FF1E" = 65310 is stored.
                    Pc0062 = Convert.ToString(Convert.ToUInt16("FF" + GlobalMembers.dez2Hex16Bit((ushort)(MotMaxSpeedRotary / 10)).Substring(2), 16));
                }
                //  Maximum Speed <= 255; no Check required as Exponent is set to -2
                else
                {
                    // Marker FE with the raw value. For example, 200 = 0xC8 gives "FEC8" = 65224.
                    // Only the part of dez2Hex16Bit's string from index 2 on is used, which
                    // DecodeMotorMaxSpeed reads as the low byte.
                    Pc0062 = Convert.ToString(Convert.ToUInt16("FE" + GlobalMembers.dez2Hex16Bit(MotMaxSpeedRotary).Substring(2), 16));
                }
            }
            // Mantissa/exponent format: the low byte holds a mantissa and the high byte holds a
            // signed power-of-ten exponent.
            if (s_bMotorMaxSpeedSmallestInteger)
            {
                if (radioButtonLinearMotor.Checked)
                {
                    parameterTyp = ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed;
                    gelungen = GlobalMembers.checkEingabe(textBoxMotorMaxSpeed, ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed, "mm/s!", 1, 10000);
                    if (!gelungen)
                    {
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                    dummy = 0;
                    // Linear speeds must be multiples of 100 mm/s, because the stored mantissa
                    // counts hundreds.
                    motMaxSpeedMmS = Convert.ToInt32(textBoxMotorMaxSpeed.Text.Trim());
                    Math.DivRem(motMaxSpeedMmS, 100, out dummy);
                    if (dummy != 0)
                    {
                        message = ELTAZA.Properties.ASM7Strings.PleaseRoundTheMotorMaximumSpeedNtoAValueTh;
                        caption = ELTAZA.Properties.ASM7Strings.Error;
                        MessageBox.Show(message, caption, buttonOK, iconError);
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                    MotMaxIntSpeedMmS = Convert.ToUInt32(textBoxMotorMaxSpeed.Text.Trim());
                    // After dividing by 100, trailing zeros are moved into the exponent. For
                    // example, 5000 gives 50, then 5 with exponent 1, so the code is 0x0105 = 261.
                    // 10000 gives 1 with exponent 2, so the code is 0x0201 = 513. The loop ends
                    // because the range check and the multiple-of-100 rule make the quotient at
                    // least 1.
                    MotMaxIntSpeedMmS = MotMaxIntSpeedMmS / 100;
                    exponent = 0;
                    while (MotMaxIntSpeedMmS % 10 == 0)
                    {
                        MotMaxIntSpeedMmS = MotMaxIntSpeedMmS / 10;
                        exponent = (sbyte)(exponent + 1);
                    }
                    MotMaxSpeedLinear = (ushort)((ushort)(MotMaxIntSpeedMmS)
                                | (ushort)(exponent << 8));
                    Pc0062 = Convert.ToString(MotMaxSpeedLinear);
                }
                else
                {
                    gelungen = GlobalMembers.checkEingabe(textBoxMotorMaxSpeed, ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed, "rpm!", 1, 25500);
                    if (!gelungen)
                    {
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                    // Rotary speeds start from exponent -2, so the speed equals mantissa ×
                    // 10^(exponent+2). Each trailing zero removed raises the exponent by one.
                    uint MotMaxIntSpeedU32 = Convert.ToUInt32(textBoxMotorMaxSpeed.Text.Trim());
                    exponent = -2;
                    while (MotMaxIntSpeedU32 % 10 == 0)
                    {
                        MotMaxIntSpeedU32 = MotMaxIntSpeedU32 / 10;
                        exponent = (sbyte)(exponent + 1);
                    }
                    // A mantissa above 255 cannot fit the low byte. If no zero was stripped
                    // (exponent still -2), the message asks for rounding to a multiple of 10,
                    // otherwise to a multiple of 100. For example, 1234 is rejected and 1230
                    // becomes 123 with exponent -1.
                    if (MotMaxIntSpeedU32 > 255)
                    {
                        if (exponent == -2)
                        {
                            message = ELTAZA.Properties.ASM7Strings.PleaseRoundTheMotorMaximumSpeedNtoAValueTh1;
                        }
                        else
                        {
                            message = ELTAZA.Properties.ASM7Strings.PleaseRoundTheMotorMaximumSpeedNtoAValueTh;
                        }
                        caption = ELTAZA.Properties.ASM7Strings.Error;
                        MessageBox.Show(message, caption, buttonOK, iconError);
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                    // A negative exponent shifted left becomes a negative int whose ushort cast
                    // fills the high byte. For example, 1230 gives 0xFF00 | 123 = 65403, 255 gives
                    // 0xFE00 | 0xFF = 65279, and 200 becomes 2 with exponent 0, so the code is 2.
                    MotMaxSpeedRotary = (ushort)((ushort)(MotMaxIntSpeedU32 & 0xFF)
                                | (ushort)(exponent << 8));
                    Pc0062 = Convert.ToString(MotMaxSpeedRotary);
                }
            }

            return true;
        }


        /// <summary>
        /// Collects the parameter arrays in a fixed order, which is not strictly numeric (Pc0076
        /// and Pc0078 come after Pc0084). Anyone reading the list by position depends on that
        /// order. The list is empty when Parameters.sltPrmtr is null.
        /// </summary>
        public static List<string[]> GetUserInputValues()
        {
            List<string[]> dList = new List<string[]>();
            if (Parameters.sltPrmtr != null)
            {
                dList.Add(Parameters.Pc0F37);
                dList.Add(Parameters.Pc0050);
                dList.Add(Parameters.Pc0051);
                dList.Add(Parameters.Pc005A);
                dList.Add(Parameters.Pc005C);
                dList.Add(Parameters.Pc0060);
                dList.Add(Parameters.Pc0062);
                dList.Add(Parameters.Pc0063);
                dList.Add(Parameters.Pc0065);
                dList.Add(Parameters.Pc0066);
                dList.Add(Parameters.Pc0068);
                dList.Add(Parameters.Pc0069);
                dList.Add(Parameters.Pc006A);
                dList.Add(Parameters.Pc006B);
                dList.Add(Parameters.Pc006C);
                dList.Add(Parameters.Pc006D);
                dList.Add(Parameters.Pc006F);
                dList.Add(Parameters.Pc0072);
                dList.Add(Parameters.Pc0074);
                dList.Add(Parameters.Pc007A);
                dList.Add(Parameters.Pc007C);
                dList.Add(Parameters.Pc0082);
                dList.Add(Parameters.Pc0084);
                dList.Add(Parameters.Pc0076);
                dList.Add(Parameters.Pc0078);
                dList.Add(Parameters.Pc007E);
                dList.Add(Parameters.Pc0080);
                dList.Add(Parameters.Pc0086);
                dList.Add(Parameters.Pc0088);
                dList.Add(Parameters.Pc008A);
                dList.Add(Parameters.Pc008B);
                dList.Add(Parameters.Pc008C);
                dList.Add(Parameters.Pc008D);
                dList.Add(Parameters.Pc008E);
                dList.Add(Parameters.Pc008F);
                dList.Add(Parameters.Pc0090);
                dList.Add(Parameters.Pc0091);
                dList.Add(Parameters.Pc0092);
                dList.Add(Parameters.Pc0093);
                dList.Add(Parameters.Pc0094);
                dList.Add(Parameters.Pc0095);
                dList.Add(Parameters.Pc0096);
                dList.Add(Parameters.Pc0097);
                dList.Add(Parameters.Pc0099);
            }

            return dList;
        }

        /// <summary>
        /// Sets the shared validated flag read by getValidatedState. Being static, it applies to
        /// every instance of this control.
        /// </summary>
        public static void setValidatedState(bool bState)
        {
            s_bParameterValidated = bState;
        }
        public static bool getValidatedState()
        {
            return (s_bParameterValidated);
        }
        /// <summary>
        /// Setting this flag makes MotorEncoderParamLoad skip its early return and load all values
        /// even for a new project or an unaccepted motor setting switch.
        /// </summary>
        public static void ReloadData()
        {
            s_bReloadData = true;
        }

        /// <summary>
        /// Reports a rotary application when the Pc0050[2] text is "rotaryApp" or bits 8 to 11 of
        /// Pc0068[1] equal 1. Convert.ToUInt16 throws if Pc0068[1] is not a number between 0 and
        /// 65535.
        /// </summary>
        public static bool IsRotaryApp()
        {
            bool bRotaryApp = false;
            ushort usDummy;
            usDummy = Convert.ToUInt16(Parameters.Pc0068[1]);

            if (Parameters.Pc0050[2] == "rotaryApp" || (usDummy & 0x0F00) == 0x0100)
            {
                bRotaryApp = true;
            }

            return bRotaryApp;
        }

        /// <summary>
        /// Reports a linear application when the Pc0050[2] text is "linearApp" or bits 8 to 11 of
        /// Pc0068[1] are all zero. Both this and IsRotaryApp can be true at once, and
        /// MotorEncoderParamLoad tests IsRotaryApp first, so rotary wins.
        /// </summary>
        public static bool IsLinearApp()
        {
            bool bLinearApp = false;
            ushort usDummy;
            usDummy = Convert.ToUInt16(Parameters.Pc0068[1]);

            if (Parameters.Pc0050[2] == "linearApp" || (usDummy & 0x0F00) == 0x0000)
            {
                bLinearApp = true;
            }

            return bLinearApp;
        }


        /// <summary>
        /// Only the values 0 and 16 in Pc0050[1] count as rotary. Every other value, including the
        /// linear codes 1 and 17, returns false.
        /// </summary>
        public static bool IsRotaryMotor()
        {
            int motorType = Convert.ToInt32(Parameters.Pc0050[1]);
            switch (motorType)
            {
                case 0: //  Rotary Motor - Forward                          
                case 16:    //  Rotary Motor - Reverse                  
                    return true;
                case 1: //  Linear Motor - Forward                          
                case 17:    //  Linear Motor - Reverse                      
                default:			
                    return false;
            }
        }

        /// <summary>
        /// Only the values 1 and 17 count as linear, so a value outside 0, 1, 16 and 17 makes both
        /// this and IsRotaryMotor false.
        /// </summary>
        public static bool IsLinearMotor()
        {
            int motorType = Convert.ToInt32(Parameters.Pc0050[1]);
            switch (motorType)
            {
                case 0: //  Rotary Motor - Forward                          
                case 16:    //  Rotary Motor - Reverse                  
                default:			
                    return false;
                case 1: //  Linear Motor - Forward                          
                case 17:    //  Linear Motor - Reverse                      
                    return true;
            }
        }

        /// <summary>
        /// Returns true only when every condition in the chain holds, returning false at the first
        /// one that fails. Only the parameter arrays are read, not the controls.
        /// </summary>
        public static bool AllowHomingPositionDifference(Boolean bShowWarning)
        {
            ushort usHomingPosMode;
            ushort usMotorTyp;
            ushort usEncoderUsage;
            uint uiEncSpnRngMot;
            uint uiPosUnitFactorLinear;
            bool bMultiTurnEncoder;

            //  Check   1. Homing position mode parameter should be any type of position difference
            //          2. Motor  type should be rotary forward or reverse
            //          3. Motor encoder type should be multiturn
            //          4. Motor encoder usage should be absolute multiturnand, 
            //          5. Rotary Factor and position difference factors should be same, 
            //          6. Project should be of rotary type and
            //          7. Homing position mode should not be in GFX

            //	Step0: Check Homing position mode parameter should be any type of position difference
            usHomingPosMode = Convert.ToUInt16(Parameters.Pc005A[1]);
            // The low nibble of Pc005A[1] must be nonzero. In MotorEncoderParamLoad's switch, that
            // is the SIL3andFC and SIL3Only cases (0x01, 0x02, 0x11, 0x12).
            if ((usHomingPosMode & 0x000f) == 0)
            {
                return false;
            }

            //	Step1: Check Position calculation is on motor encoder (clear means on motor encoder)
            usHomingPosMode = Convert.ToUInt16(Parameters.Pc006B[1]);
            // The check passes only when bit 0 of Pc006B[1] is set.
            if ((usHomingPosMode & 0x0001) != 1)
            {
                return false;
            }

            //	Step2: Motor Type should be rotary
            usMotorTyp = Convert.ToUInt16(Parameters.Pc0050[1]);
            // The low nibble of Pc0050[1] must be 0, which covers both rotary codes 0 and 16.
            if ((usMotorTyp & 0x000F) != 0)
            {
                return false;
            }

            //	Step3: Motor Encoder Type should be Multiturn
            usEncoderUsage = Convert.ToUInt16(Parameters.Pc0068[1]);
            // Passes when bit 0x2000 of Pc0068[1] is set, or when bits 12 to 15 are all clear and
            // the Pc0060[2] encoder type is multi-turn. For example, 0x2000 passes, 0x1000 fails,
            // and 0x0000 depends on IsMultiTurnEncoder.
            bMultiTurnEncoder = IsMultiTurnEncoder(Utilities.eEncoderGroup.eRotaryMotor, Parameters.Pc0060[2]);
            if ((usEncoderUsage & 0x2000) == 0 && ((usEncoderUsage & 0xF000) != 0 || bMultiTurnEncoder == false))
            {
                return false;
            }

            // A non-rotary application always returns false.
            if (IsRotaryApp())
            {
                //	Step4: Rotary factor should be same as position difference factor
                uiEncSpnRngMot = Convert.ToUInt32(Parameters.Pc0074[1]);
                // Both Pc0074[1] and Pc0078[1] must be exactly 360.
                uiPosUnitFactorLinear = Convert.ToUInt32(Parameters.Pc0078[1]);
                if (uiEncSpnRngMot != uiPosUnitFactorLinear || uiEncSpnRngMot != 360)
                {
                    return false;
                }

                //	Step5: Homing position mode should not be in Generic Function Generator
                if (Parameters.Pc008A[2] == "GFX")
                {
                    // In the GFX case, all four gear strings must end in "1" after the asterisk.
                    // Pc0072[2] and Pc0074[2] are split at the last '*', and Pc0076[2] and
                    // Pc0078[2] at the first, as in MotorEncoderParamLoad. An asterisk at position
                    // 0 or a missing one fails the check.
                    String strOut;
                    String strDummy = Parameters.Pc0072[2];
                    int length1 = strDummy.LastIndexOf("*");
                    if (length1 > 0)
                    {
                        strOut = strDummy.Substring(length1 + 1);
                        if (strOut == "1")
                        {
                            strDummy = Parameters.Pc0074[2];
                            length1 = strDummy.LastIndexOf("*");
                            if (length1 > 0)
                            {
                                strOut = strDummy.Substring(length1 + 1);
                                if (strOut == "1")
                                {
                                    strDummy = Parameters.Pc0076[2];
                                    length1 = strDummy.IndexOf("*");
                                    if (length1 > 0)
                                    {
                                        strOut = strDummy.Substring(length1 + 1);
                                        strDummy = Parameters.Pc0078[2];
                                        length1 = strDummy.IndexOf("*");
                                        if (strOut == "1" && length1 > 0)
                                        {
                                            strOut = strDummy.Substring(length1 + 1);
                                            if (strOut == "1")
                                            {
                                                return true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    return false;
                }
                // Outside GFX mode the gear strings are not inspected.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Called by MotorEncoderParamLoad once the application type is set, so a loaded project
        /// cannot switch between rotary and linear here.
        /// </summary>
        public void DisableBasicApplicationChange()
        {
            groupBoxBasicApplication.Enabled = false;
        }

        public void DisableMotorTypeChange()
        {
            groupBoxMotorSelection.Enabled = false;
        }




        #region ::::::::::::::::: SV + SL ::::::::::::::::::::::::::::


        /// <summary>
        /// The panel bitmaps are sized to the panels as they are at load time. The VisibleChanged
        /// handler is called directly with null arguments after the data load, so it has to accept
        /// a null sender and null event args.
        /// </summary>
        private void MotorEncoderParam_Load(object sender, EventArgs e)
        {
            panel1Bitmap = new System.Drawing.Bitmap(panel1.Width, panel1.Height);
            panel2Bitmap = new System.Drawing.Bitmap(panel2.Width, panel2.Height);
            MotorEncoderParamLoad();

            MotorEncoderParam_VisibleChanged(null, null);
        }

        /// <summary>
        /// Fills the controls from the parameter arrays. Unless s_bReloadData is set, a new project
        /// or an unaccepted motor setting switch takes the early path: motor choices are cleared,
        /// their group boxes are disabled, only the encoder deviation boxes are filled, and the
        /// method returns.
        /// </summary>
        public void MotorEncoderParamLoad()
        {
            if (s_bReloadData == false)
            {	//	Controlling entry from the navigation tree is always "New" and should not retain data
                if (m_tDeviceParam.getOpenExisting() == false
                        || IsMotorSettingSwitchValid() == false)
                {
                    radioButtonRotaryMotor.Checked = false;
                    radioButtonLinearMotor.Checked = false;

                    groupBoxMotorSelection.Enabled = false;
                    groupBoxMotorMaxSpeed.Enabled = false;
                    groupBoxMotorMaxSpeed.Text = ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed;
                    groupBoxExternalEncoder.Enabled = false;
                    textBoxEncDev.Text = Parameters.Pc0097[1];
                    textBoxEncDevWindow.Text = Parameters.Pc0099[1];
                    return;
                }
            }

            // If neither application test matches, the user is asked. RequestRotaryOrLinearApp
            // asks only when the motor setting switch parameter is accepted, so both radio buttons
            // can stay unchecked.
            if (IsRotaryApp())
            {
                radioButtonRotaryApp.Checked = true;
            }
            else if (IsLinearApp())
            {
                radioButtonLinearApp.Checked = true;
            }
            else
            {
                radioButtonRotaryApp.Checked = false;
                radioButtonLinearApp.Checked = false;
                RequestRotaryOrLinearApp();
            }
            DisableBasicApplicationChange();

            //  Pc0050: "Motor Power Switch"                                index=1
            switch (Convert.ToInt32(Parameters.Pc0050[1]))
            {
                // The low nibble picks rotary (0) or linear (1), and 16 adds reverse direction.
                // The rotaryMotor and linearMotor fields are only ever set to true here, and later
                // code reads them when loading gear ratios. Any other value shows an error and
                // leaves the motor buttons as they were.
                case 0: //  Rotary Motor - Forward
                    radioButtonRotaryMotor.Checked = true;
                    radioButtonMotorDirFwd.Checked = true;
                    rotaryMotor = true;
                    break;
                case 1: //  Linear Motor - Forward                          
                    radioButtonLinearMotor.Checked = true;
                    radioButtonMotorDirFwd.Checked = true;
                    linearMotor = true;
                    break;
                case 16:    //  Rotary Motor - Reverse                  
                    radioButtonRotaryMotor.Checked = true;
                    radioButtonMotorDirRev.Checked = true;
                    rotaryMotor = true;
                    break;
                case 17:    //  Linear Motor - Reverse                  
                    radioButtonLinearMotor.Checked = true;
                    radioButtonMotorDirRev.Checked = true;
                    linearMotor = true;
                    break;
                default:    //  should not happen					
                    MessageBox.Show(string.Format(ELTAZA.Properties.ASM7Strings.InvalidPc0050ValueX0NotSupported, Parameters.Pc0050[1]), ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
                    break;
            }
            DisableMotorTypeChange();

            if (Parameters.Pc008A[2] == "ASD")
            {
                // The stored ASD mode re-checks the advanced settings button and clears the drawn
                // graphics.
                buttonAdvancedSettings.Checked = true;
                newASD.resetApplySuccess(buttonAdvancedSettings.Checked);
                clearGraphics();
            }

            //  Pc005A: "Encoder Position Selection"                                index=1
            switch (Convert.ToInt32(Parameters.Pc005A[1]))
            {
                // The low nibble selects none (0), SIL3 plus FC (1) or SIL3 only (2), and 0x10
                // adds reverse encoder direction. Value 0x00 leaves the direction buttons
                // untouched, while 0x10 sets reverse direction and extEncoder even though "none"
                // is selected.
                case 0x00:  //  Enc. axis = motor axis
                    radioButtonNone.Checked = true;
                    break;
                case 0x01:  //  Output = sum of inputs;	Direction = External Position Encoder
                    radioButtonSIL3andFC.Checked = true;
                    radioButtonEncDirEqSIL3.Checked = true;
                    extEncoder = true;
                    break;
                case 0x02:  //  Output = sum of inputs;	Direction = External Position Encoder
                    radioButtonSIL3Only.Checked = true;
                    radioButtonEncDirEqSIL3.Checked = true;
                    extEncoder = true;
                    break;
                case 0x10:  //  Enc. axis = - motor axis 
                    radioButtonNone.Checked = true;
                    radioButtonEncDirRevSIL3.Checked = true;
                    extEncoder = true;
                    break;
                case 0x11:  //  Output = sum of inputs;	Direction = External Position Encoder
                    radioButtonSIL3andFC.Checked = true;
                    radioButtonEncDirRevSIL3.Checked = true;
                    extEncoder = true;
                    break;
                case 0x12:  //  Output = sum of inputs;	Direction = External Position Encoder
                    radioButtonSIL3Only.Checked = true;
                    radioButtonEncDirRevSIL3.Checked = true;
                    extEncoder = true;
                    break;
                default:
                    {
                        //  should not happen; Old limitation of this param
                        //  resolved in case of 1100 by navigating to 1010 instead.						
                        MessageBox.Show(string.Format(ELTAZA.Properties.ASM7Strings.InvalidPc005AValueX0NotSupported, Parameters.Pc005A[1]), ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
                        break;
                    }
            }

            //  Pc005A: "Encoder Position Selection SIL3"                         index=2
            string strDummy = Parameters.Pc005A[2];
            // The stored SIL3 encoder name is matched against the combo texts by exact string
            // comparison. An empty or unmatched name leaves the current selection.
            if (strDummy != "")
            {
                for (int i = 0; i < comboBoxEncoderTypeSIL3.Items.Count; i++)
                {
                    if (strDummy == comboBoxEncoderTypeSIL3.Items[i].ToString())
                    {
                        comboBoxEncoderTypeSIL3.SelectedIndex = i;
                        break;
                    }
                }
            }

            //  Pc0060: "Motor Encoder System Type"                         index=2
            strDummy = Parameters.Pc0060[2];
            // No empty-string guard here. An unmatched motor-encoder name shows an error but
            // loading continues, and the GFX gear block further down is skipped because the index
            // stays negative.
            for (int i = 0; i < comboBoxMotorEncType.Items.Count; i++)
            {
                if (strDummy == comboBoxMotorEncType.Items[i].ToString())
                {
                    comboBoxMotorEncType.SelectedIndex = i;
                    break;
                }
            }
            if (comboBoxMotorEncType.SelectedIndex < 0)
            {
                MessageBox.Show(string.Format(ELTAZA.Properties.ASM7Strings.MotorEncoderTypeNotFoundInTheDatabaseX0, strDummy)
                                , ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
            }

            //  Pc0062: "Motor Max. Speed"                                  index=1
            if (DecodeMotorMaxSpeed())
            {
                // Round trip: decode the stored code into the text box, re-encode it, and compare
                // the strings. The same speed can have more than one code. For example, in the
                // scale-byte format, stored 0x0002 decodes to 200, which re-encodes as 0xFEC8 =
                // "65224", so the mismatch box appears.
                string MotMaxSpeedStr = "";
                if (EncodeMotorMaxSpeed(ref MotMaxSpeedStr))
                {
                    //	Check result with the source
                    if (MotMaxSpeedStr != Parameters.Pc0062[1])
                    {
                        MessageBox.Show(string.Format(ELTAZA.Properties.ASM7Strings.MotorMaxSpeedMismatch, Parameters.Pc0062[1], MotMaxSpeedStr)
                                   , ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                    }
                }

            }
            // The group box caption shows rpm for rotary motors and mm/s for linear motors.
            // Invalid values produce the same error box as the earlier switch on Pc0050[1], a
            // second time.
            switch (Convert.ToInt32(Parameters.Pc0050[1]))
            {
                case 0: //  Rotary Motor - Forward                          
                case 16:    //  Rotary Motor - Reverse                  
                    groupBoxMotorMaxSpeed.Text = ELTAZA.Properties.ASM7Strings.MotorMaximumSpeedRpm1;
                    break;
                case 1: //  Linear Motor - Forward                          
                case 17:    //  Linear Motor - Reverse						
                    groupBoxMotorMaxSpeed.Text = ELTAZA.Properties.ASM7Strings.MotorMaximumSpeedMmS1;
                    break;
                default:    //  should not happen					
                    MessageBox.Show(string.Format(ELTAZA.Properties.ASM7Strings.InvalidPc0050ValueX0NotSupported, Parameters.Pc0050[1])
                                    , ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
                    break;
            }
            

            //  Pc0065: "Scale Pitch Exponent SIL2" & Pc0063: "Position unit Motor Encoder" index=1
            ushort exponent = (ushort)(Convert.ToUInt16(Parameters.Pc0065[1]) & 0xff);
            // The SIL2 pitch shown equals mantissa × 10^(low byte of Pc0065 − 7). For example, a
            // low byte of 9 and a Pc0063 value of 5 give 5 × 10^2 = 500 in the text box.
            uint mantissa = Convert.ToUInt32(Parameters.Pc0063[1]);
            exponent -= 7;  //  Pc0065 value is always 7 more than expected due to ASM7 limitation; 
                            //  HSP can accept el15 as Pc0065 value, but parameterconvert_cmdline.exe creates SCTL with -8
                            //  hence SPSetup always has to deduct 7. HSP is still as per spec 0000DAG170300183 where SCTL has to contain
                            //  el8 for 0.01um representation of Linear Scale Resolution.
            textBoxScalePitchSIL2.Text = Convert.ToString((uint)(mantissa * Math.Pow(10, exponent)));

            //  Configure MotorEncUsage on first request of MotorEncoder Tab
            ushort encoderUsage;
            // The encoder-usage group is shown only for rotary motors. The bits of Pc0068[1] are
            // tested in order: 0x1000 means incremental (so 0x3000 also means incremental), 0x2000
            // means single-turn, and a clear top nibble means multi-turn, but only if that button
            // is visible. Other top-nibble values select nothing.
            if (radioButtonRotaryMotor.Checked)
            {
                groupBoxMotorEncUsage.Visible = true;
                encoderUsage = Convert.ToUInt16(Parameters.Pc0068[1]);
                //  Pc0068 - "2nd Setting of Motor, Linear Sensor Power Switch"                      index=1
                if ((encoderUsage & 0x1000) != 0)
                {
                    rbMotorEncUsageIncr.Checked = true;
                }
                else if ((encoderUsage & 0x2000) != 0)
                {
                    rbMotorEncUsageAbsSingleTurn.Checked = true;
                }
                else if ((encoderUsage & 0xF000) == 0)
                {
                    if (rbMotorEncUsageAbsMultiTurn.Visible == true)
                        rbMotorEncUsageAbsMultiTurn.Checked = true;
                }

                //  Pc006A: "Multi-turn Position Limit Setting"                         index=1
                textBoxMultiturnLimit.Text = Parameters.Pc006A[1];
            }
            else
            {
                groupBoxMotorEncUsage.Visible = false;
            }

            //  Pc006B - "Operation Setting of Position Control SW1"                             index=1          
            ushort homingPositionMode = Convert.ToUInt16(Parameters.Pc006B[1]);

            // The SIL3 pitch is computed like the SIL2 one but from Pc006F and Pc006D. Outside a
            // linear application the box is cleared.
            if (radioButtonLinearApp.Checked)
            {
                //  Pc0065: "Scale Pitch Exponent SIL3" & Pc006D: "Position unit Linear Encoder" index=1
                exponent = (ushort)(Convert.ToUInt16(Parameters.Pc006F[1]) & 0xff);
                mantissa = Convert.ToUInt32(Parameters.Pc006D[1]);
                exponent -= 7;  //  Pc0065 value is always 7 more than expected due to ASM7 limitation; 
                                //  HSP can accept el15 as Pc0065 value, but parameterconvert_cmdline.exe creates SCTL with -8
                                //  hence SPSetup always has to deduct 7. HSP is still as per spec 0000DAG170300183 where SCTL has to contain
                                //  el8 for 0.01um representation of Linear Scale Resolution.
                textBoxScalePitchSIL3.Text = Convert.ToString((uint)(mantissa * Math.Pow(10, exponent)));
            }
            else
            {
                textBoxScalePitchSIL3.Text = "";
            }

            if (comboBoxMotorEncType.SelectedIndex >= 0)
            {
                // Gear ratios are loaded only in GFX mode and only for a rotary motor. If a string
                // has no '*', IndexOf returns -1 and Substring(0) puts the whole string in the
                // box. tempString and index are fields, so this overwrites their previous
                // contents.
                if (Parameters.Pc008A[2] == "GFX")
                {
                    if (radioButtonRotaryApp.Checked && rotaryMotor == true)
                    {
                        tempString = Parameters.Pc0072[2];
                        index = tempString.LastIndexOf("*");
                        tempString = tempString.Substring(index + 1);
                        textBoxGBSIL2input.Text = tempString;
                        tempString = Parameters.Pc0074[2];
                        index = tempString.LastIndexOf("*");
                        tempString = tempString.Substring(index + 1);
                        textBoxGBSIL2output.Text = tempString;
                        // The SIL3 gear boxes are filled only when the Pc005A switch above set
                        // extEncoder.
                        if (extEncoder == true)
                        {
                            tempString = Parameters.Pc0076[2];
                            index = tempString.IndexOf("*");
                            tempString = tempString.Substring(index + 1);
                            textBoxGBSIL3input.Text = tempString;
                            tempString = Parameters.Pc0078[2];
                            index = tempString.IndexOf("*");
                            tempString = tempString.Substring(index + 1);
                            textBoxGBSIL3output.Text = tempString;
                        }
                    }
                    else if (radioButtonLinearApp.Checked == true && rotaryMotor == true)
                    {
                        tempString = Parameters.Pc0072[2];
                        index = tempString.IndexOf("*");
                        tempString = tempString.Substring(index + 1);
                        textBoxGBSIL2input.Text = tempString;
                        tempString = Parameters.Pc0074[2];
                        index = tempString.IndexOf("*");
                        tempString = tempString.Substring(index + 1);
                        textBoxGBSIL2output.Text = tempString;
                    }
                    // Checking the generate button and calling its click handler directly redraws
                    // the gear graphic from the boxes just filled.
                    buttonGenerateGraphic.Checked = true;
                    buttonGenerateGraphic_Click(null, null);
                }
            }

            // The encoder deviation values are loaded on both the full path and the early-return
            // path.
            textBoxEncDev.Text = Parameters.Pc0097[1];
            textBoxEncDevWindow.Text = Parameters.Pc0099[1];
        }

        /// <summary>
        /// Inverse of EncodeMotorMaxSpeed, writing the decoded speed into textBoxMotorMaxSpeed. It
        /// returns false after showing an error box when the code cannot be decoded or the result
        /// is out of range. The format follows the same static flag as the encoder.
        /// </summary>
        private bool DecodeMotorMaxSpeed()
        {
            if (!s_bMotorMaxSpeedSmallestInteger)
            {
                // The stored decimal code is turned into hex, split into a high scale byte and a
                // low value byte, and multiplied by 100 (0x00), 1 (0xFE) or 10 (0xFF). For
                // example, 65310 = 0xFF1E gives 30 × 10 = 300. Any other scale byte is rejected.
                // This format does no range check on load.
                string MotorMaxSpeedHex = GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.Pc0062[1]));
                ushort unScale = Convert.ToUInt16(MotorMaxSpeedHex.Substring(0, 2), 16);
                ushort unWert = Convert.ToUInt16(MotorMaxSpeedHex.Substring(2, 2), 16);
                switch (unScale) 
                {
                    case 0x00:
                        textBoxMotorMaxSpeed.Text = Convert.ToString(unWert * 100);
                        break;
                    case 0xFE:
                        textBoxMotorMaxSpeed.Text = Convert.ToString(unWert);
                        break;
                    case 0xFF:
                        textBoxMotorMaxSpeed.Text = Convert.ToString(unWert * 10);
                        break;
                    default:
                        MessageBox.Show(ELTAZA.Properties.ASM7Strings.ExponentForMotorMaxSpeedIsInvalid, ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
                        return (false); 
                }
            }

            if (s_bMotorMaxSpeedSmallestInteger)
            {
                // The low byte is the mantissa and the high byte, read as a signed byte, is the
                // exponent.
                ushort dmYWert = Convert.ToUInt16(Parameters.Pc0062[1]);
                uint dmWert = (uint)(dmYWert & 0xFF);
                sbyte dbScale = (sbyte)((dmYWert >> 8) & 0xFF);
                if (radioButtonLinearMotor.Checked)
                {
                    // Linear speed = mantissa × 10^exponent × 100. For example, 261 = 0x0105 gives
                    // 5 × 10 × 100 = 5000 mm/s, which is then range-checked as 1 to 10000.
                    dmWert = (uint)(dmWert * Math.Pow(10, dbScale));
                    dmWert *= 100;
                    textBoxMotorMaxSpeed.Text = Convert.ToString(dmWert);
                    gelungen = GlobalMembers.checkEingabe(textBoxMotorMaxSpeed, ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed, "mm/s!", 1, 10000);
                    if (!gelungen)
                    {
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                }
                else
                {

                    // Multiplies by 10 until the exponent reaches -2, giving mantissa ×
                    // 10^(exponent+2). For example, 65403 = 0xFF7B has exponent -1, so 123 becomes
                    // 1230 rpm. An exponent of -2 or lower leaves the mantissa as it is.
                    while (dbScale > -2)
                    {
                        dmWert *= 10;
                        dbScale--;
                    }
                    textBoxMotorMaxSpeed.Text = Convert.ToString(dmWert);
                    gelungen = GlobalMembers.checkEingabe(textBoxMotorMaxSpeed, ELTAZA.Properties.ASM7Strings.MotorMaximumSpeed, "rpm!", 1, 25500);
                    if (!gelungen)
                    {
                        textBoxMotorMaxSpeed.Focus();
                        textBoxMotorMaxSpeed.SelectAll();
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Finds the first project parameter whose ident is the motor setting switch. It is valid
        /// only if that entry is accepted and Pc0050[2] is not empty. When no such entry exists,
        /// the result is false.
        /// </summary>
        private Boolean IsMotorSettingSwitchValid()
        {
            Boolean bValid = false;

            foreach (ProjectParamItem tParam in m_tDeviceParam.m_tProject.m_Parameters)
            {
                if (tParam.m_ParamIdent == (UInt16)APPMParam.eMOT_setting_switch)
                {
                    if (tParam.m_Accepted && Parameters.Pc0050[2].Length > 0)
                    {
                        bValid = true;
                    }
                    break;
                }
            }
            return bValid;
        }

        /// <summary>
        /// Asks the user whether the project is a linear application, but only when the motor
        /// setting switch parameter is present and accepted. Yes (the default button) stores
        /// "linearApp" in Pc0050[2] and No stores "rotaryApp", so later IsRotaryApp and IsLinearApp
        /// calls agree with the answer.
        /// </summary>
        private void RequestRotaryOrLinearApp()
        {
            string message;
            DialogResult result1;

            foreach (SCTL.ProjectParamItem tParam in m_tDeviceParam.m_tProject.m_Parameters)
            {
                if (tParam.m_ParamIdent == (UInt16)APPMParam.eMOT_setting_switch)
                {
                    if (tParam.m_Accepted)
                    {   //  When editing rotary type and cancel and change this parameter and come back to this tab
                        message = string.Format(ELTAZA.Properties.ASM7Strings.IsThisProjectForALinearApplication);
                        result1 = MessageBox.Show(this, message, ELTAZA.Properties.ASM7Strings.MandatoryInformation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result1 == DialogResult.Yes)
                        {
                            Parameters.Pc0050[2] = "linearApp";
                            radioButtonLinearApp.Checked = true;
                        }
                        else
                        {
                            Parameters.Pc0050[2] = "rotaryApp";
                            radioButtonRotaryApp.Checked = true;
                        }
                    }
                    break;
                }
            }
        }



        #endregion // SV + SL

    }



}
