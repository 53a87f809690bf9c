using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Globalization;
using ASM7SCTL;
using ELTAZA;
using ELTAZA.Properties;
using System.Drawing.Drawing2D;
using SCTLParamView;

namespace ELTAZA
{
    /// <summary>
    /// tab containing parameters related to Motor and External Encoder
    /// </summary>
    public partial class MotorEncoderParam : System.Windows.Forms.UserControl
    {
        #region members

        private System.Windows.Forms.MessageBoxButtons buttonOK = MessageBoxButtons.OK;

        /// <summary>
        /// The constructor sets this to Hand; None is only the initial value.
        /// </summary>
        private System.Windows.Forms.MessageBoxIcon iconError = MessageBoxIcon.None;

        private System.ComponentModel.IContainer components = null;

        private NumberFormatInfo invInfo;
        private string message, caption;
        private int index;
        private string tempString;
        bool gelungen = false;
        private bool extEncoder = false;
        private bool rotaryMotor = false;
        private bool linearMotor = false;
        private bool portFisAnalog = false;
        private float minSingle, maxSingle;
        private string parameterTyp;
        private string units;
        private FormUserUnits newASD;
        private bool checkBoxDciOrAiChecked = false;

        private bool sIL3 = false;

        /// <summary>
        /// internal entry list for SIL2 encoder
        /// </summary>
        private List<DataEntry> cbSIL2entries;

        /// <summary>
        /// internal entry list for Enc SIL2 position units
        /// </summary>
        private List<DataEntry> cbPosUnitsEntries;

        /// <summary>
        /// internal entry list for Enc SIL2 velocity units
        /// </summary>
        private List<DataEntry> cbVelUnitsEntries;

        /// <summary>
        /// internal entry list for SIL3 encoder
        /// </summary>
        private List<DataEntry> cbSIL3entries;

        private uint uiGbSIL2Input = 0, uiGbSIL2Output = 0, uiGbSIL3Input = 0, uiGbSIL3Output = 0;

        private float linearFeed = 0.0f;
        private double ratio1 = 0, ratio2 = 0;
        private double ratioGB1 = 0, ratioGB2 = 0;
        private string description = null;
        private string[] stringArray;

        private string accUnit = string.Empty;

        /// <summary>
        /// Label for position units
        /// </summary>
        private System.Windows.Forms.Label labelPosUnits;

        /// <summary>
        /// Label for velocity units
        /// </summary>
        private System.Windows.Forms.Label labelVelUnits;

        /// <summary>
        /// Graphic representation for panel1
        /// </summary>
        private System.Drawing.Bitmap panel1Bitmap;

        /// <summary>
        /// Graphic representation for panel2
        /// </summary>
        private System.Drawing.Bitmap panel2Bitmap;

        private bool m_bPanel1PaintEventAdded = false;
        private bool m_bPanel2PaintEventAdded = false;

        private GeneralDeviceParam m_tDeviceParam;

        private System.Windows.Forms.TableLayoutPanel tlpMotorEncoder;
        private System.Windows.Forms.GroupBox groupBoxMotorMaxSpeed;
        private System.Windows.Forms.TextBox textBoxMotorMaxSpeed;
        private System.Windows.Forms.GroupBox groupBoxEncoderScalePitchSIL3;
        private System.Windows.Forms.Label labelMicroMeterSIL3;
        private System.Windows.Forms.TextBox textBoxScalePitchSIL3;
        private System.Windows.Forms.GroupBox groupBoxBasicApplication;
        private System.Windows.Forms.RadioButton radioButtonLinearApp;
        private System.Windows.Forms.RadioButton radioButtonRotaryApp;
        private System.Windows.Forms.GroupBox groupBoxMotorSelection;
        private System.Windows.Forms.RadioButton radioButtonLinearMotor;
        private System.Windows.Forms.RadioButton radioButtonRotaryMotor;
        private System.Windows.Forms.GroupBox groupBoxExternalEncoder;
        private System.Windows.Forms.ComboBox comboBoxEncoderTypeSIL3;
        private System.Windows.Forms.Label labelEncScuType;
        private System.Windows.Forms.RadioButton radioButtonSIL3Only;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private System.Windows.Forms.RadioButton radioButtonSIL3andFC;
        private System.Windows.Forms.GroupBox groupBoxMotorEncType;
        private System.Windows.Forms.ComboBox comboBoxMotorEncType;
        private System.Windows.Forms.GroupBox groupBoxMotorDir;
        private System.Windows.Forms.RadioButton radioButtonMotorDirRev;
        private System.Windows.Forms.RadioButton radioButtonMotorDirFwd;
        private System.Windows.Forms.GroupBox groupBoxExtEncDir;
        private System.Windows.Forms.RadioButton radioButtonEncDirRevSIL3;
        private System.Windows.Forms.RadioButton radioButtonEncDirEqSIL3;
        private System.Windows.Forms.GroupBox groupBoxBSL;
        private System.Windows.Forms.Label labelLFinstruction;
        private System.Windows.Forms.TextBox textBoxLinearFeed;
        private System.Windows.Forms.Label labelBSLunits;
        private System.Windows.Forms.PictureBox panel1;
        private System.Windows.Forms.Label labelGBSIL2;
        private System.Windows.Forms.Label labelSIL2input;
        private System.Windows.Forms.TextBox textBoxGBSIL2input;
        private System.Windows.Forms.Label labelSIL2output;
        private System.Windows.Forms.TextBox textBoxGBSIL2output;
        private System.Windows.Forms.PictureBox panel2;
        private System.Windows.Forms.Label labelGBSIL3;
        private System.Windows.Forms.TextBox textBoxGBSIL3input;
        private System.Windows.Forms.TextBox textBoxGBSIL3output;
        private System.Windows.Forms.Label labelSIL3output;
        private System.Windows.Forms.Label labelSIL3input;
        private System.Windows.Forms.GroupBox groupBoxPosUnits;
        private System.Windows.Forms.ComboBox comboBoxPosUnits;
        private System.Windows.Forms.GroupBox groupBoxEncoderScalePitchSIL2;
        private System.Windows.Forms.Label labelMicroMeterSIL2;
        private System.Windows.Forms.TextBox textBoxScalePitchSIL2;
        private System.Windows.Forms.GroupBox groupBoxVelUnits;
        private System.Windows.Forms.ComboBox comboBoxVelUnits;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBoxUserUnits;
        private System.Windows.Forms.RadioButton buttonAdvancedSettings;
        private System.Windows.Forms.RadioButton buttonGenerateGraphic;
        private System.Windows.Forms.PictureBox picAppRotLin;
        private System.Windows.Forms.PictureBox picMotorSelection;
        private System.Windows.Forms.PictureBox picMotorDir;
        private System.Windows.Forms.PictureBox picMotorMaxSpeed;
        private System.Windows.Forms.PictureBox picExtEncScalePitch;
        private System.Windows.Forms.PictureBox picMotorRotLin;
        private System.Windows.Forms.PictureBox picSerConvType;
        private System.Windows.Forms.PictureBox picExtEncDir;
        private System.Windows.Forms.PictureBox picLinearFeed;
        private System.Windows.Forms.PictureBox picGearBoxLeft;
        private System.Windows.Forms.PictureBox picGearBoxRight;
        private System.Windows.Forms.PictureBox picPosUnits;
        private System.Windows.Forms.PictureBox picMotorEncScalePitch;
        private System.Windows.Forms.PictureBox picVelUnits;
        private System.Windows.Forms.PictureBox picUserUnitsInputMode;
        private System.Windows.Forms.PictureBox picExtEncType;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelGearBox1;
        private System.Windows.Forms.GroupBox groupBoxMultiturn;
        private System.Windows.Forms.PictureBox picMultiturn;
        private System.Windows.Forms.TextBox textBoxMultiturnLimit;
        private System.Windows.Forms.GroupBox groupBoxMotorEncUsage;
        private System.Windows.Forms.PictureBox picMotorEncUsage;
        private System.Windows.Forms.RadioButton rbMotorEncUsageAbsMultiTurn;
        private System.Windows.Forms.RadioButton rbMotorEncUsageAbsSingleTurn;
        private System.Windows.Forms.RadioButton rbMotorEncUsageIncr;
        private System.Windows.Forms.GroupBox groupBoxEncDev;
        private System.Windows.Forms.PictureBox picEncDev;
        private System.Windows.Forms.TextBox textBoxEncDev;
        private System.Windows.Forms.GroupBox groupBoxEncDevWindow;
        private System.Windows.Forms.PictureBox picEncDevWnd;
        private System.Windows.Forms.TextBox textBoxEncDevWindow;



