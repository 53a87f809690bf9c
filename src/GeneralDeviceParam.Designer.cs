namespace ELTAZA
{
    partial class GeneralDeviceParam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxSerial = new System.Windows.Forms.GroupBox();
            this.picASM7Serial = new System.Windows.Forms.PictureBox();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.groupBoxProjectDesc = new System.Windows.Forms.GroupBox();
            this.textBoxPrjctDesc = new System.Windows.Forms.TextBox();
            this.groupBoxFSoEmaster = new System.Windows.Forms.GroupBox();
            this.picFSoEMaster = new System.Windows.Forms.PictureBox();
            this.radioButtonFSoEmasterNo = new System.Windows.Forms.RadioButton();
            this.radioButtonFSoEmasterYes = new System.Windows.Forms.RadioButton();
            this.groupBoxLVDDT = new System.Windows.Forms.GroupBox();
            this.picLVDDT = new System.Windows.Forms.PictureBox();
            this.textBoxLVDDT = new System.Windows.Forms.TextBox();
            this.groupBoxFSoEaddress = new System.Windows.Forms.GroupBox();
            this.picFSoEAddrInfo = new System.Windows.Forms.PictureBox();
            this.textBoxFSoEaddress = new System.Windows.Forms.TextBox();
            this.groupBoxEncoderFilter = new System.Windows.Forms.GroupBox();
            this.picEncoderFilter = new System.Windows.Forms.PictureBox();
            this.textBoxEncoderFilter = new System.Windows.Forms.TextBox();
            this.helpProviderGDP = new System.Windows.Forms.HelpProvider();
            this.toolTipNewProject = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBoxSerial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picASM7Serial)).BeginInit();
            this.groupBoxProjectDesc.SuspendLayout();
            this.groupBoxFSoEmaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFSoEMaster)).BeginInit();
            this.groupBoxLVDDT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLVDDT)).BeginInit();
            this.groupBoxFSoEaddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFSoEAddrInfo)).BeginInit();
            this.groupBoxEncoderFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoderFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 4;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel6.Controls.Add(this.groupBoxSerial, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.groupBoxProjectDesc, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBoxFSoEmaster, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.groupBoxLVDDT, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.groupBoxFSoEaddress, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.groupBoxEncoderFilter, 1, 2);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 6;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66666F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(834, 482);
            this.tableLayoutPanel6.TabIndex = 6;
            // 
            // groupBoxSerial
            // 
            this.groupBoxSerial.Controls.Add(this.picASM7Serial);
            this.groupBoxSerial.Controls.Add(this.textBoxSerial);
            this.groupBoxSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxSerial.Location = new System.Drawing.Point(3, 243);
            this.groupBoxSerial.Name = "groupBoxSerial";
            this.groupBoxSerial.Size = new System.Drawing.Size(202, 74);
            this.groupBoxSerial.TabIndex = 7;
            this.groupBoxSerial.TabStop = false;
            this.groupBoxSerial.Text = "Advanced Safety Module Serial Number";
            // 
            // picASM7Serial
            // 
            this.picASM7Serial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picASM7Serial.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picASM7Serial.Location = new System.Drawing.Point(162, 54);
            this.picASM7Serial.Name = "picASM7Serial";
            this.picASM7Serial.Size = new System.Drawing.Size(22, 20);
            this.picASM7Serial.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picASM7Serial.TabIndex = 5;
            this.picASM7Serial.TabStop = false;
            this.picASM7Serial.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxSerial.Location = new System.Drawing.Point(9, 28);
            this.textBoxSerial.MaxLength = 15;
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new System.Drawing.Size(190, 20);
            this.textBoxSerial.TabIndex = 4;
            this.textBoxSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTipNewProject.SetToolTip(this.textBoxSerial, "Enter the serial number of the dedicated ASM7 device");
            // 
            // groupBoxProjectDesc
            // 
            this.groupBoxProjectDesc.Controls.Add(this.textBoxPrjctDesc);
            this.groupBoxProjectDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxProjectDesc.Location = new System.Drawing.Point(3, 3);
            this.groupBoxProjectDesc.Name = "groupBoxProjectDesc";
            this.groupBoxProjectDesc.Size = new System.Drawing.Size(202, 74);
            this.groupBoxProjectDesc.TabIndex = 0;
            this.groupBoxProjectDesc.TabStop = false;
            this.groupBoxProjectDesc.Text = "Project Description";
            // 
            // textBoxPrjctDesc
            // 
            this.textBoxPrjctDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxPrjctDesc.Location = new System.Drawing.Point(3, 16);
            this.textBoxPrjctDesc.MaxLength = 260;
            this.textBoxPrjctDesc.Multiline = true;
            this.textBoxPrjctDesc.Name = "textBoxPrjctDesc";
            this.textBoxPrjctDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxPrjctDesc.Size = new System.Drawing.Size(196, 55);
            this.textBoxPrjctDesc.TabIndex = 0;
            // 
            // groupBoxFSoEmaster
            // 
            this.groupBoxFSoEmaster.Controls.Add(this.picFSoEMaster);
            this.groupBoxFSoEmaster.Controls.Add(this.radioButtonFSoEmasterNo);
            this.groupBoxFSoEmaster.Controls.Add(this.radioButtonFSoEmasterYes);
            this.groupBoxFSoEmaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFSoEmaster.Location = new System.Drawing.Point(3, 83);
            this.groupBoxFSoEmaster.Name = "groupBoxFSoEmaster";
            this.groupBoxFSoEmaster.Size = new System.Drawing.Size(202, 74);
            this.groupBoxFSoEmaster.TabIndex = 1;
            this.groupBoxFSoEmaster.TabStop = false;
            this.groupBoxFSoEmaster.Text = "Will the Advanced Safety Module be connected to an FSoE Master?";
            // 
            // picFSoEMaster
            // 
            this.picFSoEMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFSoEMaster.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picFSoEMaster.Location = new System.Drawing.Point(162, 44);
            this.picFSoEMaster.Name = "picFSoEMaster";
            this.picFSoEMaster.Size = new System.Drawing.Size(22, 20);
            this.picFSoEMaster.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFSoEMaster.TabIndex = 2;
            this.picFSoEMaster.TabStop = false;
            this.picFSoEMaster.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // radioButtonFSoEmasterNo
            // 
            this.radioButtonFSoEmasterNo.AutoSize = true;
            this.radioButtonFSoEmasterNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonFSoEmasterNo.Location = new System.Drawing.Point(85, 51);
            this.radioButtonFSoEmasterNo.Name = "radioButtonFSoEmasterNo";
            this.radioButtonFSoEmasterNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonFSoEmasterNo.TabIndex = 1;
            this.radioButtonFSoEmasterNo.TabStop = true;
            this.radioButtonFSoEmasterNo.Text = "No";
            this.radioButtonFSoEmasterNo.UseVisualStyleBackColor = true;
            this.radioButtonFSoEmasterNo.CheckedChanged += new System.EventHandler(this.radioButtonFSoEmasterYes_CheckedChanged);
            // 
            // radioButtonFSoEmasterYes
            // 
            this.radioButtonFSoEmasterYes.AutoSize = true;
            this.radioButtonFSoEmasterYes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButtonFSoEmasterYes.Location = new System.Drawing.Point(85, 30);
            this.radioButtonFSoEmasterYes.Name = "radioButtonFSoEmasterYes";
            this.radioButtonFSoEmasterYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonFSoEmasterYes.TabIndex = 0;
            this.radioButtonFSoEmasterYes.TabStop = true;
            this.radioButtonFSoEmasterYes.Text = "Yes";
            this.radioButtonFSoEmasterYes.UseVisualStyleBackColor = true;
            this.radioButtonFSoEmasterYes.CheckedChanged += new System.EventHandler(this.radioButtonFSoEmasterYes_CheckedChanged);
            // 
            // groupBoxLVDDT
            // 
            this.groupBoxLVDDT.Controls.Add(this.picLVDDT);
            this.groupBoxLVDDT.Controls.Add(this.textBoxLVDDT);
            this.groupBoxLVDDT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxLVDDT.Location = new System.Drawing.Point(211, 83);
            this.groupBoxLVDDT.Name = "groupBoxLVDDT";
            this.groupBoxLVDDT.Size = new System.Drawing.Size(202, 74);
            this.groupBoxLVDDT.TabIndex = 5;
            this.groupBoxLVDDT.TabStop = false;
            this.groupBoxLVDDT.Text = "Limit Violation Deactivation Delay Time (LVDDT) (ms)";
            // 
            // picLVDDT
            // 
            this.picLVDDT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picLVDDT.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picLVDDT.Location = new System.Drawing.Point(162, 32);
            this.picLVDDT.Name = "picLVDDT";
            this.picLVDDT.Size = new System.Drawing.Size(22, 20);
            this.picLVDDT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLVDDT.TabIndex = 4;
            this.picLVDDT.TabStop = false;
            this.picLVDDT.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxLVDDT
            // 
            this.textBoxLVDDT.Location = new System.Drawing.Point(57, 32);
            this.textBoxLVDDT.MaxLength = 5;
            this.textBoxLVDDT.Name = "textBoxLVDDT";
            this.textBoxLVDDT.Size = new System.Drawing.Size(80, 20);
            this.textBoxLVDDT.TabIndex = 0;
            this.textBoxLVDDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxLVDDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // groupBoxFSoEaddress
            // 
            this.groupBoxFSoEaddress.Controls.Add(this.picFSoEAddrInfo);
            this.groupBoxFSoEaddress.Controls.Add(this.textBoxFSoEaddress);
            this.groupBoxFSoEaddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFSoEaddress.Location = new System.Drawing.Point(3, 163);
            this.groupBoxFSoEaddress.Name = "groupBoxFSoEaddress";
            this.groupBoxFSoEaddress.Size = new System.Drawing.Size(202, 74);
            this.groupBoxFSoEaddress.TabIndex = 2;
            this.groupBoxFSoEaddress.TabStop = false;
            this.groupBoxFSoEaddress.Text = "FSoE Address";
            // 
            // picFSoEAddrInfo
            // 
            this.picFSoEAddrInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picFSoEAddrInfo.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picFSoEAddrInfo.Location = new System.Drawing.Point(162, 32);
            this.picFSoEAddrInfo.Name = "picFSoEAddrInfo";
            this.picFSoEAddrInfo.Size = new System.Drawing.Size(22, 20);
            this.picFSoEAddrInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFSoEAddrInfo.TabIndex = 1;
            this.picFSoEAddrInfo.TabStop = false;
            this.picFSoEAddrInfo.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxFSoEaddress
            // 
            this.textBoxFSoEaddress.Location = new System.Drawing.Point(57, 32);
            this.textBoxFSoEaddress.MaxLength = 6;
            this.textBoxFSoEaddress.Name = "textBoxFSoEaddress";
            this.textBoxFSoEaddress.Size = new System.Drawing.Size(80, 20);
            this.textBoxFSoEaddress.TabIndex = 0;
            this.textBoxFSoEaddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxEncoderFilter
            // 
            this.groupBoxEncoderFilter.Controls.Add(this.picEncoderFilter);
            this.groupBoxEncoderFilter.Controls.Add(this.textBoxEncoderFilter);
            this.groupBoxEncoderFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEncoderFilter.Location = new System.Drawing.Point(211, 163);
            this.groupBoxEncoderFilter.Name = "groupBoxEncoderFilter";
            this.groupBoxEncoderFilter.Size = new System.Drawing.Size(202, 74);
            this.groupBoxEncoderFilter.TabIndex = 6;
            this.groupBoxEncoderFilter.TabStop = false;
            this.groupBoxEncoderFilter.Text = "Encoder Filter (samples)";
            // 
            // picEncoderFilter
            // 
            this.picEncoderFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picEncoderFilter.Image = global::ELTAZA.Properties.Resources.help_contents;
            this.picEncoderFilter.Location = new System.Drawing.Point(162, 32);
            this.picEncoderFilter.Name = "picEncoderFilter";
            this.picEncoderFilter.Size = new System.Drawing.Size(22, 20);
            this.picEncoderFilter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picEncoderFilter.TabIndex = 4;
            this.picEncoderFilter.TabStop = false;
            this.picEncoderFilter.Click += new System.EventHandler(this.ShowParamHelp_Click);
            // 
            // textBoxEncoderFilter
            // 
            this.textBoxEncoderFilter.Location = new System.Drawing.Point(57, 32);
            this.textBoxEncoderFilter.MaxLength = 5;
            this.textBoxEncoderFilter.Name = "textBoxEncoderFilter";
            this.textBoxEncoderFilter.Size = new System.Drawing.Size(80, 20);
            this.textBoxEncoderFilter.TabIndex = 0;
            this.textBoxEncoderFilter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEncoderFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericTextBox_KeyPress);
            // 
            // GeneralDeviceParam
            // 
            this.AccessibleDescription = "General Device Parameter";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.tableLayoutPanel6);
            this.Name = "GeneralDeviceParam";
            this.Size = new System.Drawing.Size(834, 482);
            this.Load += new System.EventHandler(this.GeneralDeviceParam_Load);
            this.VisibleChanged += new System.EventHandler(this.GeneralDeviceParam_VisibleChanged);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBoxSerial.ResumeLayout(false);
            this.groupBoxSerial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picASM7Serial)).EndInit();
            this.groupBoxProjectDesc.ResumeLayout(false);
            this.groupBoxProjectDesc.PerformLayout();
            this.groupBoxFSoEmaster.ResumeLayout(false);
            this.groupBoxFSoEmaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFSoEMaster)).EndInit();
            this.groupBoxLVDDT.ResumeLayout(false);
            this.groupBoxLVDDT.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLVDDT)).EndInit();
            this.groupBoxFSoEaddress.ResumeLayout(false);
            this.groupBoxFSoEaddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFSoEAddrInfo)).EndInit();
            this.groupBoxEncoderFilter.ResumeLayout(false);
            this.groupBoxEncoderFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncoderFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBoxFSoEmaster;
        private System.Windows.Forms.GroupBox groupBoxLVDDT;
        private System.Windows.Forms.GroupBox groupBoxFSoEaddress;
        private System.Windows.Forms.GroupBox groupBoxEncoderFilter;
        private System.Windows.Forms.GroupBox groupBoxProjectDesc;
        private System.Windows.Forms.TextBox textBoxPrjctDesc;
        public System.Windows.Forms.RadioButton radioButtonFSoEmasterNo;
        public System.Windows.Forms.RadioButton radioButtonFSoEmasterYes;
        public System.Windows.Forms.TextBox textBoxLVDDT;
        public System.Windows.Forms.TextBox textBoxFSoEaddress;
        public System.Windows.Forms.TextBox textBoxEncoderFilter;
        private System.Windows.Forms.PictureBox picFSoEAddrInfo;
        private System.Windows.Forms.HelpProvider helpProviderGDP;
        private System.Windows.Forms.PictureBox picFSoEMaster;
        private System.Windows.Forms.PictureBox picLVDDT;
        private System.Windows.Forms.PictureBox picEncoderFilter;
        private System.Windows.Forms.GroupBox groupBoxSerial;
        private System.Windows.Forms.TextBox textBoxSerial;
        private System.Windows.Forms.ToolTip toolTipNewProject;
        private System.Windows.Forms.PictureBox picASM7Serial;
    }
}
