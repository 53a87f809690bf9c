using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELTAZA.Properties;
using System.Drawing;

namespace ELTAZA
{
    public partial class MotorEncoderParam : UserControl
    {
        public static bool s_bReloadData = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void MotorEncoderParam_VisibleChanged(object sender, System.EventArgs e)
        {
            if (this.Visible)
            {
                if (s_bReloadData)
                {
                    MotorEncoderParamLoad();
                }
                MotorEncoderParamShow();
                s_bReloadData = false;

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
            if ((s_bReloadData || m_tDeviceParam.getOpenExisting()) && EltaZameter.Pc008A[2] == "GFX")
            {
                if (radioButtonRotaryApp.Checked && rotaryMotor)
                {
                    comboBoxPosUnits.Visible = false;
                    labelPosUnits.Text = ELTAZA.Properties.ASM7Strings.Degree;
                    CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
                    labelPosUnits.Visible = true;

                    if(string.Equals(EltaZameter.Pc008E[1] + EltaZameter.Pc008F[1] + EltaZameter.Pc0090[1] + EltaZameter.Pc0091[1], ELTAZA.Properties.ASM7Strings.DegreeS))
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

                    if (extEncoder == false)
                    {
                        if (string.Equals(EltaZameter.Pc008A[1], "mm"))
                        {
                            comboBoxPosUnits.SelectedIndex = 1;
                        }
                        else if (string.Equals(EltaZameter.Pc008A[1] + EltaZameter.Pc008B[1] + EltaZameter.Pc008C[1], "micron"))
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
                        if (string.Equals(EltaZameter.Pc008A[1], "mm"))
                        {
                            comboBoxPosUnits.SelectedIndex = 1;
                        }
                        else if (string.Equals(EltaZameter.Pc008A[1] + EltaZameter.Pc008B[1] + EltaZameter.Pc008C[1], ELTAZA.Properties.ASM7Strings.Micron))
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
                if (radioButtonLinearApp.Checked == true &&
                    radioButtonRotaryMotor.Checked == true)
                {
                    int ind = EltaZameter.Pc0074[2].IndexOf("*");
                    string strLinFeed = EltaZameter.Pc0074[2].Remove(ind);
                    textBoxLinearFeed.Text = strLinFeed;
                }
            }
        }

        public void SetCheckAndCommitButtonState()
        {
            if (buttonGenerateGraphic.Checked || buttonAdvancedSettings.Checked)
            {
                if (comboBoxMotorEncType.SelectedIndex >= 0)
                {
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
            if (comboBoxMotorEncType.SelectedIndex >= 0)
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
            }
            SetCheckAndCommitButtonState();
        }

        private void comboBoxMotorEncType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool bShowButtons = buttonGenerateGraphic.Enabled;
            groupBoxExternalEncoder.Enabled = false;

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
                        rbMotorEncUsageAbsMultiTurn.Checked = false;
                        rbMotorEncUsageAbsMultiTurn.Enabled = false;
                        rbMotorEncUsageAbsMultiTurn.Visible = false;
                    }
                    groupBoxMotorEncUsage.Visible = true;
                    rbMotorEncUsageAbsMultiTurn_CheckedChanged(null, null);
                }
                else if (radioButtonLinearMotor.Checked)
                {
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
                groupBoxEncoderScalePitchSIL2.Visible = true;
                if ((comboBoxMotorEncType.SelectedIndex >= 0) && (comboBoxEncoderTypeSIL3.SelectedIndex >= 0))
                {
                    buttonAdvancedSettings.Enabled = true;
                    buttonGenerateGraphic.Enabled = true;
                    bShowButtons = true;
                }
            }

            groupBoxEncDev.Visible = bShowButtons;
            groupBoxEncDevWindow.Visible = bShowButtons;
        }

        private void rbMotorEncUsageAbsMultiTurn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbMotorEncUsageAbsMultiTurn.Checked)
            {
                groupBoxMultiturn.Visible = true;
                textBoxMultiturnLimit.Text = "65535";
            }
            else
            {
                groupBoxMultiturn.Visible = false;
            }
        }

