/*
 * Drives the motor and encoder setup page: handlers for the application, motor, external encoder
 * and user-unit controls enable or reveal the next inputs as earlier ones are filled. The flow
 * runs from the application type through the motor type, encoder type, direction, maximum speed
 * and scale pitch to the external encoder choice, and then to a user-unit mode (graphic or
 * advanced settings). Many handlers call comboBoxMotorEncType_SelectedIndexChanged and
 * comboBoxEncoderTypeSIL3_SelectedIndexChanged directly to recompute visibility and button
 * enabling. Shared state lives in the fields rotaryMotor, linearMotor, extEncoder and
 * s_bReloadData. SetCheckAndCommitButtonState decides when the main dialog's accept-all button may
 * be enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELTAZA.Properties;
using System.Drawing;

namespace ELTAZA
{
    public partial class MotorEncoderParam : UserControl
    {

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the component container is released only on an explicit
            // Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MotorEncoderParam_VisibleChanged(object sender, System.EventArgs e)
        {
            // Runs on both show and hide; on hide the accept-all button is always disabled so that
            // a hidden page cannot be committed.
            if (this.Visible)
            {
                // Data is reloaded from the parameters only once per reload request; clearing the
                // flag after the show step keeps later visibility changes from reloading again.
                if (s_bReloadData)
                {
                    MotorEncoderParamLoad();
                }
                // The show step reads s_bReloadData itself, so it has to run before the flag is
                // cleared.
                MotorEncoderParamShow();
                s_bReloadData = false;

                // Until the general device parameters are validated, the whole page stays disabled
                // and cannot enable accept-all.
                if (GeneralDeviceParam.getValidatedState())
                {
                    this.Enabled = true;
                    SetCheckAndCommitButtonState();
                }
                else
                {
                    this.Enabled = false;
                    FormMainDialogYA.enableAcceptAllButton(false);
                }
                // Centering is repeated here because the show step may have made the unit labels
                // visible only after it tried to center them, and centering skips hidden labels.
                CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
                CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);
            }
            else
            {
                FormMainDialogYA.enableAcceptAllButton(false);
            }
        }

        private void MotorEncoderParamShow()
        {
            // Restores the unit selections only when data is being reloaded or an existing setup
            // is opened, and only when the stored user-unit mode is the graphic one.
            if ((s_bReloadData || m_tDeviceParam.getOpenExisting()) && Parameters.Pc008A[2] == "GFX")
            {
                // Rotary application with a rotary motor: position is always in degrees, and the
                // velocity unit comes from the combo box.
                if (radioButtonRotaryApp.Checked && rotaryMotor)
                {
                    comboBoxPosUnits.Visible = false;
                    labelPosUnits.Text = ELTAZA.Properties.ASM7Strings.Degree;
                    CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
                    labelPosUnits.Visible = true;

                    // The stored velocity unit text is split over four parameters; the pieces are
                    // concatenated and compared with the degree-per-second text to choose combo
                    // index 1, and any other text gives index 2.
                    if(string.Equals(Parameters.Pc008E[1] + Parameters.Pc008F[1] + Parameters.Pc0090[1] + Parameters.Pc0091[1], ELTAZA.Properties.ASM7Strings.DegreeS))
                    {
                        comboBoxVelUnits.SelectedIndex = 1;
                    }
                    else
                    {
                        comboBoxVelUnits.SelectedIndex = 2;
                    }
                }
                else if (radioButtonLinearApp.Checked && rotaryMotor)
                {
                    comboBoxVelUnits.Visible = false;
                    labelVelUnits.Text = "mm/s";
                    CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);
                    labelVelUnits.Visible = true;

                    // Without an external encoder, the user can choose between mm and micron; with
                    // one, the position unit is fixed to µm.
                    if (extEncoder == false)
                    {
                        if (string.Equals(Parameters.Pc008A[1], "mm"))
                        {
                            comboBoxPosUnits.SelectedIndex = 1;
                        }
                        else if (string.Equals(Parameters.Pc008A[1] + Parameters.Pc008B[1] + Parameters.Pc008C[1], "micron"))
                        {
                            comboBoxPosUnits.SelectedIndex = 2;
                        }
                        comboBoxPosUnits.Visible = true;
                        labelPosUnits.Visible = false;
                    }
                    else
                    {
                        comboBoxPosUnits.Visible = false;
                        labelPosUnits.Text = ELTAZA.Properties.ASM7Strings.MicronUm;
                        CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
                        labelPosUnits.Visible = true;
                    }
                }
                else if (radioButtonLinearApp.Checked && linearMotor)
                {
                    comboBoxVelUnits.Visible = false;
                    labelVelUnits.Text = "mm/s";
                    CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);
                    labelVelUnits.Visible = true;

                    if (extEncoder == false)
                    {
                        if (string.Equals(Parameters.Pc008A[1], "mm"))
                        {
                            comboBoxPosUnits.SelectedIndex = 1;
                        }
                        else if (string.Equals(Parameters.Pc008A[1] + Parameters.Pc008B[1] + Parameters.Pc008C[1], ELTAZA.Properties.ASM7Strings.Micron))
                        {
                            comboBoxPosUnits.SelectedIndex = 2;
                        }
                    }
                    else
                    {
                        comboBoxPosUnits.Visible = false;
                        labelPosUnits.Text = ELTAZA.Properties.ASM7Strings.MicronUm;
                        CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
                        labelPosUnits.Visible = true;
                    }
                }
                // A linear application driven by a rotary motor also needs its linear feed
                // restored into the text box.
                if (radioButtonLinearApp.Checked == true &&
                    radioButtonRotaryMotor.Checked == true)
                {
                    // The stored feed text is split at the first '*', and only the part before it
                    // is shown, e.g. "12.5*x" gives "12.5".
                    int ind = Parameters.Pc0074[2].IndexOf("*");
                    string strLinFeed = Parameters.Pc0074[2].Remove(ind);
                    textBoxLinearFeed.Text = strLinFeed;
                }
            }
        }

        public void SetCheckAndCommitButtonState()
        {
            // Accept-all is enabled only when every step is complete: a user-unit mode is chosen,
            // a motor encoder type is selected, an external encoder option is chosen (with its
            // type selected for the SIL3 options), and an application type is set.
            if (buttonGenerateGraphic.Checked || buttonAdvancedSettings.Checked)
            {
                if (comboBoxMotorEncType.SelectedIndex >= 0)
                {
                    // With neither SIL3 option nor None checked, and likewise when an inner
                    // condition fails, the method leaves the accept-all button as it was. Only an
                    // unchosen user-unit mode disables it explicitly.
                    if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                    {
                        if (comboBoxEncoderTypeSIL3.SelectedIndex >= 0)
                        {
                            if (radioButtonRotaryApp.Checked || radioButtonLinearApp.Checked)
                            {
                                FormMainDialogYA.enableAcceptAllButton(true);
                            }
                        }
                    }
                    else if (radioButtonNone.Checked)
                    {
                        if (radioButtonRotaryApp.Checked || radioButtonLinearApp.Checked)
                        {
                            FormMainDialogYA.enableAcceptAllButton(true);
                        }
                    }
                }
            }
            else
            {
                FormMainDialogYA.enableAcceptAllButton(false);
            }
        }

        private void radioButtonMotorDirFwd_CheckedChanged(object sender, System.EventArgs e)
        {
            // The external encoder group is unlocked only after encoder type, direction and
            // maximum speed are given, and for a linear motor the scale pitch as well. This gating
            // matches the one in comboBoxMotorEncType_SelectedIndexChanged.
            if (comboBoxMotorEncType.SelectedIndex >= 0)
            {
                if (radioButtonMotorDirFwd.Checked || radioButtonMotorDirRev.Checked)
                {
                    if (textBoxMotorMaxSpeed.Text != string.Empty)
                    {
                        if (radioButtonRotaryMotor.Checked || (radioButtonLinearMotor.Checked && (textBoxScalePitchSIL2.Text != string.Empty)))
                        {
                            groupBoxExternalEncoder.Enabled = true;
                            // The SIL3-and-fully-closed option is offered only for rotary motors.
                            if (radioButtonLinearMotor.Checked)
                            {
                                radioButtonSIL3andFC.Enabled = false;
                            }
                            else
                            {
                                radioButtonSIL3andFC.Enabled = true;
                            }
                        }
                    }
                }
            }
            SetCheckAndCommitButtonState();
        }

        private void comboBoxMotorEncType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The starting value keeps the encoder deviation groups visible if the user-unit
            // buttons were already enabled, because this method only ever enables those buttons
            // and never disables them.
            bool bShowButtons = buttonGenerateGraphic.Enabled;
            // The group is disabled first and re-enabled below only if all prerequisites hold, so
            // clearing a prerequisite locks the external encoder choice again.
            groupBoxExternalEncoder.Enabled = false;

            // The text box handlers call this method with null arguments, so it must not depend on
            // sender or e.
            if (comboBoxMotorEncType.SelectedIndex >= 0) // if Motor Encoder Type selected
            {

                if (radioButtonMotorDirFwd.Checked || radioButtonMotorDirRev.Checked)
                {
                    if (textBoxMotorMaxSpeed.Text != string.Empty)
                    {
                        if (radioButtonRotaryMotor.Checked || (radioButtonLinearMotor.Checked && (textBoxScalePitchSIL2.Text != string.Empty)))
                        {
                            groupBoxExternalEncoder.Enabled = true;
                            if (radioButtonLinearMotor.Checked)
                            {
                                radioButtonSIL3andFC.Enabled = false;
                            }
                            else
                            {
                                radioButtonSIL3andFC.Enabled = true;
                            }
                        }
                    }
                }
                groupBoxMotorDir.Enabled = true;
                radioButtonMotorDirRev.Enabled = true;
                radioButtonMotorDirFwd.Enabled = true;

                // SelectedIndex is at least 0 here, so SelectedItem is set. An encoder name that
                // is not in the encoder list makes IsMultiTurnEncoder show an error box and return
                // false.
                if (radioButtonRotaryMotor.Checked)
                {
                    string strEncType = comboBoxMotorEncType.SelectedItem.ToString();
                    if (IsMultiTurnEncoder(Utilities.eEncoderGroup.eRotaryMotor, strEncType))
                    {
                        rbMotorEncUsageAbsMultiTurn.Enabled = true;
                        rbMotorEncUsageAbsMultiTurn.Visible = true;
                    }
                    else
                    {
                        // The multi-turn choice is unchecked before it is hidden, so a type
                        // without multi-turn cannot keep an invisible multi-turn selection.
                        rbMotorEncUsageAbsMultiTurn.Checked = false;
                        rbMotorEncUsageAbsMultiTurn.Enabled = false;
                        rbMotorEncUsageAbsMultiTurn.Visible = false;
                    }
                    groupBoxMotorEncUsage.Visible = true;
                    // The multi-turn limit group follows the multi-turn choice, which may have
                    // just been unchecked above.
                    groupBoxMultiturn.Visible = rbMotorEncUsageAbsMultiTurn.Checked;
                }
                else if (radioButtonLinearMotor.Checked)
                {
                    // Linear motors have no encoder usage choice, so every usage option is
                    // cleared.
                    groupBoxMotorEncUsage.Visible = false;
                    rbMotorEncUsageIncr.Checked = false;
                    rbMotorEncUsageAbsSingleTurn.Checked = false;
                    rbMotorEncUsageAbsMultiTurn.Checked = false;
                }
                else
                {
                    groupBoxMotorEncUsage.Visible = false;
                    rbMotorEncUsageIncr.Checked = false;
                    rbMotorEncUsageAbsSingleTurn.Checked = false;
                    rbMotorEncUsageAbsMultiTurn.Checked = false;
                }
            }

            // The six branches enable the user-unit buttons once the inputs for that application,
            // motor and external encoder combination are complete. The SIL3 branches also require
            // the external encoder type.
            if (radioButtonRotaryApp.Checked && radioButtonNone.Checked)
            {
                if (comboBoxMotorEncType.SelectedIndex >= 0)
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }
            else if (radioButtonRotaryApp.Checked && (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked))
            {
                if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }
            else if (radioButtonLinearApp.Checked && radioButtonRotaryMotor.Checked && radioButtonNone.Checked)
            {
                if (comboBoxMotorEncType.SelectedIndex >= 0)
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }
            else if (radioButtonLinearApp.Checked && radioButtonRotaryMotor.Checked && (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked))
            {
                if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }
            else if (radioButtonLinearApp.Checked && radioButtonLinearMotor.Checked && radioButtonNone.Checked)
            {
                // For a linear motor without an external encoder, the scale pitch is shown and
                // must be filled before the user-unit buttons are enabled.
                groupBoxEncoderScalePitchSIL2.Visible = true;
                if (comboBoxMotorEncType.SelectedIndex >= 0 && (textBoxScalePitchSIL2.Text != string.Empty))
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }
            else if (radioButtonLinearApp.Checked && radioButtonLinearMotor.Checked && (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked))
            {
                // In the linear-motor SIL3 branch the scale pitch is shown but, unlike the None
                // branch, is not required for enabling.
                groupBoxEncoderScalePitchSIL2.Visible = true;
                if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }

            // The encoder deviation inputs are shown only when a user-unit mode is available,
            // because their unit text comes from that mode.
            groupBoxEncDev.Visible = bShowButtons;
            groupBoxEncDevWindow.Visible = bShowButtons;
        }

        private void rbMotorEncUsageAbsMultiTurn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMotorEncUsageAbsMultiTurn.Checked)
            {
                groupBoxMultiturn.Visible = true;
                // Every time multi-turn is checked, the limit is reset to 65535, so any earlier
                // entry is overwritten.
                textBoxMultiturnLimit.Text = "65535";
            }
            else
            {
                groupBoxMultiturn.Visible = false;
            }
        }

        private void numericTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only digits, control keys such as backspace, '.' and '-' are accepted when typed.
            // Their count and position are not checked, so "1.-2" still passes.
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        private void noFractionsTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same filter without '.' and '-', for whole numbers.
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false))
            {
                e.Handled = true;
            }
        }

        private void textBoxMotorMaxSpeed_TextChanged(object sender, System.EventArgs e)
        {
            // Re-evaluates all enabling after each edit, because the maximum speed is a
            // prerequisite for the external encoder group.
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            // The SIL3 handler is called with a null sender so it does not hide the panels. It
            // then regenerates the graphic only while panel1 is hidden, so a shown graphic is kept
            // for texts of two or more characters.
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxMotorMaxSpeed.Text.Length < 2))     // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }

        private void textBoxMotorMaxSpeed_Leave(object sender, System.EventArgs e)
        {
            // Same as the text change handler, but the SIL3 refresh runs only while the graphic
            // mode is selected.
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxMotorMaxSpeed.Text.Length < 2))     // (server display could be SIL2 as well!)
            {
                if (buttonGenerateGraphic.Checked)
                {
                    comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
                }
            }
        }

        private void textBoxScalePitchSIL2_TextChanged(object sender, System.EventArgs e)
        {
            // The scale pitch is a prerequisite for linear motors, so the motor encoder state is
            // recomputed as well.
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxScalePitchSIL2.Text.Length < 2))    // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }
        private void textBoxScalePitchSIL3_TextChanged(object sender, System.EventArgs e)
        {
            // The SIL3 scale pitch is not part of the motor encoder gating, so only the external
            // encoder refresh runs.
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxScalePitchSIL3.Text.Length < 2))    // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }

        private void textBoxScalePitchSIL2_Leave(object sender, System.EventArgs e)
        {
            // Same recomputation as on text change, repeated when focus leaves the box.
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxScalePitchSIL2.Text.Length < 2))    // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }

        private void comboBoxEncoderTypeSIL3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // (bShowButtons==false) means that the encoder assembly image is currently displayed at the right side.
            // The labeling of the buttons on the left side of the image will therefore be replaced by label text
            // The buttons returns to visible state, when the graphics is regenerated.
            bool bShowButtons = buttonGenerateGraphic.Enabled;
            // A non-null sender (a real selection change, or a forwarded event from the None or
            // SIL3 option handlers) hides both graphic panels. This forces the graphic to be
            // regenerated at the end of the method when the graphic mode is checked.
            if (sender != null)
            {
                panel1.Visible = false;
                panel2.Visible = false;
            }
            string strEncType = string.Empty;
            // With no selection, the type stays empty and is treated as a non-resolver encoder.
            if (comboBoxEncoderTypeSIL3.SelectedItem != null)
            {
                strEncType = comboBoxEncoderTypeSIL3.SelectedItem.ToString();
            }
            // Resolver types allow a five-digit gear box input; other types allow four digits.
            if (strEncType.ToLower().Contains("resolver"))
            {
                textBoxGBSIL3input.MaxLength = 5; // up to 65535
            }
            else
            {
                // Lowering MaxLength does not shorten text already entered, so a longer value such
                // as "16384" is replaced by "8192" before the limit drops to 4.
                if (textBoxGBSIL3input.TextLength > 4)
                {
                    textBoxGBSIL3input.Text = "8192";
                }
                textBoxGBSIL3input.MaxLength = 4;
            }
            // When the inputs are complete, the user-unit buttons are enabled, and the graphic
            // mode is preselected if neither mode is chosen. The checks per combination match
            // comboBoxMotorEncType_SelectedIndexChanged, except that the linear-motor None case
            // does not require a scale pitch here.
            if (radioButtonRotaryApp.Checked)
            {
                if (radioButtonNone.Checked)
                {
                    if (comboBoxMotorEncType.SelectedIndex >= 0)
                    {
                        buttonAdvancedSettings.Enabled = true;
                        buttonGenerateGraphic.Enabled = true;
                        bShowButtons = true;
                        if ((buttonAdvancedSettings.Checked == false)
                            && (buttonGenerateGraphic.Checked == false))
                        {
                            buttonGenerateGraphic.Checked = true;
                        }
                    }
                }
                else if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                {
                    if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                    {
                        buttonAdvancedSettings.Enabled = true;
                        buttonGenerateGraphic.Enabled = true;
                        bShowButtons = true;
                        if ((buttonAdvancedSettings.Checked == false)
                            && (buttonGenerateGraphic.Checked == false))
                        {
                            buttonGenerateGraphic.Checked = true;
                        }
                    }
                }
            }
            else if (radioButtonLinearApp.Checked)
            {
                if (radioButtonRotaryMotor.Checked)
                {
                    if (radioButtonNone.Checked)
                    {
                        if (comboBoxMotorEncType.SelectedIndex >= 0)
                        {
                            buttonAdvancedSettings.Enabled = true;
                            buttonGenerateGraphic.Enabled = true;
                            bShowButtons = true;
                            if ((buttonAdvancedSettings.Checked == false)
                                && (buttonGenerateGraphic.Checked == false))
                            {
                                buttonGenerateGraphic.Checked = true;
                            }
                        }
                    }
                    else if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                    {
                        if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                        {
                            buttonAdvancedSettings.Enabled = true;
                            buttonGenerateGraphic.Enabled = true;
                            bShowButtons = true;
                            if ((buttonAdvancedSettings.Checked == false)
                                && (buttonGenerateGraphic.Checked == false))
                            {
                                buttonGenerateGraphic.Checked = true;
                            }
                        }
                    }
                }
                else if (radioButtonLinearMotor.Checked)
                {
                    if (radioButtonNone.Checked)
                    {
                        if (comboBoxMotorEncType.SelectedIndex >= 0)
                        {
                            buttonAdvancedSettings.Enabled = true;
                            buttonGenerateGraphic.Enabled = true;
                            bShowButtons = true;
                            if ((buttonAdvancedSettings.Checked == false)
                                && (buttonGenerateGraphic.Checked == false))
                            {
                                buttonGenerateGraphic.Checked = true;
                            }
                        }
                    }
                    else if (radioButtonSIL3andFC.Checked || radioButtonSIL3Only.Checked)
                    {
                        if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                        {
                            buttonAdvancedSettings.Enabled = true;
                            buttonGenerateGraphic.Enabled = true;
                            bShowButtons = true;
                            if ((buttonAdvancedSettings.Checked == false)
                                && (buttonGenerateGraphic.Checked == false))
                            {
                                buttonGenerateGraphic.Checked = true;
                            }
                        }
                    }
                }
            }
            groupBoxEncDev.Visible = bShowButtons;
            groupBoxEncDevWindow.Visible = bShowButtons;
            // If the panels are hidden (by a real sender, or because no graphic was shown yet) and
            // the graphic mode is active, the graphic is rebuilt with the current inputs.
            if (panel1.Visible == false)
            {
                if (buttonGenerateGraphic.Checked)
                {
                    buttonGenerateGraphic_Click(null, null);
                }
            }
        }

        private void ShowParamHelp_Click(object sender, System.EventArgs e)
        {
            // The help topic is looked up by the clicked control's Name, so each help control's
            // name must match a help entry, and the sender must be a Control or the cast throws.
            FormMainDialogYA.ShowParameterHelp(((Control)sender).Name);
        }

        /// <summary>
        /// Copies selected 4-bit fields of an encoder parameter's value into uiValue. OR only sets
        /// bits, so bits already set in uiValue stay set.
        /// </summary>
        private UInt32 GetEncoderValue(UInt32 uiValue, string strParamIdNo, Utilities.eEncoderGroup eEncGroup, string strEncType)
        {
            Utilities.MotorEncEntry tyEnc = null;
            List<Utilities.MotorEncEntry> encList = FormMainDialogYA.GetEncoderList(eEncGroup);
            if (encList != null)
            {
                // The encoder entry is found by exact, case-sensitive name. The first match wins.
                foreach (Utilities.MotorEncEntry encEntry in encList)
                {
                    if (strEncType == encEntry.Name)
                    {
                        tyEnc = encEntry;
                        break;
                    }
                }
            }
            if (tyEnc != null)
            {
                foreach (Utilities.Parameter param in tyEnc.lstParameters)
                {
                    // ParamId is matched by substring, so the first parameter whose id contains
                    // strParamIdNo is used.
                    if (param.ParamId.Contains(strParamIdNo))
                    {
                        string strDigits = param.Digits;
                        for (int i = 0; i < strDigits.Length; i++)
                        {
                            char chShift = strDigits[i];
                            // Shift binds tighter than &, so each step keeps one field of Value
                            // under a 0xF mask shifted by four times the character's code; a shift
                            // of 4 on 0x1234 keeps 0x30.
                            uiValue |= (UInt32)(param.Value & 0xF << ((byte)chShift * 4));
                        }
                        break;
                    }
                }
            }
            else
            {
                // An unknown encoder name shows an error box and returns uiValue unchanged. A
                // known encoder without a matching parameter also returns it unchanged, without a
                // message.
                message = ELTAZA.Properties.ASM7Strings.InvalidMotorEncoderTypeSelected + strEncType;
                System.Windows.Forms.MessageBox.Show(message, ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
            }
            return uiValue;
        }

        /// <summary>
        /// Static so that it can be used without a page instance. The match is by exact name, and
        /// only the literal "yes" counts as multi-turn.
        /// </summary>
        public static bool IsMultiTurnEncoder(Utilities.eEncoderGroup eEncGroup, string strEncType)
        {
            bool bIsMultiTurn = false;
            Utilities.MotorEncEntry tyEnc = null;
            List<Utilities.MotorEncEntry> encList = FormMainDialogYA.GetEncoderList(eEncGroup);
            if (encList != null)
            {
                foreach (Utilities.MotorEncEntry encEntry in encList)
                {
                    if (strEncType == encEntry.Name)
                    {
                        tyEnc = encEntry;
                        break;
                    }
                }
            }
            if (tyEnc != null)
            {
                if (tyEnc.MultiTurn == "yes")
                {
                    bIsMultiTurn = true;
                }
            }
            else
            {
                // An unknown name shows an error and counts as not multi-turn.
                string Message = ELTAZA.Properties.ASM7Strings.InvalidMotorEncoderTypeSelected + strEncType;
                System.Windows.Forms.MessageBox.Show(Message, ELTAZA.Properties.ASM7Strings.Error,
                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return bIsMultiTurn;
        }

        /// <summary>
        /// Returns the resolution of the named encoder, or 0 after an error box when the name is
        /// not in the list.
        /// </summary>
        private int GetEncoderResolution(Utilities.eEncoderGroup eEncGroup, string strEncType)
        {
            int iResolution = 0;
            Utilities.MotorEncEntry tyEnc = null;
            List<Utilities.MotorEncEntry> encList = FormMainDialogYA.GetEncoderList(eEncGroup);
            if (encList != null)
            {
                foreach (Utilities.MotorEncEntry encEntry in encList)
                {
                    if (strEncType == encEntry.Name)
                    {
                        tyEnc = encEntry;
                        break;
                    }
                }
            }
            if (tyEnc != null)
            {
                iResolution = tyEnc.Resolution;
            }
            else
            {
                message = ELTAZA.Properties.ASM7Strings.InvalidMotorEncoderTypeSelected + strEncType;
                System.Windows.Forms.MessageBox.Show(message, ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
            }
            return iResolution;
        }

        private void CenterTextLabelPosition(GroupBox tBox, Label tLabel)
        {
            // Callers must make the label visible before centering, or the position is left
            // unchanged.
            if (!tLabel.Visible)
                return; // no handle for a hidden label: Mono would create it outside its group box
            using (Graphics graphics = tLabel.CreateGraphics())
            {
                // The text is measured rather than the label size being used, so the text itself
                // is centered. For a box 120 wide and text 40 wide, Left becomes 40.
                SizeF strSize = graphics.MeasureString(tLabel.Text, tLabel.Font);

                // Left and Top are relative to the label's parent, so the result centers on the
                // group box only while the label sits directly in it.
                int strLabelCenterX = (tBox.Width - (int)strSize.Width) / 2;
                int strLabelCenterY = (tBox.Height - (int)strSize.Height) / 2;

                tLabel.Left = strLabelCenterX;
                tLabel.Top = strLabelCenterY;
            }
        }
        private void tlpMotorEncoder_Resize(object sender, System.EventArgs e)
        {
            // The box sizes change with the layout, so the unit labels are centered again.
            CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
            CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);
        }

        #region application, motor, external encoder and user unit selection

        private void radioButtonRotaryApp_CheckedChanged(object sender, System.EventArgs e)
        {
            // Returns unless the sender became checked, so the reset runs once per switch and not
            // again for the button that was unchecked.
            if (!((RadioButton)sender).Checked)
                return;
            ResetUserUnitMode();
            // Both motor buttons are unchecked first so that the later checking of the rotary
            // motor is a real change and raises its CheckedChanged.
            radioButtonRotaryMotor.Checked = false;
            radioButtonLinearMotor.Checked = false;
            rotaryMotor = false;
            linearMotor = false;
            ResetExternalEncoderSelection();
            resetAllControlElelements();
            clearGraphics();
            groupBoxMotorMaxSpeed.Enabled = false;
            // The motor choice is editable only for a linear application, since a rotary
            // application is fixed to a rotary motor.
            groupBoxMotorSelection.Enabled = radioButtonLinearApp.Checked;
            if (radioButtonRotaryApp.Checked)
            {
                radioButtonRotaryMotor.Checked = true; // a rotary application has a rotary motor
            }
        }

        private void radioButtonRotaryMotor_CheckedChanged(object sender, System.EventArgs e)
        {
            // Returns unless the sender became checked; both flags are then read from the buttons
            // themselves.
            if (!((RadioButton)sender).Checked)
                return;
            rotaryMotor = radioButtonRotaryMotor.Checked;
            linearMotor = radioButtonLinearMotor.Checked;
            ResetUserUnitMode();
            ResetExternalEncoderSelection();
            clearGraphics();
            // The encoder list depends on the motor type; refilling it also clears the selection,
            // so every dependent input below is reset.
            FillEncoderComboBox(comboBoxMotorEncType, rotaryMotor ? Utilities.eEncoderGroup.eRotaryMotor : Utilities.eEncoderGroup.eLinearMotor);
            groupBoxMotorEncType.Text = rotaryMotor ? ASM7Strings.MotorEncoderType : ASM7Strings.MotorEncoderInterfaceNSerialConverterType;
            groupBoxMotorEncType.Visible = true;
            radioButtonMotorDirFwd.Checked = false;
            radioButtonMotorDirRev.Checked = false;
            groupBoxMotorDir.Visible = true;
            groupBoxMotorMaxSpeed.Text = rotaryMotor ? ASM7Strings.MotorMaximumSpeedRpm1 : ASM7Strings.MotorMaximumSpeedMmS1;
            groupBoxMotorMaxSpeed.Enabled = true;
            // Clearing the text raises TextChanged when text was present, which re-runs the
            // enabling checks.
            textBoxMotorMaxSpeed.Clear();
            textBoxScalePitchSIL2.Clear();
            groupBoxEncoderScalePitchSIL2.Visible = linearMotor;
            rbMotorEncUsageIncr.Checked = false;
            rbMotorEncUsageAbsSingleTurn.Checked = false;
            rbMotorEncUsageAbsMultiTurn.Checked = false;
            groupBoxMotorEncUsage.Visible = false;
            groupBoxMultiturn.Visible = false;
            // Same rule as in the direction and encoder type handlers: SIL3-and-fully-closed only
            // for rotary motors.
            radioButtonSIL3andFC.Enabled = rotaryMotor;
            SetCheckAndCommitButtonState();
        }

        private void radioButtonNone_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!radioButtonNone.Checked)
                return;
            // Clears the external encoder type selection and hides its inputs. The sender is
            // forwarded, so the SIL3 handler hides the panels and regenerates the graphic if
            // needed.
            extEncoder = false;
            comboBoxEncoderTypeSIL3.SelectedIndex = -1;
            ShowExternalEncoderInputs(false);
            comboBoxEncoderTypeSIL3_SelectedIndexChanged(sender, e);
            SetCheckAndCommitButtonState();
        }

        /// <summary>
        /// SIL3 only or SIL3 and fully closed: both use the same external encoder inputs
        /// </summary>
        private void radioButtonSIL3andFC_CheckedChanged(object sender, System.EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
                return;
            // The list and inputs are reset only when coming from no external encoder. Switching
            // between the two SIL3 options keeps the selected type, direction and pitch.
            if (!extEncoder)
            {
                // Rotary applications list rotary external encoders; linear applications list
                // serial converter types from the linear external group.
                FillEncoderComboBox(comboBoxEncoderTypeSIL3, radioButtonRotaryApp.Checked ? Utilities.eEncoderGroup.eRotaryExternal : Utilities.eEncoderGroup.eLinearExternal);
                radioButtonEncDirEqSIL3.Checked = false;
                radioButtonEncDirRevSIL3.Checked = false;
                textBoxScalePitchSIL3.Clear();
                extEncoder = true;
            }
            labelEncScuType.Text = radioButtonRotaryApp.Checked ? ASM7Strings.EncoderType : ASM7Strings.SerialConverterType;
            ShowExternalEncoderInputs(true);
            comboBoxEncoderTypeSIL3_SelectedIndexChanged(sender, e);
            SetCheckAndCommitButtonState();
        }

        private void comboBoxPosUnits_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The ball screw lead unit follows the position unit: "mm" or, for anything else, µm.
            labelBSLunits.Text = (GetPositionUnit() == "mm") ? "mm" : "µm";
            SetEncoderDeviationGroupText();
            SetCheckAndCommitButtonState();
        }

        /// <summary>
        /// user units from the graphic: shows the gear boxes, linear feed and units that CheckAndCommit derives the user units from
        /// </summary>
        private void buttonGenerateGraphic_Click(object sender, System.EventArgs e)
        {
            // Choosing the graphic mode discards any earlier advanced-settings result, so the
            // deviation unit and commit logic use the graphic's units.
            newASD.resetApplySuccess(false);
            bool bRotaryApp = radioButtonRotaryApp.Checked;
            groupBoxPosUnits.Visible = true;
            groupBoxVelUnits.Visible = true;
            // The position unit can be chosen only for a linear application without an external
            // encoder; otherwise the label shows degrees (rotary) or µm (linear).
            comboBoxPosUnits.Visible = !bRotaryApp && radioButtonNone.Checked;
            labelPosUnits.Text = bRotaryApp ? ASM7Strings.Degree : ASM7Strings.MicronUm;
            labelPosUnits.Visible = !comboBoxPosUnits.Visible;
            comboBoxVelUnits.Visible = bRotaryApp;
            labelVelUnits.Text = "mm/s";
            labelVelUnits.Visible = !bRotaryApp;
            CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
            CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);

            // The motor-side gear box is shown for rotary motors, and the external-encoder gear
            // box only for a rotary application with an external encoder.
            foreach (Control tCtrl in new Control[] { labelGBSIL2, labelSIL2input, labelSIL2output, textBoxGBSIL2input, textBoxGBSIL2output })
                tCtrl.Visible = radioButtonRotaryMotor.Checked;
            foreach (Control tCtrl in new Control[] { labelGBSIL3, labelSIL3input, labelSIL3output, textBoxGBSIL3input, textBoxGBSIL3output })
                tCtrl.Visible = bRotaryApp && extEncoder;
            // The ball screw lead applies only to a linear application driven by a rotary motor.
            groupBoxBSL.Visible = !bRotaryApp && radioButtonRotaryMotor.Checked;
            labelBSLunits.Text = (GetPositionUnit() == "mm") ? "mm" : "µm";

            // The flags ensure each paint handler is attached once; adding it again on every click
            // would run the drawing several times per repaint.
            if (!m_bPanel1PaintEventAdded)
            {
                panel1.Paint += new PaintEventHandler(panel1_Paint);
                m_bPanel1PaintEventAdded = true;
            }
            if (!m_bPanel2PaintEventAdded)
            {
                panel2.Paint += new PaintEventHandler(panel2_Paint);
                m_bPanel2PaintEventAdded = true;
            }
            panel1.Visible = true;
            // The second panel is drawn only when an external encoder exists.
            panel2.Visible = extEncoder;
            panel1.Invalidate();
            panel2.Invalidate();
            SetEncoderDeviationGroupText();
            SetCheckAndCommitButtonState();
        }

        /// <summary>
        /// user units from the advanced settings: numerators, denominators and unit texts entered directly
        /// </summary>
        private void buttonAdvancedSettings_Click(object sender, System.EventArgs e)
        {
            newASD.Text = buttonAdvancedSettings.Text;
            // Opens the settings dialog modally; its apply result decides the mode.
            newASD.Initialize();
            newASD.ShowDialog(this);
            // On success the graphic is removed because the user units now come from the dialog.
            // On cancel or failure the page falls back to the graphic mode and redraws it.
            if (newASD.wasASDApplySuccessful())
            {
                buttonAdvancedSettings.Checked = true;
                clearGraphics();
            }
            else
            {
                buttonGenerateGraphic.Checked = true;
                buttonGenerateGraphic_Click(null, null);
            }
            SetCheckAndCommitButtonState();
        }

        private void ResetUserUnitMode()
        {
            // Both user-unit buttons are unchecked and disabled until the enabling checks unlock
            // them again, and any advanced-settings result is discarded.
            newASD.resetApplySuccess(false);
            buttonAdvancedSettings.Checked = false;
            buttonGenerateGraphic.Checked = false;
            buttonAdvancedSettings.Enabled = false;
            buttonGenerateGraphic.Enabled = false;
        }

        private void ResetExternalEncoderSelection()
        {
            // All three options are unchecked, so no external encoder choice remains until the
            // group is enabled again.
            radioButtonNone.Checked = false;
            radioButtonSIL3andFC.Checked = false;
            radioButtonSIL3Only.Checked = false;
            extEncoder = false;
            groupBoxExternalEncoder.Enabled = false;
            ShowExternalEncoderInputs(false);
        }

        private void ShowExternalEncoderInputs(bool bShow)
        {
            comboBoxEncoderTypeSIL3.Visible = bShow;
            labelEncScuType.Visible = bShow;
            picSerConvType.Visible = bShow;
            groupBoxExtEncDir.Visible = bShow;
            // The SIL3 scale pitch exists only for linear applications.
            groupBoxEncoderScalePitchSIL3.Visible = bShow && radioButtonLinearApp.Checked;
        }

        private static void FillEncoderComboBox(ComboBox tComboBox, Utilities.eEncoderGroup eEncGroup)
        {
            // The selection is cleared before the items, so the box ends with no selection. A null
            // encoder list leaves it empty.
            tComboBox.SelectedIndex = -1;
            tComboBox.Items.Clear();
            List<Utilities.MotorEncEntry> encList = FormMainDialogYA.GetEncoderList(eEncGroup);
            if (encList != null)
            {
                foreach (Utilities.MotorEncEntry encEntry in encList)
                {
                    tComboBox.Items.Add(encEntry.Name);
                }
            }
        }

        private string GetPositionUnit()
        {
            string strPosUnit = "", strVelUnit = "";
            ushort usRotaryFactor = 0;
            uint uiLinearFactor = 0;
            float fDivisor = 0;
            Utilities.eEncoderGroup eEncGroup = Utilities.eEncoderGroup.eRotaryMotor;
            // Only the position unit is needed; the other outputs of GetApplicationSetup go into
            // throwaway locals with neutral defaults.
            GetApplicationSetup(ref strPosUnit, ref strVelUnit, ref usRotaryFactor, ref uiLinearFactor, ref fDivisor, ref eEncGroup);
            return strPosUnit;
        }

        /// <summary>
        /// the encoder deviation is given in position user units: from the advanced settings, from the graphic or, while none is set, in increments
        /// </summary>
        private void SetEncoderDeviationGroupText()
        {
            string strUnit = ASM7Strings.Increments;
            // Priority: a successfully applied advanced setting gives the first user unit, then a
            // non-empty graphic position unit, and otherwise raw increments.
            if (buttonAdvancedSettings.Checked && newASD.wasASDApplySuccessful())
            {
                strUnit = m_tDeviceParam.getUserUnits()[0];
            }
            else if (buttonGenerateGraphic.Checked && GetPositionUnit() != "")
            {
                strUnit = GetPositionUnit();
            }
            groupBoxEncDev.Text = ASM7Strings.EncoderDeviation + " [" + strUnit + "]";
            // The deviation window is always given in milliseconds, whatever the user units are.
            groupBoxEncDevWindow.Text = ASM7Strings.EncoderDeviationWindow + " [ms]";
        }

        #endregion
    }
}