        #endregion members

        /// <summary>
        /// constructor
        /// </summary>
        public MotorEncoderParam(GeneralDeviceParam tDeviceParam)
        {
            // This must run first, because every statement below reads or changes controls it
            // creates.
            InitializeComponent();

            // The Disposed handler frees the two cached panel bitmaps.
            this.Disposed += new EventHandler(OnDispose);

            this.m_tDeviceParam = tDeviceParam;

            // The invariant format keeps decimal separators independent of the user's culture
            // wherever values are parsed or formatted with invInfo.
            invInfo = NumberFormatInfo.InvariantInfo;

            // we start without the option to upload data from an external Encoder
            sIL3 = false;

            // no operation successful at start-up
            gelungen = false;

            // One FormUserUnits instance is created per control and kept in newASD.
            newASD = new FormUserUnits();

            // members belonging to SIL3 must be initially disabled
            buttonAdvancedSettings.Enabled = false;

            buttonGenerateGraphic.Enabled = false;

            groupBoxMotorSelection.Enabled = false;

            groupBoxExternalEncoder.Enabled = false;

            // Label position units
            labelPosUnits = new Label();
            // This label is created in code, not by the designer, so its parent, font and
            // visibility are set here. It shows inside groupBoxPosUnits.
            labelPosUnits.Parent = groupBoxPosUnits;
            labelPosUnits.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            labelPosUnits.AutoSize = true;
            labelPosUnits.Visible = false;

            // initially not visible
            groupBoxPosUnits.Visible = false;

            // initially not visible
            groupBoxEncDev.Visible = false;

            // initially not visible
            groupBoxEncDevWindow.Visible = false;

            // Label velocity units
            labelVelUnits = new Label();
            // This is the same set-up as labelPosUnits, but inside groupBoxVelUnits.
            labelVelUnits.Parent = groupBoxVelUnits;
            labelVelUnits.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
            labelVelUnits.AutoSize = true;
            labelVelUnits.Visible = false;

            // initially not visible
            groupBoxVelUnits.Visible = false;

            // initially not visible
            groupBoxMotorEncType.Visible = false;

            // initially not visible
            groupBoxMotorEncUsage.Visible = false;

            // initially not visible
            groupBoxMultiturn.Visible = false;

            // initially not visible
            groupBoxMotorDir.Visible = false;
            // Only the forward button is unchecked here; resetAllControlElelements clears both
            // direction buttons.
            radioButtonMotorDirFwd.Checked = false;

            //
            // hide diagrams for SIL2 encoder
            //
            labelGBSIL2.Visible = false;
            labelSIL2input.Visible = false;
            labelSIL2output.Visible = false;
            textBoxGBSIL2input.Visible = false;
            textBoxGBSIL2output.Visible = false;
            groupBoxEncoderScalePitchSIL2.Visible = false;
            groupBoxBSL.Visible = false;

            //
            // hide diagrams for SIL3 encoder
            //
            labelGBSIL3.Visible = false;
            labelSIL3input.Visible = false;
            labelSIL3output.Visible = false;
            textBoxGBSIL3input.Visible = false;
            textBoxGBSIL3output.Visible = false;
            labelEncScuType.Visible = false;
            groupBoxExtEncDir.Visible = false;
            groupBoxEncoderScalePitchSIL3.Visible = false;

            // List with SIL2 encoder entries
            cbSIL2entries = new List<DataEntry>();

            // List with SIL3 encoder entries
            cbSIL3entries = new List<DataEntry>();

            // List with position unit entries
            cbPosUnitsEntries = new List<DataEntry>();

            // List with velocity unit entries
            cbVelUnitsEntries = new List<DataEntry>();

            // description of user input (used to set description in parameter table)
            description = null;

            // gearbox SIL2 input
            uiGbSIL2Input = 0;

            // gearbox SIL2 output
            uiGbSIL2Output = 0;

            // gearbox SIL3 input
            uiGbSIL3Input = 0;

            // gearbox SIL3 output
            uiGbSIL3Output = 0;

            // member linearFeed is set to 0
            linearFeed = 0.0f;

            // minimal allowed value of parameters (initially set to 0 = not set)
            minSingle = 0.0f;

            // maximum allowed value of parameters (initially set to 0 = not set)
            maxSingle = 0.0f;

            // ratios are initially set to 0
            ratio1 = 0.0;
            ratio2 = 0.0;
            ratioGB1 = 0.0;
            ratioGB2 = 0.0;

            // The four slots match the four two-character entries that assignCharacters writes.
            // They stay null until it is called with a length from 1 to 8.
            stringArray = new string[4];
            stringArray[0] = null;
            stringArray[1] = null;
            stringArray[2] = null;
            stringArray[3] = null;

            // accUnit is initially empty
            accUnit = string.Empty;

            // Parameter belongs not to analog port
            portFisAnalog = false;

            // is checked if DCI or AI is selected within SIL 2 encoder group box (SIL 3 is checked, as well if the user toggles between both,
            // cause settings are same and we do not want to process this info again)
            checkBoxDciOrAiChecked = false;

            // apparently the dialog window is started via another route, so the buttonOK has to be set before the call
            buttonOK = MessageBoxButtons.OK;
            // This replaces the field initializer None, so error boxes from this control show the
            // Hand icon.
            iconError = MessageBoxIcon.Hand;

            // set message to null
            message = null;

            // set caption to null
            caption = null;

            // initially no external Encoder checked
            extEncoder = false;

            // initially no rotary motor checked
            rotaryMotor = false;

            // initially no linear motor checked
            linearMotor = false;

            // temporary index
            index = 0;

            // temporary string
            tempString = null;

            // unset RadioButtons
            radioButtonRotaryMotor.Checked = false;
            // Neither motor type is selected at start, so the linear-application branches of both
            // drawings draw nothing until one is checked.
            radioButtonLinearMotor.Checked = false;

            // Motor speed info should not be enabled at start-up
            groupBoxMotorMaxSpeed.Enabled = false;

            // no paint event handlers added yet
            m_bPanel1PaintEventAdded = false;
            m_bPanel2PaintEventAdded = false;

            // This flag is cleared whenever a new instance is constructed.
            s_bReloadData = false;
        }

