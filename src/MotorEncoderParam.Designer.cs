namespace ELTAZA
{
	partial class MotorEncoderParam
	{
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotorEncoderParam));
            this.tlpMotorEncoder = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxMotorMaxSpeed = new System.Windows.Forms.GroupBox();
            this.picMotorMaxSpeed = new System.Windows.Forms.PictureBox();
            this.textBoxMotorMaxSpeed = new System.Windows.Forms.TextBox();
            this.groupBoxEncoderScalePitchSIL3 = new System.Windows.Forms.GroupBox();
            this.picExtEncScalePitch = new System.Windows.Forms.PictureBox();
            this.labelMicroMeterSIL3 = new System.Windows.Forms.Label();
            this.textBoxScalePitchSIL3 = new System.Windows.Forms.TextBox();
            this.groupBoxEncDev = new System.Windows.Forms.GroupBox();
            this.picEncDev = new System.Windows.Forms.PictureBox();
            this.textBoxEncDev = new System.Windows.Forms.TextBox();
            this.groupBoxBasicApplication = new System.Windows.Forms.GroupBox();
            this.picAppRotLin = new System.Windows.Forms.PictureBox();
            this.radioButtonLinearApp = new System.Windows.Forms.RadioButton();
            this.radioButtonRotaryApp = new System.Windows.Forms.RadioButton();
            this.groupBoxMotorSelection = new System.Windows.Forms.GroupBox();
            this.picMotorRotLin = new System.Windows.Forms.PictureBox();
            this.radioButtonLinearMotor = new System.Windows.Forms.RadioButton();
            this.radioButtonRotaryMotor = new System.Windows.Forms.RadioButton();
            this.groupBoxEncDevWindow = new System.Windows.Forms.GroupBox();
            this.picEncDevWnd = new System.Windows.Forms.PictureBox();
            this.textBoxEncDevWindow = new System.Windows.Forms.TextBox();
            this.groupBoxExternalEncoder = new System.Windows.Forms.GroupBox();
            this.picExtEncType = new System.Windows.Forms.PictureBox();
            this.picSerConvType = new System.Windows.Forms.PictureBox();
            this.comboBoxEncoderTypeSIL3 = new System.Windows.Forms.ComboBox();
            this.labelEncScuType = new System.Windows.Forms.Label();
            this.radioButtonSIL3Only = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.radioButtonSIL3andFC = new System.Windows.Forms.RadioButton();
            this.groupBoxMotorEncType = new System.Windows.Forms.GroupBox();
            this.picMotorSelection = new System.Windows.Forms.PictureBox();
            this.comboBoxMotorEncType = new System.Windows.Forms.ComboBox();
            this.groupBoxMotorDir = new System.Windows.Forms.GroupBox();
            this.picMotorDir = new System.Windows.Forms.PictureBox();
            this.radioButtonMotorDirRev = new System.Windows.Forms.RadioButton();
            this.radioButtonMotorDirFwd = new System.Windows.Forms.RadioButton();
            this.groupBoxExtEncDir = new System.Windows.Forms.GroupBox();
            this.picExtEncDir = new System.Windows.Forms.PictureBox();
            this.radioButtonEncDirRevSIL3 = new System.Windows.Forms.RadioButton();
            this.radioButtonEncDirEqSIL3 = new System.Windows.Forms.RadioButton();
            this.groupBoxBSL = new System.Windows.Forms.GroupBox();
            this.picLinearFeed = new System.Windows.Forms.PictureBox();
            this.labelLFinstruction = new System.Windows.Forms.Label();
            this.textBoxLinearFeed = new System.Windows.Forms.TextBox();
            this.labelBSLunits = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBoxGBSIL3input = new System.Windows.Forms.TextBox();
            this.labelSIL3input = new System.Windows.Forms.Label();
            this.labelGBSIL3 = new System.Windows.Forms.Label();
            this.labelSIL3output = new System.Windows.Forms.Label();
            this.textBoxGBSIL3output = new System.Windows.Forms.TextBox();
            this.picGearBoxRight = new System.Windows.Forms.PictureBox();
            this.groupBoxPosUnits = new System.Windows.Forms.GroupBox();
            this.picPosUnits = new System.Windows.Forms.PictureBox();
            this.comboBoxPosUnits = new System.Windows.Forms.ComboBox();
            this.groupBoxEncoderScalePitchSIL2 = new System.Windows.Forms.GroupBox();
            this.picMotorEncScalePitch = new System.Windows.Forms.PictureBox();
            this.labelMicroMeterSIL2 = new System.Windows.Forms.Label();
            this.textBoxScalePitchSIL2 = new System.Windows.Forms.TextBox();
            this.groupBoxVelUnits = new System.Windows.Forms.GroupBox();
            this.picVelUnits = new System.Windows.Forms.PictureBox();
            this.comboBoxVelUnits = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBoxUserUnits = new System.Windows.Forms.GroupBox();
            this.picUserUnitsInputMode = new System.Windows.Forms.PictureBox();
            this.buttonAdvancedSettings = new System.Windows.Forms.RadioButton();
            this.buttonGenerateGraphic = new System.Windows.Forms.RadioButton();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.PictureBox();
            this.panelGearBox1 = new System.Windows.Forms.Panel();
            this.textBoxGBSIL2output = new System.Windows.Forms.TextBox();
            this.labelSIL2output = new System.Windows.Forms.Label();
            this.labelGBSIL2 = new System.Windows.Forms.Label();
            this.textBoxGBSIL2input = new System.Windows.Forms.TextBox();
            this.labelSIL2input = new System.Windows.Forms.Label();
            this.picGearBoxLeft = new System.Windows.Forms.PictureBox();
            this.groupBoxMultiturn = new System.Windows.Forms.GroupBox();
            this.picMultiturn = new System.Windows.Forms.PictureBox();
            this.textBoxMultiturnLimit = new System.Windows.Forms.TextBox();
            this.groupBoxMotorEncUsage = new System.Windows.Forms.GroupBox();
            this.rbMotorEncUsageAbsMultiTurn = new System.Windows.Forms.RadioButton();
            this.rbMotorEncUsageAbsSingleTurn = new System.Windows.Forms.RadioButton();
            this.rbMotorEncUsageIncr = new System.Windows.Forms.RadioButton();
            this.picMotorEncUsage = new System.Windows.Forms.PictureBox();
            this.tlpMotorEncoder.SuspendLayout();
            this.groupBoxMotorMaxSpeed.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorMaxSpeed)).BeginInit();
            this.groupBoxEncoderScalePitchSIL3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncScalePitch)).BeginInit();
            this.groupBoxEncDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncDev)).BeginInit();
            this.groupBoxBasicApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppRotLin)).BeginInit();
            this.groupBoxMotorSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorRotLin)).BeginInit();
            this.groupBoxEncDevWindow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncDevWnd)).BeginInit();
            this.groupBoxExternalEncoder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSerConvType)).BeginInit();
            this.groupBoxMotorEncType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorSelection)).BeginInit();
            this.groupBoxMotorDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorDir)).BeginInit();
            this.groupBoxExtEncDir.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncDir)).BeginInit();
            this.groupBoxBSL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLinearFeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGearBoxRight)).BeginInit();
            this.groupBoxPosUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPosUnits)).BeginInit();
            this.groupBoxEncoderScalePitchSIL2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorEncScalePitch)).BeginInit();
            this.groupBoxVelUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVelUnits)).BeginInit();
            this.panel5.SuspendLayout();
            this.groupBoxUserUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUserUnitsInputMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelGearBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGearBoxLeft)).BeginInit();
            this.groupBoxMultiturn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMultiturn)).BeginInit();
            this.groupBoxMotorEncUsage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorEncUsage)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMotorEncoder
            // 
            resources.ApplyResources(this.tlpMotorEncoder, "tlpMotorEncoder");
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMotorMaxSpeed, 2, 0);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxEncoderScalePitchSIL3, 3, 3);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxEncDev, 1, 2);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxBasicApplication, 0, 0);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMotorSelection, 1, 0);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxEncDevWindow, 2, 2);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxExternalEncoder, 3, 0);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMotorEncType, 0, 1);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMotorDir, 0, 2);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxExtEncDir, 3, 2);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxBSL, 0, 6);
            this.tlpMotorEncoder.Controls.Add(this.panel2, 2, 4);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxPosUnits, 1, 3);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxEncoderScalePitchSIL2, 0, 3);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxVelUnits, 2, 3);
            this.tlpMotorEncoder.Controls.Add(this.panel5, 1, 6);
            this.tlpMotorEncoder.Controls.Add(this.panel7, 3, 6);
            this.tlpMotorEncoder.Controls.Add(this.panel1, 0, 4);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMultiturn, 2, 1);
            this.tlpMotorEncoder.Controls.Add(this.groupBoxMotorEncUsage, 1, 1);
            this.tlpMotorEncoder.Name = "tlpMotorEncoder";
            this.tlpMotorEncoder.Resize += new System.EventHandler(this.tlpMotorEncoder_Resize);
            // 
            // groupBoxMotorMaxSpeed
            // 
            resources.ApplyResources(this.groupBoxMotorMaxSpeed, "groupBoxMotorMaxSpeed");
            this.groupBoxMotorMaxSpeed.Controls.Add(this.picMotorMaxSpeed);
            this.groupBoxMotorMaxSpeed.Controls.Add(this.textBoxMotorMaxSpeed);
            this.groupBoxMotorMaxSpeed.Name = "groupBoxMotorMaxSpeed";
            this.groupBoxMotorMaxSpeed.TabStop = false;
            // 
            // picMotorMaxSpeed
            // 
            resources.ApplyResources(this.picMotorMaxSpeed, "picMotorMaxSpeed");
            this.picMotorMaxSpeed.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorMaxSpeed.Name = "picMotorMaxSpeed";
            this.picMotorMaxSpeed.TabStop = false;
            this.picMotorMaxSpeed.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxMotorMaxSpeed
            // 
            resources.ApplyResources(this.textBoxMotorMaxSpeed, "textBoxMotorMaxSpeed");
            this.textBoxMotorMaxSpeed.Name = "textBoxMotorMaxSpeed";
            this.textBoxMotorMaxSpeed.TextChanged += new System.EventHandler(this.textBoxMotorMaxSpeed_TextChanged);
            this.textBoxMotorMaxSpeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            this.textBoxMotorMaxSpeed.Leave += new System.EventHandler(this.textBoxMotorMaxSpeed_Leave);
            // 
            // groupBoxEncoderScalePitchSIL3
            // 
            this.groupBoxEncoderScalePitchSIL3.Controls.Add(this.picExtEncScalePitch);
            this.groupBoxEncoderScalePitchSIL3.Controls.Add(this.labelMicroMeterSIL3);
            this.groupBoxEncoderScalePitchSIL3.Controls.Add(this.textBoxScalePitchSIL3);
            resources.ApplyResources(this.groupBoxEncoderScalePitchSIL3, "groupBoxEncoderScalePitchSIL3");
            this.groupBoxEncoderScalePitchSIL3.Name = "groupBoxEncoderScalePitchSIL3";
            this.groupBoxEncoderScalePitchSIL3.TabStop = false;
            // 
            // picExtEncScalePitch
            // 
            resources.ApplyResources(this.picExtEncScalePitch, "picExtEncScalePitch");
            this.picExtEncScalePitch.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picExtEncScalePitch.Name = "picExtEncScalePitch";
            this.picExtEncScalePitch.TabStop = false;
            this.picExtEncScalePitch.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // labelMicroMeterSIL3
            // 
            resources.ApplyResources(this.labelMicroMeterSIL3, "labelMicroMeterSIL3");
            this.labelMicroMeterSIL3.Name = "labelMicroMeterSIL3";
            // 
            // textBoxScalePitchSIL3
            // 
            resources.ApplyResources(this.textBoxScalePitchSIL3, "textBoxScalePitchSIL3");
            this.textBoxScalePitchSIL3.Name = "textBoxScalePitchSIL3";
            this.textBoxScalePitchSIL3.TextChanged += new System.EventHandler(this.textBoxScalePitchSIL3_TextChanged);
            this.textBoxScalePitchSIL3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noFractionsTextBox_KeyPress);
            // 
            // groupBoxEncDev
            // 
            this.groupBoxEncDev.Controls.Add(this.picEncDev);
            this.groupBoxEncDev.Controls.Add(this.textBoxEncDev);
            resources.ApplyResources(this.groupBoxEncDev, "groupBoxEncDev");
            this.groupBoxEncDev.Name = "groupBoxEncDev";
            this.groupBoxEncDev.TabStop = false;
            // 
            // picEncDev
            // 
            resources.ApplyResources(this.picEncDev, "picEncDev");
            this.picEncDev.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picEncDev.Name = "picEncDev";
            this.picEncDev.TabStop = false;
            this.picEncDev.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxEncDev
            // 
            resources.ApplyResources(this.textBoxEncDev, "textBoxEncDev");
            this.textBoxEncDev.Name = "textBoxEncDev";
            this.textBoxEncDev.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // groupBoxBasicApplication
            // 
            this.groupBoxBasicApplication.Controls.Add(this.picAppRotLin);
            this.groupBoxBasicApplication.Controls.Add(this.radioButtonLinearApp);
            this.groupBoxBasicApplication.Controls.Add(this.radioButtonRotaryApp);
            resources.ApplyResources(this.groupBoxBasicApplication, "groupBoxBasicApplication");
            this.groupBoxBasicApplication.Name = "groupBoxBasicApplication";
            this.groupBoxBasicApplication.TabStop = false;
            // 
            // picAppRotLin
            // 
            resources.ApplyResources(this.picAppRotLin, "picAppRotLin");
            this.picAppRotLin.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picAppRotLin.Name = "picAppRotLin";
            this.picAppRotLin.TabStop = false;
            this.picAppRotLin.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // radioButtonLinearApp
            // 
            resources.ApplyResources(this.radioButtonLinearApp, "radioButtonLinearApp");
            this.radioButtonLinearApp.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonLinearApp.Name = "radioButtonLinearApp";
            this.radioButtonLinearApp.TabStop = true;
            this.radioButtonLinearApp.UseVisualStyleBackColor = false;
            this.radioButtonLinearApp.CheckedChanged += new System.EventHandler(this.radioButtonRotaryApp_CheckedChanged);
            // 
            // radioButtonRotaryApp
            // 
            resources.ApplyResources(this.radioButtonRotaryApp, "radioButtonRotaryApp");
            this.radioButtonRotaryApp.BackColor = System.Drawing.Color.Transparent;
            this.radioButtonRotaryApp.Name = "radioButtonRotaryApp";
            this.radioButtonRotaryApp.TabStop = true;
            this.radioButtonRotaryApp.UseVisualStyleBackColor = false;
            this.radioButtonRotaryApp.CheckedChanged += new System.EventHandler(this.radioButtonRotaryApp_CheckedChanged);
            // 
            // groupBoxMotorSelection
            // 
            this.groupBoxMotorSelection.Controls.Add(this.picMotorRotLin);
            this.groupBoxMotorSelection.Controls.Add(this.radioButtonLinearMotor);
            this.groupBoxMotorSelection.Controls.Add(this.radioButtonRotaryMotor);
            resources.ApplyResources(this.groupBoxMotorSelection, "groupBoxMotorSelection");
            this.groupBoxMotorSelection.Name = "groupBoxMotorSelection";
            this.groupBoxMotorSelection.TabStop = false;
            // 
            // picMotorRotLin
            // 
            resources.ApplyResources(this.picMotorRotLin, "picMotorRotLin");
            this.picMotorRotLin.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorRotLin.Name = "picMotorRotLin";
            this.picMotorRotLin.TabStop = false;
            this.picMotorRotLin.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // radioButtonLinearMotor
            // 
            resources.ApplyResources(this.radioButtonLinearMotor, "radioButtonLinearMotor");
            this.radioButtonLinearMotor.Name = "radioButtonLinearMotor";
            this.radioButtonLinearMotor.TabStop = true;
            this.radioButtonLinearMotor.UseVisualStyleBackColor = true;
            this.radioButtonLinearMotor.CheckedChanged += new System.EventHandler(this.radioButtonRotaryMotor_CheckedChanged);
            // 
            // radioButtonRotaryMotor
            // 
            resources.ApplyResources(this.radioButtonRotaryMotor, "radioButtonRotaryMotor");
            this.radioButtonRotaryMotor.Name = "radioButtonRotaryMotor";
            this.radioButtonRotaryMotor.TabStop = true;
            this.radioButtonRotaryMotor.UseVisualStyleBackColor = true;
            this.radioButtonRotaryMotor.CheckedChanged += new System.EventHandler(this.radioButtonRotaryMotor_CheckedChanged);
            // 
            // groupBoxEncDevWindow
            // 
            this.groupBoxEncDevWindow.Controls.Add(this.picEncDevWnd);
            this.groupBoxEncDevWindow.Controls.Add(this.textBoxEncDevWindow);
            resources.ApplyResources(this.groupBoxEncDevWindow, "groupBoxEncDevWindow");
            this.groupBoxEncDevWindow.Name = "groupBoxEncDevWindow";
            this.groupBoxEncDevWindow.TabStop = false;
            // 
            // picEncDevWnd
            // 
            resources.ApplyResources(this.picEncDevWnd, "picEncDevWnd");
            this.picEncDevWnd.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picEncDevWnd.Name = "picEncDevWnd";
            this.picEncDevWnd.TabStop = false;
            this.picEncDevWnd.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxEncDevWindow
            // 
            resources.ApplyResources(this.textBoxEncDevWindow, "textBoxEncDevWindow");
            this.textBoxEncDevWindow.Name = "textBoxEncDevWindow";
            this.textBoxEncDevWindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // groupBoxExternalEncoder
            // 
            this.groupBoxExternalEncoder.Controls.Add(this.picExtEncType);
            this.groupBoxExternalEncoder.Controls.Add(this.picSerConvType);
            this.groupBoxExternalEncoder.Controls.Add(this.comboBoxEncoderTypeSIL3);
            this.groupBoxExternalEncoder.Controls.Add(this.labelEncScuType);
            this.groupBoxExternalEncoder.Controls.Add(this.radioButtonSIL3Only);
            this.groupBoxExternalEncoder.Controls.Add(this.radioButtonNone);
            this.groupBoxExternalEncoder.Controls.Add(this.radioButtonSIL3andFC);
            resources.ApplyResources(this.groupBoxExternalEncoder, "groupBoxExternalEncoder");
            this.groupBoxExternalEncoder.Name = "groupBoxExternalEncoder";
            this.tlpMotorEncoder.SetRowSpan(this.groupBoxExternalEncoder, 2);
            this.groupBoxExternalEncoder.TabStop = false;
            // 
            // picExtEncType
            // 
            resources.ApplyResources(this.picExtEncType, "picExtEncType");
            this.picExtEncType.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picExtEncType.Name = "picExtEncType";
            this.picExtEncType.TabStop = false;
            this.picExtEncType.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // picSerConvType
            // 
            resources.ApplyResources(this.picSerConvType, "picSerConvType");
            this.picSerConvType.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picSerConvType.Name = "picSerConvType";
            this.picSerConvType.TabStop = false;
            this.picSerConvType.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // comboBoxEncoderTypeSIL3
            // 
            this.comboBoxEncoderTypeSIL3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEncoderTypeSIL3.FormattingEnabled = true;
            this.comboBoxEncoderTypeSIL3.Items.AddRange(new object[] {
            resources.GetString("comboBoxEncoderTypeSIL3.Items"),
            resources.GetString("comboBoxEncoderTypeSIL3.Items1"),
            resources.GetString("comboBoxEncoderTypeSIL3.Items2")});
            resources.ApplyResources(this.comboBoxEncoderTypeSIL3, "comboBoxEncoderTypeSIL3");
            this.comboBoxEncoderTypeSIL3.Name = "comboBoxEncoderTypeSIL3";
            this.comboBoxEncoderTypeSIL3.SelectedIndexChanged += new System.EventHandler(this.comboBoxEncoderTypeSIL3_SelectedIndexChanged);
            // 
            // labelEncScuType
            // 
            resources.ApplyResources(this.labelEncScuType, "labelEncScuType");
            this.labelEncScuType.Name = "labelEncScuType";
            // 
            // radioButtonSIL3Only
            // 
            resources.ApplyResources(this.radioButtonSIL3Only, "radioButtonSIL3Only");
            this.radioButtonSIL3Only.Name = "radioButtonSIL3Only";
            this.radioButtonSIL3Only.TabStop = true;
            this.radioButtonSIL3Only.UseVisualStyleBackColor = true;
            this.radioButtonSIL3Only.CheckedChanged += new System.EventHandler(this.radioButtonSIL3andFC_CheckedChanged);
            // 
            // radioButtonNone
            // 
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.TabStop = true;
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // radioButtonSIL3andFC
            // 
            resources.ApplyResources(this.radioButtonSIL3andFC, "radioButtonSIL3andFC");
            this.radioButtonSIL3andFC.Name = "radioButtonSIL3andFC";
            this.radioButtonSIL3andFC.TabStop = true;
            this.radioButtonSIL3andFC.UseVisualStyleBackColor = true;
            this.radioButtonSIL3andFC.CheckedChanged += new System.EventHandler(this.radioButtonSIL3andFC_CheckedChanged);
            // 
            // groupBoxMotorEncType
            // 
            this.groupBoxMotorEncType.Controls.Add(this.picMotorSelection);
            this.groupBoxMotorEncType.Controls.Add(this.comboBoxMotorEncType);
            resources.ApplyResources(this.groupBoxMotorEncType, "groupBoxMotorEncType");
            this.groupBoxMotorEncType.Name = "groupBoxMotorEncType";
            this.groupBoxMotorEncType.TabStop = false;
            // 
            // picMotorSelection
            // 
            resources.ApplyResources(this.picMotorSelection, "picMotorSelection");
            this.picMotorSelection.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorSelection.Name = "picMotorSelection";
            this.picMotorSelection.TabStop = false;
            this.picMotorSelection.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // comboBoxMotorEncType
            // 
            this.comboBoxMotorEncType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMotorEncType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxMotorEncType, "comboBoxMotorEncType");
            this.comboBoxMotorEncType.Name = "comboBoxMotorEncType";
            this.comboBoxMotorEncType.SelectedIndexChanged += new System.EventHandler(this.comboBoxMotorEncType_SelectedIndexChanged);
            // 
            // groupBoxMotorDir
            // 
            this.groupBoxMotorDir.Controls.Add(this.picMotorDir);
            this.groupBoxMotorDir.Controls.Add(this.radioButtonMotorDirRev);
            this.groupBoxMotorDir.Controls.Add(this.radioButtonMotorDirFwd);
            resources.ApplyResources(this.groupBoxMotorDir, "groupBoxMotorDir");
            this.groupBoxMotorDir.Name = "groupBoxMotorDir";
            this.groupBoxMotorDir.TabStop = false;
            // 
            // picMotorDir
            // 
            resources.ApplyResources(this.picMotorDir, "picMotorDir");
            this.picMotorDir.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorDir.Name = "picMotorDir";
            this.picMotorDir.TabStop = false;
            this.picMotorDir.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // radioButtonMotorDirRev
            // 
            resources.ApplyResources(this.radioButtonMotorDirRev, "radioButtonMotorDirRev");
            this.radioButtonMotorDirRev.Name = "radioButtonMotorDirRev";
            this.radioButtonMotorDirRev.TabStop = true;
            this.radioButtonMotorDirRev.UseVisualStyleBackColor = true;
            this.radioButtonMotorDirRev.CheckedChanged += new System.EventHandler(this.radioButtonMotorDirFwd_CheckedChanged);
            // 
            // radioButtonMotorDirFwd
            // 
            resources.ApplyResources(this.radioButtonMotorDirFwd, "radioButtonMotorDirFwd");
            this.radioButtonMotorDirFwd.Name = "radioButtonMotorDirFwd";
            this.radioButtonMotorDirFwd.TabStop = true;
            this.radioButtonMotorDirFwd.UseVisualStyleBackColor = true;
            this.radioButtonMotorDirFwd.CheckedChanged += new System.EventHandler(this.radioButtonMotorDirFwd_CheckedChanged);
            // 
            // groupBoxExtEncDir
            // 
            this.groupBoxExtEncDir.Controls.Add(this.picExtEncDir);
            this.groupBoxExtEncDir.Controls.Add(this.radioButtonEncDirRevSIL3);
            this.groupBoxExtEncDir.Controls.Add(this.radioButtonEncDirEqSIL3);
            resources.ApplyResources(this.groupBoxExtEncDir, "groupBoxExtEncDir");
            this.groupBoxExtEncDir.Name = "groupBoxExtEncDir";
            this.groupBoxExtEncDir.TabStop = false;
            // 
            // picExtEncDir
            // 
            resources.ApplyResources(this.picExtEncDir, "picExtEncDir");
            this.picExtEncDir.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picExtEncDir.Name = "picExtEncDir";
            this.picExtEncDir.TabStop = false;
            this.picExtEncDir.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // radioButtonEncDirRevSIL3
            // 
            resources.ApplyResources(this.radioButtonEncDirRevSIL3, "radioButtonEncDirRevSIL3");
            this.radioButtonEncDirRevSIL3.Name = "radioButtonEncDirRevSIL3";
            this.radioButtonEncDirRevSIL3.TabStop = true;
            this.radioButtonEncDirRevSIL3.UseVisualStyleBackColor = true;
            // 
            // radioButtonEncDirEqSIL3
            // 
            resources.ApplyResources(this.radioButtonEncDirEqSIL3, "radioButtonEncDirEqSIL3");
            this.radioButtonEncDirEqSIL3.Name = "radioButtonEncDirEqSIL3";
            this.radioButtonEncDirEqSIL3.TabStop = true;
            this.radioButtonEncDirEqSIL3.UseVisualStyleBackColor = true;
            // 
            // groupBoxBSL
            // 
            this.groupBoxBSL.Controls.Add(this.picLinearFeed);
            this.groupBoxBSL.Controls.Add(this.labelLFinstruction);
            this.groupBoxBSL.Controls.Add(this.textBoxLinearFeed);
            this.groupBoxBSL.Controls.Add(this.labelBSLunits);
            resources.ApplyResources(this.groupBoxBSL, "groupBoxBSL");
            this.groupBoxBSL.Name = "groupBoxBSL";
            this.groupBoxBSL.TabStop = false;
            // 
            // picLinearFeed
            // 
            resources.ApplyResources(this.picLinearFeed, "picLinearFeed");
            this.picLinearFeed.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picLinearFeed.Name = "picLinearFeed";
            this.picLinearFeed.TabStop = false;
            this.picLinearFeed.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // labelLFinstruction
            // 
            resources.ApplyResources(this.labelLFinstruction, "labelLFinstruction");
            this.labelLFinstruction.Name = "labelLFinstruction";
            // 
            // textBoxLinearFeed
            // 
            resources.ApplyResources(this.textBoxLinearFeed, "textBoxLinearFeed");
            this.textBoxLinearFeed.Name = "textBoxLinearFeed";
            this.textBoxLinearFeed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noFractionsTextBox_KeyPress);
            // 
            // labelBSLunits
            // 
            resources.ApplyResources(this.labelBSLunits, "labelBSLunits");
            this.labelBSLunits.Name = "labelBSLunits";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.tlpMotorEncoder.SetColumnSpan(this.panel2, 2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.picGearBoxRight);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.tlpMotorEncoder.SetRowSpan(this.panel2, 2);
            this.panel2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBoxGBSIL3input);
            this.panel3.Controls.Add(this.labelSIL3input);
            this.panel3.Controls.Add(this.labelGBSIL3);
            this.panel3.Controls.Add(this.labelSIL3output);
            this.panel3.Controls.Add(this.textBoxGBSIL3output);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // textBoxGBSIL3input
            // 
            resources.ApplyResources(this.textBoxGBSIL3input, "textBoxGBSIL3input");
            this.textBoxGBSIL3input.Name = "textBoxGBSIL3input";
            this.textBoxGBSIL3input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // labelSIL3input
            // 
            resources.ApplyResources(this.labelSIL3input, "labelSIL3input");
            this.labelSIL3input.Name = "labelSIL3input";
            // 
            // labelGBSIL3
            // 
            resources.ApplyResources(this.labelGBSIL3, "labelGBSIL3");
            this.labelGBSIL3.Name = "labelGBSIL3";
            // 
            // labelSIL3output
            // 
            resources.ApplyResources(this.labelSIL3output, "labelSIL3output");
            this.labelSIL3output.Name = "labelSIL3output";
            // 
            // textBoxGBSIL3output
            // 
            resources.ApplyResources(this.textBoxGBSIL3output, "textBoxGBSIL3output");
            this.textBoxGBSIL3output.Name = "textBoxGBSIL3output";
            this.textBoxGBSIL3output.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // picGearBoxRight
            // 
            this.picGearBoxRight.Image = global::ELTAZA.Properties.Resources.help_contents;
            resources.ApplyResources(this.picGearBoxRight, "picGearBoxRight");
            this.picGearBoxRight.Name = "picGearBoxRight";
            this.picGearBoxRight.TabStop = false;
            // 
            // groupBoxPosUnits
            // 
            this.groupBoxPosUnits.Controls.Add(this.picPosUnits);
            this.groupBoxPosUnits.Controls.Add(this.comboBoxPosUnits);
            resources.ApplyResources(this.groupBoxPosUnits, "groupBoxPosUnits");
            this.groupBoxPosUnits.Name = "groupBoxPosUnits";
            this.groupBoxPosUnits.TabStop = false;
            // 
            // picPosUnits
            // 
            resources.ApplyResources(this.picPosUnits, "picPosUnits");
            this.picPosUnits.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picPosUnits.Name = "picPosUnits";
            this.picPosUnits.TabStop = false;
            this.picPosUnits.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // comboBoxPosUnits
            // 
            this.comboBoxPosUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPosUnits.FormattingEnabled = true;
            this.comboBoxPosUnits.Items.AddRange(new object[] {
            resources.GetString("comboBoxPosUnits.Items"),
            resources.GetString("comboBoxPosUnits.Items1"),
            resources.GetString("comboBoxPosUnits.Items2")});
            resources.ApplyResources(this.comboBoxPosUnits, "comboBoxPosUnits");
            this.comboBoxPosUnits.Name = "comboBoxPosUnits";
            this.comboBoxPosUnits.SelectedIndexChanged += new System.EventHandler(this.comboBoxPosUnits_SelectedIndexChanged);
            // 
            // groupBoxEncoderScalePitchSIL2
            // 
            this.groupBoxEncoderScalePitchSIL2.Controls.Add(this.picMotorEncScalePitch);
            this.groupBoxEncoderScalePitchSIL2.Controls.Add(this.labelMicroMeterSIL2);
            this.groupBoxEncoderScalePitchSIL2.Controls.Add(this.textBoxScalePitchSIL2);
            resources.ApplyResources(this.groupBoxEncoderScalePitchSIL2, "groupBoxEncoderScalePitchSIL2");
            this.groupBoxEncoderScalePitchSIL2.Name = "groupBoxEncoderScalePitchSIL2";
            this.groupBoxEncoderScalePitchSIL2.TabStop = false;
            // 
            // picMotorEncScalePitch
            // 
            resources.ApplyResources(this.picMotorEncScalePitch, "picMotorEncScalePitch");
            this.picMotorEncScalePitch.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorEncScalePitch.Name = "picMotorEncScalePitch";
            this.picMotorEncScalePitch.TabStop = false;
            this.picMotorEncScalePitch.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // labelMicroMeterSIL2
            // 
            resources.ApplyResources(this.labelMicroMeterSIL2, "labelMicroMeterSIL2");
            this.labelMicroMeterSIL2.Name = "labelMicroMeterSIL2";
            // 
            // textBoxScalePitchSIL2
            // 
            resources.ApplyResources(this.textBoxScalePitchSIL2, "textBoxScalePitchSIL2");
            this.textBoxScalePitchSIL2.Name = "textBoxScalePitchSIL2";
            this.textBoxScalePitchSIL2.TextChanged += new System.EventHandler(this.textBoxScalePitchSIL2_TextChanged);
            this.textBoxScalePitchSIL2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.noFractionsTextBox_KeyPress);
            this.textBoxScalePitchSIL2.Leave += new System.EventHandler(this.textBoxScalePitchSIL2_Leave);
            // 
            // groupBoxVelUnits
            // 
            this.groupBoxVelUnits.Controls.Add(this.picVelUnits);
            this.groupBoxVelUnits.Controls.Add(this.comboBoxVelUnits);
            resources.ApplyResources(this.groupBoxVelUnits, "groupBoxVelUnits");
            this.groupBoxVelUnits.Name = "groupBoxVelUnits";
            this.groupBoxVelUnits.TabStop = false;
            // 
            // picVelUnits
            // 
            resources.ApplyResources(this.picVelUnits, "picVelUnits");
            this.picVelUnits.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picVelUnits.Name = "picVelUnits";
            this.picVelUnits.TabStop = false;
            this.picVelUnits.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // comboBoxVelUnits
            // 
            this.comboBoxVelUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVelUnits.FormattingEnabled = true;
            this.comboBoxVelUnits.Items.AddRange(new object[] {
            resources.GetString("comboBoxVelUnits.Items"),
            resources.GetString("comboBoxVelUnits.Items1"),
            resources.GetString("comboBoxVelUnits.Items2")});
            resources.ApplyResources(this.comboBoxVelUnits, "comboBoxVelUnits");
            this.comboBoxVelUnits.Name = "comboBoxVelUnits";
            // 
            // panel5
            // 
            this.tlpMotorEncoder.SetColumnSpan(this.panel5, 2);
            this.panel5.Controls.Add(this.groupBoxUserUnits);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // groupBoxUserUnits
            // 
            this.groupBoxUserUnits.Controls.Add(this.picUserUnitsInputMode);
            this.groupBoxUserUnits.Controls.Add(this.buttonAdvancedSettings);
            this.groupBoxUserUnits.Controls.Add(this.buttonGenerateGraphic);
            resources.ApplyResources(this.groupBoxUserUnits, "groupBoxUserUnits");
            this.groupBoxUserUnits.Name = "groupBoxUserUnits";
            this.groupBoxUserUnits.TabStop = false;
            // 
            // picUserUnitsInputMode
            // 
            resources.ApplyResources(this.picUserUnitsInputMode, "picUserUnitsInputMode");
            this.picUserUnitsInputMode.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picUserUnitsInputMode.Name = "picUserUnitsInputMode";
            this.picUserUnitsInputMode.TabStop = false;
            this.picUserUnitsInputMode.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // buttonAdvancedSettings
            // 
            resources.ApplyResources(this.buttonAdvancedSettings, "buttonAdvancedSettings");
            this.buttonAdvancedSettings.Name = "buttonAdvancedSettings";
            this.buttonAdvancedSettings.TabStop = true;
            this.buttonAdvancedSettings.UseVisualStyleBackColor = true;
            this.buttonAdvancedSettings.Click += new System.EventHandler(this.buttonAdvancedSettings_Click);
            // 
            // buttonGenerateGraphic
            // 
            resources.ApplyResources(this.buttonGenerateGraphic, "buttonGenerateGraphic");
            this.buttonGenerateGraphic.Name = "buttonGenerateGraphic";
            this.buttonGenerateGraphic.TabStop = true;
            this.buttonGenerateGraphic.UseVisualStyleBackColor = true;
            this.buttonGenerateGraphic.Click += new System.EventHandler(this.buttonGenerateGraphic_Click);
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.tlpMotorEncoder.SetColumnSpan(this.panel1, 2);
            this.panel1.Controls.Add(this.panelGearBox1);
            this.panel1.Controls.Add(this.picGearBoxLeft);
            this.panel1.Name = "panel1";
            this.tlpMotorEncoder.SetRowSpan(this.panel1, 2);
            this.panel1.TabStop = false;
            // 
            // panelGearBox1
            // 
            this.panelGearBox1.Controls.Add(this.textBoxGBSIL2output);
            this.panelGearBox1.Controls.Add(this.labelSIL2output);
            this.panelGearBox1.Controls.Add(this.labelGBSIL2);
            this.panelGearBox1.Controls.Add(this.textBoxGBSIL2input);
            this.panelGearBox1.Controls.Add(this.labelSIL2input);
            resources.ApplyResources(this.panelGearBox1, "panelGearBox1");
            this.panelGearBox1.Name = "panelGearBox1";
            // 
            // textBoxGBSIL2output
            // 
            resources.ApplyResources(this.textBoxGBSIL2output, "textBoxGBSIL2output");
            this.textBoxGBSIL2output.Name = "textBoxGBSIL2output";
            this.textBoxGBSIL2output.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // labelSIL2output
            // 
            resources.ApplyResources(this.labelSIL2output, "labelSIL2output");
            this.labelSIL2output.Name = "labelSIL2output";
            // 
            // labelGBSIL2
            // 
            resources.ApplyResources(this.labelGBSIL2, "labelGBSIL2");
            this.labelGBSIL2.Name = "labelGBSIL2";
            // 
            // textBoxGBSIL2input
            // 
            resources.ApplyResources(this.textBoxGBSIL2input, "textBoxGBSIL2input");
            this.textBoxGBSIL2input.Name = "textBoxGBSIL2input";
            this.textBoxGBSIL2input.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // labelSIL2input
            // 
            resources.ApplyResources(this.labelSIL2input, "labelSIL2input");
            this.labelSIL2input.Name = "labelSIL2input";
            // 
            // picGearBoxLeft
            // 
            this.picGearBoxLeft.Image = global::ELTAZA.Properties.Resources.help_contents;
            resources.ApplyResources(this.picGearBoxLeft, "picGearBoxLeft");
            this.picGearBoxLeft.Name = "picGearBoxLeft";
            this.picGearBoxLeft.TabStop = false;
            // 
            // groupBoxMultiturn
            // 
            this.groupBoxMultiturn.Controls.Add(this.picMultiturn);
            this.groupBoxMultiturn.Controls.Add(this.textBoxMultiturnLimit);
            resources.ApplyResources(this.groupBoxMultiturn, "groupBoxMultiturn");
            this.groupBoxMultiturn.Name = "groupBoxMultiturn";
            this.groupBoxMultiturn.TabStop = false;
            // 
            // picMultiturn
            // 
            resources.ApplyResources(this.picMultiturn, "picMultiturn");
            this.picMultiturn.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMultiturn.Name = "picMultiturn";
            this.picMultiturn.TabStop = false;
            this.picMultiturn.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxMultiturnLimit
            // 
            resources.ApplyResources(this.textBoxMultiturnLimit, "textBoxMultiturnLimit");
            this.textBoxMultiturnLimit.Name = "textBoxMultiturnLimit";
            this.textBoxMultiturnLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // groupBoxMotorEncUsage
            // 
            this.groupBoxMotorEncUsage.Controls.Add(this.rbMotorEncUsageAbsMultiTurn);
            this.groupBoxMotorEncUsage.Controls.Add(this.rbMotorEncUsageAbsSingleTurn);
            this.groupBoxMotorEncUsage.Controls.Add(this.rbMotorEncUsageIncr);
            this.groupBoxMotorEncUsage.Controls.Add(this.picMotorEncUsage);
            resources.ApplyResources(this.groupBoxMotorEncUsage, "groupBoxMotorEncUsage");
            this.groupBoxMotorEncUsage.Name = "groupBoxMotorEncUsage";
            this.groupBoxMotorEncUsage.TabStop = false;
            // 
            // rbMotorEncUsageAbsMultiTurn
            // 
            resources.ApplyResources(this.rbMotorEncUsageAbsMultiTurn, "rbMotorEncUsageAbsMultiTurn");
            this.rbMotorEncUsageAbsMultiTurn.Name = "rbMotorEncUsageAbsMultiTurn";
            this.rbMotorEncUsageAbsMultiTurn.TabStop = true;
            this.rbMotorEncUsageAbsMultiTurn.UseVisualStyleBackColor = true;
            this.rbMotorEncUsageAbsMultiTurn.CheckedChanged += new System.EventHandler(this.rbMotorEncUsageAbsMultiTurn_CheckedChanged);
            // 
            // rbMotorEncUsageAbsSingleTurn
            // 
            resources.ApplyResources(this.rbMotorEncUsageAbsSingleTurn, "rbMotorEncUsageAbsSingleTurn");
            this.rbMotorEncUsageAbsSingleTurn.Name = "rbMotorEncUsageAbsSingleTurn";
            this.rbMotorEncUsageAbsSingleTurn.TabStop = true;
            this.rbMotorEncUsageAbsSingleTurn.UseVisualStyleBackColor = true;
            // 
            // rbMotorEncUsageIncr
            // 
            resources.ApplyResources(this.rbMotorEncUsageIncr, "rbMotorEncUsageIncr");
            this.rbMotorEncUsageIncr.Name = "rbMotorEncUsageIncr";
            this.rbMotorEncUsageIncr.TabStop = true;
            this.rbMotorEncUsageIncr.UseVisualStyleBackColor = true;
            // 
            // picMotorEncUsage
            // 
            resources.ApplyResources(this.picMotorEncUsage, "picMotorEncUsage");
            this.picMotorEncUsage.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picMotorEncUsage.Name = "picMotorEncUsage";
            this.picMotorEncUsage.TabStop = false;
            this.picMotorEncUsage.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // MotorEncoderParam
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.tlpMotorEncoder);
            this.Name = "MotorEncoderParam";
            this.Load += new System.EventHandler(this.MotorEncoderParam_Load);
            this.VisibleChanged += new System.EventHandler(this.MotorEncoderParam_VisibleChanged);
            this.tlpMotorEncoder.ResumeLayout(false);
            this.groupBoxMotorMaxSpeed.ResumeLayout(false);
            this.groupBoxMotorMaxSpeed.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorMaxSpeed)).EndInit();
            this.groupBoxEncoderScalePitchSIL3.ResumeLayout(false);
            this.groupBoxEncoderScalePitchSIL3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncScalePitch)).EndInit();
            this.groupBoxEncDev.ResumeLayout(false);
            this.groupBoxEncDev.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncDev)).EndInit();
            this.groupBoxBasicApplication.ResumeLayout(false);
            this.groupBoxBasicApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppRotLin)).EndInit();
            this.groupBoxMotorSelection.ResumeLayout(false);
            this.groupBoxMotorSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorRotLin)).EndInit();
            this.groupBoxEncDevWindow.ResumeLayout(false);
            this.groupBoxEncDevWindow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncDevWnd)).EndInit();
            this.groupBoxExternalEncoder.ResumeLayout(false);
            this.groupBoxExternalEncoder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSerConvType)).EndInit();
            this.groupBoxMotorEncType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMotorSelection)).EndInit();
            this.groupBoxMotorDir.ResumeLayout(false);
            this.groupBoxMotorDir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorDir)).EndInit();
            this.groupBoxExtEncDir.ResumeLayout(false);
            this.groupBoxExtEncDir.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExtEncDir)).EndInit();
            this.groupBoxBSL.ResumeLayout(false);
            this.groupBoxBSL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLinearFeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGearBoxRight)).EndInit();
            this.groupBoxPosUnits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPosUnits)).EndInit();
            this.groupBoxEncoderScalePitchSIL2.ResumeLayout(false);
            this.groupBoxEncoderScalePitchSIL2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorEncScalePitch)).EndInit();
            this.groupBoxVelUnits.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVelUnits)).EndInit();
            this.panel5.ResumeLayout(false);
            this.groupBoxUserUnits.ResumeLayout(false);
            this.groupBoxUserUnits.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUserUnitsInputMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panelGearBox1.ResumeLayout(false);
            this.panelGearBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picGearBoxLeft)).EndInit();
            this.groupBoxMultiturn.ResumeLayout(false);
            this.groupBoxMultiturn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMultiturn)).EndInit();
            this.groupBoxMotorEncUsage.ResumeLayout(false);
            this.groupBoxMotorEncUsage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMotorEncUsage)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

	}
}