        private void numericTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false) && (e.KeyChar != '.') && (e.KeyChar != '-'))
            {
                e.Handled = true;
            }
        }

        private void noFractionsTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if ((Char.IsDigit(e.KeyChar) == false) && (Char.IsControl(e.KeyChar) == false))
            {
                e.Handled = true;
            }
        }

        private void textBoxMotorMaxSpeed_TextChanged(object sender, System.EventArgs e)
        {
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxMotorMaxSpeed.Text.Length < 2))     // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }

        private void textBoxMotorMaxSpeed_Leave(object sender, System.EventArgs e)
        {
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
            comboBoxMotorEncType_SelectedIndexChanged(null, null);
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxScalePitchSIL2.Text.Length < 2))    // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }
        private void textBoxScalePitchSIL3_TextChanged(object sender, System.EventArgs e)
        {
            if (panel1.Visible == false ||        // panel1 in Client Dialog is the displayed picture box
                (textBoxScalePitchSIL3.Text.Length < 2))    // (server display could be SIL2 as well!)
            {
                comboBoxEncoderTypeSIL3_SelectedIndexChanged(null, null);
            }
        }

        private void textBoxScalePitchSIL2_Leave(object sender, System.EventArgs e)
        {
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
            if (sender != null)
            {
                panel1.Visible = false;
                panel2.Visible = false;
            }
            string strEncType = string.Empty;
            if (comboBoxEncoderTypeSIL3.SelectedItem != null)
            {
                strEncType = comboBoxEncoderTypeSIL3.SelectedItem.ToString();
            }
            if (strEncType.ToLower().Contains("resolver"))
            {
                textBoxGBSIL3input.MaxLength = 5; // up to 65535
            }
            else
            {
                if (textBoxGBSIL3input.TextLength > 4)
                {
                    textBoxGBSIL3input.Text = "8192";
                }
                textBoxGBSIL3input.MaxLength = 4;
            }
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
            FormMainDialogYA.ShowParameterHelp(((Control)sender).Name);
        }

        private UInt32 GetEncoderValue(UInt32 uiValue, string strParamIdNo, Utilities.eEncoderGroup eEncGroup, string strEncType)
        {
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
                foreach (Utilities.Parameter param in tyEnc.lstParameters)
                {
                    if (param.ParamId.Contains(strParamIdNo))
                    {
                        string strDigits = param.Digits;
                        for (int i = 0; i < strDigits.Length; i++)
                        {
                            char chShift = strDigits[i];
                            uiValue |= (UInt32)(param.Value & 0xF << ((byte)chShift * 4));
                        }
                        break;
                    }
                }
            }
            else
            {
                message = ELTAZA.Properties.ASM7Strings.InvalidMotorEncoderTypeSelected + strEncType;
                System.Windows.Forms.MessageBox.Show(message, ELTAZA.Properties.ASM7Strings.Error, buttonOK, iconError);
            }
            return uiValue;
        }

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
                string Message = ELTAZA.Properties.ASM7Strings.InvalidMotorEncoderTypeSelected + strEncType;
                System.Windows.Forms.MessageBox.Show(Message, ELTAZA.Properties.ASM7Strings.Error,
                     System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return bIsMultiTurn;
        }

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
            using (Graphics graphics = tLabel.CreateGraphics())
            {
                SizeF strSize = graphics.MeasureString(tLabel.Text, tLabel.Font);

                int strLabelCenterX = (tBox.Width - (int)strSize.Width) / 2;
                int strLabelCenterY = (tBox.Height - (int)strSize.Height) / 2;

                tLabel.Left = strLabelCenterX;
                tLabel.Top = strLabelCenterY;
            }
        }
        private void tlpMotorEncoder_Resize(object sender, System.EventArgs e)
        {
            CenterTextLabelPosition(groupBoxPosUnits, labelPosUnits);
            CenterTextLabelPosition(groupBoxVelUnits, labelVelUnits);
        }
    }
}