        private void OnDispose(object sender, EventArgs e)
        {
            // The bitmaps are never assigned in this file, so either may still be null when the
            // control is disposed.
            if (panel1Bitmap != null)
                panel1Bitmap.Dispose();
            if (panel2Bitmap != null)
                panel2Bitmap.Dispose();

            // Dropping the references leaves no field pointing to a disposed Bitmap.
            panel1Bitmap = null;
            panel2Bitmap = null;
        }

        /// <summary>
        /// Method to fill stringArray with the characters of a given string with a maximum length of 8, so that the string
        /// can be handled by a function accepting a string array[25] as a possible input value;
        /// std. behaviour of the function is to fill the array with 4 strings containing each 2 chracters and in case of an
        /// odd number of characters in input string the last fourth string contains a further blank (1 new character + 1 blank)
        /// P.S. no check implemented, if the passed on einString contains valid or invalid identifiers (may contain any value)
        /// </summary>
        /// <param name="einString">string to be "segmented" into a string[25] structure</param>
        public void assignCharacters(string einString)
        {
            // Only lengths 1 to 8 are handled. An empty string, or one longer than 8, matches no
            // case and leaves stringArray as the previous call or the constructor left it (null
            // entries at first). A null argument throws on Length. Every entry written is exactly
            // two characters; for example, "abcde" gives "ab", "cd", "e " and "  ".
            switch (einString.Length)
            {
                case 1:
                    // String has length 1: einString[0] = ÿ
                    //                      stringArray[0] = "ÿ "
                    //                      stringArray[1] = "  "
                    //                      stringArray[2] = "  "
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString + " ";
                    stringArray[1] = "  ";
                    stringArray[2] = "  ";
                    stringArray[3] = "  ";
                    break;

                case 2:
                    // String has length 2: einString[0] = ÿ
                    //                      einString[1] = A
                    //                      stringArray[0] = "ÿA"
                    //                      stringArray[1] = "  "
                    //                      stringArray[2] = "  "
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString;
                    stringArray[1] = "  ";
                    stringArray[2] = "  ";
                    stringArray[3] = "  ";
                    break;

                case 3:
                    // String has length 3: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "Â "
                    //                      stringArray[2] = "  "
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 1) + " ";
                    stringArray[2] = "  ";
                    stringArray[3] = "  ";
                    break;

                case 4:
                    // String has length 4: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      einString[3] = Ë
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "ÂË"
                    //                      stringArray[2] = "  "
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 2);
                    stringArray[2] = "  ";
                    stringArray[3] = "  ";
                    break;

                case 5:
                    // String has length 5: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      einString[3] = Ë
                    //                      einString[4] = R
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "ÂË"
                    //                      stringArray[2] = "R "
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 2);
                    stringArray[2] = einString.Substring(4, 1) + " ";
                    stringArray[3] = "  ";
                    break;

                case 6:
                    // String has length 6: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      einString[3] = Ë
                    //                      einString[4] = R
                    //                      einString[5] = Ť
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "ÂË"
                    //                      stringArray[2] = "RŤ"
                    //                      stringArray[3] = "  "
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 2);
                    stringArray[2] = einString.Substring(4, 2);
                    stringArray[3] = "  ";
                    break;

                case 7:
                    // String has length 7: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      einString[3] = Ë
                    //                      einString[4] = R
                    //                      einString[5] = Ť
                    //                      einString[6] = Õ
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "ÂË"
                    //                      stringArray[2] = "RŤ"
                    //                      stringArray[3] = "Õ "
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 2);
                    stringArray[2] = einString.Substring(4, 2);
                    stringArray[3] = einString.Substring(6, 1) + " ";
                    break;

                case 8:
                    // String has length 8: einString[0] = Ĥ
                    //                      einString[1] = A
                    //                      einString[2] = Â
                    //                      einString[3] = Ë
                    //                      einString[4] = R
                    //                      einString[5] = Ť
                    //                      einString[6] = Õ
                    //                      einString[7] = Ö
                    //                      stringArray[0] = "ĤA"
                    //                      stringArray[1] = "ÂË"
                    //                      stringArray[2] = "RŤ"
                    //                      stringArray[3] = "ÕÖ"
                    stringArray[0] = einString.Substring(0, 2);
                    stringArray[1] = einString.Substring(2, 2);
                    stringArray[2] = einString.Substring(4, 2);
                    stringArray[3] = einString.Substring(6, 2);
                    break;
            }
        }

        /// <summary>
        /// method to reset the asm7UU objects to the initially considered factory default settings for position and velocity units
        /// </summary>
        public void resetASM7UUParameter()
        {
            // Reset Pc0072 to factory default value
            Parameters.Pc0072[1] = "1";

            // Reset Pc0074 to factory default value
            Parameters.Pc0074[1] = "1";

            // Reset Pc007A to factory default value
            Parameters.Pc007A[1] = "1";

            // Reset Pc007C to factory default value
            Parameters.Pc007C[1] = "1";

            // Reset Pc0082 to factory default value
            Parameters.Pc0082[1] = "1";

            // Reset Pc0084 to factory default value
            Parameters.Pc0084[1] = "10000";

            // Reset Pc0076 to factory default value
            Parameters.Pc0076[1] = "1";

            // Reset Pc0078 to factory default value
            Parameters.Pc0078[1] = "1";

            // Reset Pc007E to factory default value
            Parameters.Pc007E[1] = "1";

            // Reset Pc0080 to factory default value
            Parameters.Pc0080[1] = "1";

            // Reset Pc0086 to factory default value
            Parameters.Pc0086[1] = "1";

            // Reset Pc0088 to factory default value
            Parameters.Pc0088[1] = "10000";

            // Reset Pc008A to factory default value
            Parameters.Pc008A[1] = "in";

            // Reset Pc008B to factory default value
            Parameters.Pc008B[1] = "c";

            // Reset Pc008C to factory default value
            Parameters.Pc008C[1] = "";

            // Reset Pc008D to factory default value
            Parameters.Pc008D[1] = "";

            // Reset Pc008E to factory default value
            Parameters.Pc008E[1] = "in";

            // Reset Pc008F to factory default value
            Parameters.Pc008F[1] = "c/";

            // Reset Pc0090 to factory default value
            Parameters.Pc0090[1] = "s";

            // Reset Pc0091 to factory default value
            Parameters.Pc0091[1] = "";

            // Reset Pc0092 to factory default value
            Parameters.Pc0092[1] = "in";

            // Reset Pc0093 to factory default value
            Parameters.Pc0093[1] = "c/";

            // Reset Pc0094 to factory default value
            Parameters.Pc0094[1] = "s^";

            // Reset Pc0095 to factory default value
            Parameters.Pc0095[1] = "2";
        }

        /// <summary>
        /// reset all control elelements (tooltips, comboboxes, radiobuttons, checkboxes and textboxes)
        /// to avoid malfunction which could result out of residual values set by initial loading or last action
        /// </summary>
        public void resetAllControlElelements()
        {
            //
            // contains the comboboxes and textboxes
            //

            // hide groupBoxPosUnits
            this.groupBoxPosUnits.Visible = false;

            // hide groupBoxVelUnits
            this.groupBoxVelUnits.Visible = false;

            // hide groupBoxEncDev
            this.groupBoxEncDev.Visible = false;

            // hide groupBoxEncDevWindow
            this.groupBoxEncDevWindow.Visible = false;

            // uncheck motor direction
            this.radioButtonMotorDirFwd.Checked = false;
            this.radioButtonMotorDirRev.Checked = false;

            this.groupBoxMotorEncType.Visible = false;

            this.groupBoxMotorEncUsage.Visible = false;

            this.groupBoxMultiturn.Visible = false;
            // The multiturn box is refilled with 65535 rather than cleared, so it never stays
            // empty after a reset.
            this.textBoxMultiturnLimit.Text = "65535";

            // hide groupBoxMotorDir
            this.groupBoxMotorDir.Visible = false;

            // Encoder SIL 2: Hide DCI GearBox Input
            this.labelGBSIL2.Visible = false;
            this.labelSIL2input.Visible = false;
            this.labelSIL2output.Visible = false;
            this.textBoxGBSIL2input.Visible = false;
            this.textBoxGBSIL2output.Visible = false;

            // 
            // clear text box SIL2 GBinput
            //
            this.textBoxGBSIL2input.Clear();

            //
            // clear text box SIL2 GBoutput
            //
            this.textBoxGBSIL2output.Clear();

            // Encoder SIL 2: Hide groupBox Scale Pitch
            this.groupBoxEncoderScalePitchSIL2.Visible = false;

            //
            // clear text box Scale pitch
            //
            this.textBoxScalePitchSIL2.Clear();

            // Hide groupBox BSL
            this.groupBoxBSL.Visible = false;

            //
            // clear text box linear feed
            //
            this.textBoxLinearFeed.Clear();

            // Encoder SIL 3: Hide DCI GearBox Input
            this.labelSIL3input.Visible = false;
            this.labelSIL3output.Visible = false;
            this.labelGBSIL3.Visible = false;
            this.textBoxGBSIL3input.Visible = false;
            this.textBoxGBSIL3output.Visible = false;
            this.textBoxGBSIL3input.Clear();
            this.textBoxGBSIL3output.Clear();

            // The text is cleared as well as hidden, so stale text cannot reappear when the label
            // is shown again.
            this.labelEncScuType.Text = "";
            this.labelEncScuType.Visible = false;

            // 
            // clear combo box MotorEncoderType
            //
            this.comboBoxMotorEncType.SelectedIndex = -1;
            this.comboBoxMotorEncType.Items.Clear();

            // 
            // clear combo box EncoderTypeSIL3
            //
            this.comboBoxEncoderTypeSIL3.Visible = false;
            this.comboBoxEncoderTypeSIL3.SelectedIndex = -1;
            this.comboBoxEncoderTypeSIL3.Items.Clear();

            // hide SIL3 serial converter
            this.picSerConvType.Visible = false;

            // Encoder SIL 3: uncheck radioButtonEncDirRevSIL3
            this.radioButtonEncDirRevSIL3.Checked = false;

            // Encoder SIL 3: uncheck radioButtonEncDirEqSIL3
            this.radioButtonEncDirEqSIL3.Checked = false;

            // Encoder SIL 3: hide groupBoxExtEncDir
            this.groupBoxExtEncDir.Visible = false;

            //
            // clear text box Scale Pitch SIL3
            //
            this.textBoxScalePitchSIL3.Clear();

            // Encoder SIL 3: hide groupBox Scale Pitch
            this.groupBoxEncoderScalePitchSIL3.Visible = false;
        }

        /// <summary>
        /// Method to clear all graphics in the left and right pictureBox control; in addition it resets comboBoxPosUnits and
        /// comboBoxVelUnits to unset (as it should initially be treated as the current user-specific factory default setting)
        /// </summary>
        public void clearGraphics()
        {
            // Left panel: Make panel invisible
            this.panel1.Visible = false;

            // Right panel: Make panel invisible
            this.panel2.Visible = false;

            // reset comboBoxPosUnits
            this.comboBoxPosUnits.SelectedIndex = -1;

            // reset comboBoxVelUnits
            this.comboBoxVelUnits.SelectedIndex = -1;

            // make comboBoxPosUnits invisible
            this.comboBoxPosUnits.Visible = false;

            // make comboBoxVelUnits invisible
            this.comboBoxVelUnits.Visible = false;

            // make labelPosUnits not visible
            this.labelPosUnits.Visible = false;

            // make labelVelUnits not visible
            this.labelVelUnits.Visible = false;

            // set groupBoxPosUnits not visible
            this.groupBoxPosUnits.Visible = false;

            // set groupBoxVelUnits not visible
            this.groupBoxVelUnits.Visible = false;

            //
            // clear text box SIL2 GBinput
            //
            this.labelGBSIL2.Visible = false;
            this.labelSIL2input.Visible = false;
            this.labelSIL2output.Visible = false;
            this.textBoxGBSIL2input.Visible = false;
            this.textBoxGBSIL2output.Visible = false;
            // Only the text boxes are cleared here; uiGbSIL2Input, uiGbSIL2Output and the SIL3
            // counterparts keep their values.
            this.textBoxGBSIL2input.Clear();
            this.textBoxGBSIL2output.Clear();

            //
            // clear text box SIL3 GBinput
            //
            this.labelGBSIL3.Visible = false;
            this.labelSIL3input.Visible = false;
            this.labelSIL3output.Visible = false;
            this.textBoxGBSIL3input.Visible = false;
            this.textBoxGBSIL3output.Visible = false;
            this.textBoxGBSIL3input.Clear();
            this.textBoxGBSIL3output.Clear();

            //
            // clear text box linear feed
            //
            this.textBoxLinearFeed.Clear();

            // set groupBoxBSL not visible
            this.groupBoxBSL.Visible = false;

            // Uncheck button
            buttonGenerateGraphic.Checked = false;

            // update the encoder deviation group box texts
            SetEncoderDeviationGroupText();
        }

        /// <summary>
        /// private method to paint the graphics on the leftside panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void panel1_Paint(Object sender, PaintEventArgs e)
        {
            // The whole bitmap is redrawn from the current radio button state on every paint, then
            // copied to the top-left corner. panel1Bitmap must exist before this handler runs.
            DrawGraphicsLeftSide();
            e.Graphics.DrawImage(panel1Bitmap, 0, 0);
        }

        private void DrawGraphicsLeftSide()
        {
            Graphics gObject1 = Graphics.FromImage(panel1Bitmap);

            // DpiX and DpiY come from the Graphics created from panel1Bitmap, not from the
            // control, so the bitmap's resolution decides the scaling.
            float dpiXScaleFactor = gObject1.DpiX / 96.0f;
            float dpiYScaleFactor = gObject1.DpiY / 96.0f;

            // clear the canvas using FloralWhite colour background
            gObject1.Clear(Color.FloralWhite);

            if (this.AutoScaleMode != AutoScaleMode.None)
            {
                // The band from 0.99 to 1.01 counts as 96 dpi, so rounding noise in DpiX does not
                // install a transform. At 120 dpi the factor is 1.25, and at 144 dpi it is 1.5.
                // Only the X factor is tested, but the Y factor is applied with it.
                if (dpiXScaleFactor < 0.99f || dpiXScaleFactor > 1.01f)
                {
                    // Scale the drawing:
                    gObject1.ScaleTransform(dpiXScaleFactor, dpiYScaleFactor, MatrixOrder.Append);
                }
            }

            System.Drawing.Font drawFont;

            // The font is chosen from the DPI factor alone, even when AutoScaleMode is None and no
            // transform is applied. With the transform active the font is scaled too: at 1.25 the
            // 6 pt font draws like 7.5 pt, and a factor between 1.01 and 1.1 keeps 8 pt and
            // enlarges it.
            if (dpiXScaleFactor > 1.1f)
            {
                // 6 Pt font
                drawFont = new System.Drawing.Font("Microsoft Sans Serif", 6);
            }
            else
            {
                // 8 Pt font
                drawFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
            }

            // Obviously existing objects must be cacelled by usage of 'gObject1.SmoothingMode = SmoothingMode.AntiAlias;' - method
            gObject1.SmoothingMode = SmoothingMode.AntiAlias;

            // This black 2 px pen is shared by all outlines and shafts; every branch that thins it
            // restores the width afterwards.
            System.Drawing.Pen drawPen = new System.Drawing.Pen(Color.Black, 2);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(Color.LightBlue);
            System.Drawing.SolidBrush drawBrushFilled = new System.Drawing.SolidBrush(Color.LightCoral);
            System.Drawing.SolidBrush drawBrushGreen = new System.Drawing.SolidBrush(Color.LightGreen);

            //
            // Left picturebox for app mode and motor configuration
            //
            //  Hexagon:                          Rectangle (height: 30p):
            //
            //      +---------+                     +---------+
            //     /           \                    |         |
            //    /             +---+               |         |
            //    \             +---+        -------|         |---------
            //     \           /                    |         |
            //      +---------+                     |         |
            //    <---     --->                     +---------+
            //     60p       (dpi variant)                              170p    (dpi variant)
            //
            // left offset: 50, upper border= 91.5
            float startX = 50;
            float startY = 91.5f;

            // The gearbox panel is only moved when the drawing is scaled; near 96 dpi it keeps its
            // designer location.
            if (this.AutoScaleMode != AutoScaleMode.None)
            {
                if (dpiXScaleFactor > 1.01f || dpiXScaleFactor < 0.99f)
                {
                    // left offset = 50 for 96 dpi basic line of start
                    float calcStartX = 56 * (dpiXScaleFactor - 1);

                    // startX is given in drawing units, and the ScaleTransform above scales it
                    // again. At a factor of 1.25 the offset is 56 * 0.25 = 14 and startX becomes
                    // 50 * 1.25 + 14 = 76.5, so the shapes start near 95.6 device pixels.
                    startX *= dpiXScaleFactor;
                    startX += calcStartX;

                    // The first scaled paint stores the designer location of panelGearBox1 in its
                    // Tag, and later paints reuse that Point instead of the already shifted
                    // Location. Anything else that writes Tag on this panel breaks the cast below.
                    if (panelGearBox1.Tag == null)
                        panelGearBox1.Tag = new Point(panelGearBox1.Location.X, panelGearBox1.Location.Y);

                    // panelGearBox1 is always placed relative to the location cached in its Tag,
                    // so repeated paints do not push it further right. Only X shifts, by the
                    // truncated offset: 14 px at a factor of 1.25.
                    panelGearBox1.Location = new Point(((Point)panelGearBox1.Tag).X + (int)calcStartX, ((Point)panelGearBox1.Tag).Y);
                }
            }

            // In rotary application the drawing ignores the motor radio buttons. The motor and
            // load circles are 50 across with their top at startY - 40, so their centre line is
            // startY - 15. That is also the middle of the 30-high gearbox, and every shaft is
            // drawn on that line.
            if (radioButtonRotaryApp.Checked == true)
            {
                // Motor
                gObject1.FillEllipse(drawBrush, startX, (startY - 40), 50, 50);
                gObject1.DrawEllipse(drawPen, startX, (startY - 40), 50, 50);
                gObject1.DrawString(ASM7Strings.Sigma7NMotor, drawFont, Brushes.Black, startX + 2, (startY - 25));

                // Encoder
                gObject1.FillEllipse(drawBrush, startX, (startY + 25), 50, 50);
                gObject1.DrawEllipse(drawPen, startX, (startY + 25), 50, 50);
                // This connects the top of the encoder circle (startY + 25) to the bottom of the
                // motor circle (startY + 10).
                gObject1.DrawLine(drawPen, (startX + 25), (startY + 25), (startX + 25), (startY + 10));
                gObject1.DrawString(ASM7Strings.Sigma7NEncoder, drawFont, Brushes.Black, startX + 2, (startY + 38));

                // GearBox
                gObject1.FillRectangle(drawBrushGreen, (startX + 136), (startY - 30), 60, 30);
                gObject1.DrawRectangle(drawPen, (startX + 136), (startY - 30), 60, 30);

                // The diagonal from the lower left to the upper right corner of the gearbox
                // rectangle is its symbol.
                gObject1.DrawLine(drawPen, (startX + 136), startY, (startX + 136 + 60), (startY - 30));

                // Connections (Load, DriveCtl)
                gObject1.FillEllipse(drawBrushFilled, (startX + 298), (startY - 40), 50, 50);
                gObject1.DrawEllipse(drawPen, (startX + 298), (startY - 40), 50, 50);
                gObject1.DrawString(ASM7Strings.LOAD, drawFont, Brushes.Black, (startX + 298 + 8), (startY - 23));

                // The shaft runs from the motor circle's right edge (startX + 50) to the gearbox's
                // left edge (startX + 136).
                gObject1.DrawLine(drawPen, (startX + 50), (startY - 15), (startX + 136), (startY - 15));

                // The shaft runs from the gearbox's right edge (startX + 196) to one pixel short
                // of the load circle at startX + 298.
                gObject1.DrawLine(drawPen, (startX + 195), (startY - 15), (startX + 195 + 102), (startY - 15));
            }

            // --------------------------------------------------------------------------------------------------------
            // Basic Setting: Linear application mode
            // --------------------------------------------------------------------------------------------------------
            else if (radioButtonLinearApp.Checked == true)
            {
                // Rotary motor
                if (radioButtonRotaryMotor.Checked == true)
                {
                    // Motor
                    gObject1.FillEllipse(drawBrush, startX, (startY - 40), 50, 50);
                    gObject1.DrawEllipse(drawPen, startX, (startY - 40), 50, 50);
                    gObject1.DrawString(ASM7Strings.Sigma7NMotor, drawFont, Brushes.Black, startX + 2, (startY - 25));

                    // Encoder
                    gObject1.FillEllipse(drawBrush, startX, (startY + 25), 50, 50);
                    gObject1.DrawEllipse(drawPen, startX, (startY + 25), 50, 50);
                    gObject1.DrawLine(drawPen, (startX + 25), (startY + 25), (startX + 25), (startY + 10));
                    gObject1.DrawString(ASM7Strings.Sigma7NEncoder, drawFont, Brushes.Black, startX + 2, (startY + 38));

                    // GearBox
                    gObject1.FillRectangle(drawBrushGreen, (startX + 136), (startY - 30), 60, 30);
                    gObject1.DrawRectangle(drawPen, (startX + 136), (startY - 30), 60, 30);

                    gObject1.DrawLine(drawPen, (startX + 136), startY, (startX + 136 + 60), (startY - 30));

                    // Connections (GearBox, Load, DriveCtl)
                    gObject1.FillRectangle(drawBrushFilled, (startX + 248), (startY - 5), 101, 10);
                    gObject1.DrawRectangle(drawPen, (startX + 248), (startY - 5), 101, 10);

                    // Load
                    gObject1.FillRectangle(drawBrushFilled, (startX + 285), (startY - 25), 50, 20);
                    gObject1.DrawRectangle(drawPen, (startX + 285), (startY - 25), 50, 20);
                    gObject1.DrawString(ASM7Strings.LOAD, drawFont, Brushes.Black, (startX + 285 + 7), (startY - 20));

                    gObject1.DrawLine(drawPen, (startX + 50), (startY - 15), (startX + 136), (startY - 15));

                    // The shaft ends at startX + 255 and turns down to the top of the connection
                    // bar at startY - 5.
                    gObject1.DrawLine(drawPen, (startX + 195), (startY - 15), (startX + 255), (startY - 15));
                    gObject1.DrawLine(drawPen, (startX + 255), (startY - 15), (startX + 255), (startY - 5));

                    // With an external encoder option checked, a 1 px stub runs on to startX +
                    // 350, the right end of the connection bar.
                    if ((radioButtonSIL3Only.Checked == true) || (radioButtonSIL3andFC.Checked == true))
                    {
                        // The pen is shared by every later shape, so its width goes back to 2
                        // right after the thin line.
                        drawPen.Width = 1;
                        gObject1.DrawLine(drawPen, (startX + 335), (startY - 15), (startX + 335 + 15), (startY - 15));
                        drawPen.Width = 2;
                    }
                } // end: rotaryMotor
                else
                // Linear motor
                if (radioButtonLinearMotor.Checked == true)
                {
                    // Connections (Linear motor + Load, DriveCtl)
                    gObject1.FillRectangle(drawBrush, (startX + 248), (startY - 5), 101, 15);
                    gObject1.DrawRectangle(drawPen, (startX + 248), (startY - 5), 101, 15);

                    // linear motor
                    if ((radioButtonSIL3Only.Checked == true) || (radioButtonSIL3andFC.Checked == true))
                    {
                        // With an external encoder option checked, the shorter label is drawn
                        // further right. If none of the three encoder buttons is checked, the bar
                        // gets no label.
                        gObject1.DrawString(ASM7Strings.Linear, drawFont, Brushes.Black, (startX + 312), (startY - 3));
                    }
                    else
                    if (radioButtonNone.Checked == true)
                    {
                        gObject1.DrawString(ASM7Strings.LinearMotor, drawFont, Brushes.Black, (startX + 275), (startY - 3));
                    }

                    // Linear Encoder
                    gObject1.FillRectangle(drawBrush, (startX + 65), (startY - 50), 200, 15);
                    gObject1.DrawRectangle(drawPen, (startX + 65), (startY - 50), 200, 15);
                    gObject1.DrawString(ASM7Strings.LinearEncoder, drawFont, Brushes.Black, (startX + 125), (startY - 48));

                    // Load
                    gObject1.FillRectangle(drawBrushFilled, (startX + 285), (startY - 25), 50, 20);
                    gObject1.DrawRectangle(drawPen, (startX + 285), (startY - 25), 50, 20);
                    gObject1.DrawString(ASM7Strings.LOAD, drawFont, Brushes.Black, (startX + 285 + 7), (startY - 20));

                    drawPen.Width = 1;
                    // The thin line at startY - 15 runs to the left edge of the load (startX +
                    // 285). The load's 20-high rectangle is centred on that line.
                    gObject1.DrawLine(drawPen, (startX + 95), (startY - 15), (startX + 285), (startY - 15));

                    if ((radioButtonSIL3Only.Checked == true) || (radioButtonSIL3andFC.Checked == true))
                    {
                        gObject1.DrawLine(drawPen, (startX + 335), (startY - 15), (startX + 335 + 15), (startY - 15));
                    }

                    // The arrow tip at startY - 35 touches the bottom of the linear encoder strip,
                    // whose top is at startY - 50 and height is 15. EndCap goes back to NoAnchor
                    // at once so no later line gets an arrow.
                    drawPen.EndCap = LineCap.ArrowAnchor;
                    gObject1.DrawLine(drawPen, (startX + 95), (startY - 15), (startX + 95), (startY - 35));
                    drawPen.EndCap = LineCap.NoAnchor;

                    drawPen.Width = 2;
                }
            }

            // Pens, brushes and the font are created on every paint and disposed here. The
            // Graphics is disposed last, after the transform reset.
            drawPen.Dispose();
            drawBrush.Dispose();
            drawBrushFilled.Dispose();
            drawBrushGreen.Dispose();
            drawFont.Dispose();

            if (this.AutoScaleMode != AutoScaleMode.None)
            {
                // This is the same condition that installed the transform, so the reset always
                // pairs with it.
                if (dpiXScaleFactor < 0.99f || dpiXScaleFactor > 1.01f)
                {
                    // Reset the graphics object to its original state:
                    gObject1.ResetTransform();
                }
            }
            gObject1.Dispose();
        }

        /// <summary>
        /// private method to paint the graphics on the rightside panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void panel2_Paint(Object sender, PaintEventArgs e)
        {
            // The whole bitmap is redrawn from the current radio button state on every paint, then
            // copied to the top-left corner. panel2Bitmap must exist before this handler runs.
            DrawGraphicsRightSide();
            e.Graphics.DrawImage(panel2Bitmap, 0, 0);
        }

        private void DrawGraphicsRightSide()
        {
            // DpiX and DpiY come from the Graphics created from panel2Bitmap, not from the
            // control.
            Graphics gObject2 = Graphics.FromImage(panel2Bitmap);

            float dpiXScaleFactor = gObject2.DpiX / 96.0f;
            float dpiYScaleFactor = gObject2.DpiY / 96.0f;

            // clear the canvas using FloralWhite colour background
            gObject2.Clear(Color.FloralWhite);

            if (this.AutoScaleMode != AutoScaleMode.None)
            {
                if (dpiXScaleFactor < 0.99f || dpiXScaleFactor > 1.01f)
                {
                    // Scale the drawing:
                    gObject2.ScaleTransform(dpiXScaleFactor, dpiYScaleFactor, MatrixOrder.Append);
                }
            }

            System.Drawing.Font drawFont;

            if (dpiXScaleFactor > 1.1f)
            {
                // 6 Pt font
                drawFont = new System.Drawing.Font("Microsoft Sans Serif", 6);
            }
            else
            {
                // 8 Pt font
                drawFont = new System.Drawing.Font("Microsoft Sans Serif", 8);
            }

            // Obviously existing objects must be cacelled by usage of 'gObject2.SmoothingMode = SmoothingMode.AntiAlias;' - method
            gObject2.SmoothingMode = SmoothingMode.AntiAlias;

            System.Drawing.Pen drawPen = new System.Drawing.Pen(Color.Black, 2);
            System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(Color.LightBlue);
            System.Drawing.SolidBrush drawBrushFilled = new System.Drawing.SolidBrush(Color.LightCoral);
            System.Drawing.SolidBrush drawBrushGreen = new System.Drawing.SolidBrush(Color.LightGreen);

            //
            // Right picturebox for motor configuration
            //
            //  Hexagon:                          Rectangle (height: 30p):
            //
            //      +---------+                     +---------+
            //     /           \                    |         |
            //    /             +---+               |         |
            //    \             +---+        -------|         |---------
            //     \           /                    |         |
            //      +---------+                     |         |
            //    <---     --->                     +---------+
            //     60p       (dpi variant)                              170p    (dpi variant)
            //
            // upper border= 91.5
            float startY = 91.5f;

            // All x positions on this side are fixed numbers with no DPI offset like startX on the
            // left; only the transform scales them.
            if (radioButtonRotaryApp.Checked == true)
            {
                // In rotary application only the background is drawn unless an external encoder
                // option is checked.
                if ((radioButtonSIL3andFC.Checked == true) || (radioButtonSIL3Only.Checked == true))
                {
                    // Encoder
                    gObject2.FillEllipse(drawBrush, (220 + 0), (startY - 40), 50, 50);
                    gObject2.DrawEllipse(drawPen, (220 + 0), (startY - 40), 50, 50);

                    string tempEncTypeString = "";
                    // Without a selection, the empty string leads to the encoder label, never the
                    // resolver label.
                    if (comboBoxEncoderTypeSIL3.SelectedItem != null)
                        tempEncTypeString = comboBoxEncoderTypeSIL3.SelectedItem.ToString();

                    // Lower-casing first makes the match ignore case, so any item text containing
                    // "resolver" selects the resolver label.
                    if (tempEncTypeString.ToLower().Contains("resolver"))
                        gObject2.DrawString(ASM7Strings.ResolverNSIL3, drawFont, Brushes.Black, (220 + 2), (startY - 25));
                    else
                        gObject2.DrawString(ASM7Strings.EncoderNSIL3, drawFont, Brushes.Black, (220 + 3), (startY - 25));

                    // GearBox
                    gObject2.FillRectangle(drawBrushGreen, (0 + 80), (startY - 30), 60, 30);
                    gObject2.DrawRectangle(drawPen, (0 + 80), (startY - 30), 60, 30);

                    gObject2.DrawLine(drawPen, (0 + 80), startY, (0 + 80 + 60), (startY - 30));

                    // Connections (Load, DriveCtl)
                    gObject2.DrawLine(drawPen, (0), (startY - 15), (0 + 80), (startY - 15));

                    gObject2.DrawLine(drawPen, (0 + 60 + 80), (startY - 15), (0 + 60 + 80 + 80), (startY - 15));
                }
            }
            else
            // Linear application mode
            if (radioButtonLinearApp.Checked == true)
            {
                // Rotary motor
                if (radioButtonRotaryMotor.Checked == true)
                {
                    // Connections (GearBox, Load, DriveCtl)
                    gObject2.FillRectangle(drawBrushFilled, 0, (startY - 5), 100, 10);
                    gObject2.DrawRectangle(drawPen, 0, (startY - 5), 100, 10);

                    // Linear Encoder
                    gObject2.FillRectangle(drawBrush, (7 + 0), (startY - 50), 200, 15);
                    // 22 + 00 - 15 = 7, the same x as the fill, so outline and fill line up.
                    gObject2.DrawRectangle(drawPen, (22 + 00 - 15), (startY - 50), 200, 15);
                    gObject2.DrawString(ASM7Strings.LinearEncoder, drawFont, Brushes.Black, (67 + 00), (startY - 48));

                    drawPen.Width = 1;
                    gObject2.DrawLine(drawPen, 0, (startY - 15), 50, (startY - 15));
                    drawPen.EndCap = LineCap.ArrowAnchor;
                    // The arrow tip at startY - 35 ends at the bottom of the encoder strip. EndCap
                    // stays ArrowAnchor, but the pen draws nothing more before it is disposed.
                    gObject2.DrawLine(drawPen, 50, (startY - 15), 50, (startY - 35));
                }
                else
                // Linear motor
                if (radioButtonLinearMotor.Checked == true)
                {
                    // Connections (Linear motor + Load, DriveCtl)
                    gObject2.FillRectangle(drawBrush, 0, (startY - 5), 100, 15);
                    gObject2.DrawRectangle(drawPen, 0, (startY - 5), 100, 15);
                    gObject2.DrawString(ASM7Strings.Motor, drawFont, Brushes.Black, (2), (startY - 3));

                    // Linear Encoder
                    gObject2.FillRectangle(drawBrush, (7 + 0), (startY - 50), 200, 15);
                    // 22 + 00 - 15 = 7, the same x as the fill, so outline and fill line up.
                    gObject2.DrawRectangle(drawPen, ((22 + 00) - 15), (startY - 50), 200, 15);
                    gObject2.DrawString(ASM7Strings.LinearEncoder, drawFont, Brushes.Black, (67 + 00), (startY - 48));

                    drawPen.Width = 1;
                    gObject2.DrawLine(drawPen, 0, (startY - 15), 50, (startY - 15));
                    drawPen.EndCap = LineCap.ArrowAnchor;
                    // The arrow tip at startY - 35 ends at the bottom of the encoder strip. EndCap
                    // stays ArrowAnchor, but the pen draws nothing more before it is disposed.
                    gObject2.DrawLine(drawPen, 50, (startY - 15), 50, (startY - 35));
                }
            }

            drawPen.Dispose();
            drawBrush.Dispose();
            drawBrushFilled.Dispose();
            drawBrushGreen.Dispose();
            drawFont.Dispose();

            // This is the same condition that installed the transform, so the reset always pairs
            // with it.
            if (this.AutoScaleMode != AutoScaleMode.None)
            {
                if (dpiXScaleFactor < 0.99f || dpiXScaleFactor > 1.01f)
                {
                    // Reset the graphics object to its original state:
                    gObject2.ResetTransform();
                }
            }
            gObject2.Dispose();
        }
    }
}
