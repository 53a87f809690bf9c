using System.Drawing;
using System.Windows.Forms;

namespace ELTAZA
{
    partial class FormConfigureCMIF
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelAdapter = new Label();
            this.comboBoxAdapter = new ComboBox();
            this.labelIpAddr = new Label();
            this.textBoxIpAddr = new TextBox();
            this.labelPortNo = new Label();
            this.numPortNo = new NumericUpDown();
            this.labelUnitNo = new Label();
            this.numUnitNo = new NumericUpDown();
            this.labelServoNo = new Label();
            this.numServoNo = new NumericUpDown();
            this.labelSlaveAddr = new Label();
            this.numSlaveAddr = new NumericUpDown();
            this.labelExtAddr = new Label();
            this.numExtAddr = new NumericUpDown();
            this.labelComTimeout = new Label();
            this.numComTimeout = new NumericUpDown();
            this.labelLogonTimeout = new Label();
            this.numLogonTimeout = new NumericUpDown();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labelAdapter.AutoSize = true;
            this.labelAdapter.Location = new Point(12, 15);
            this.labelAdapter.Text = "Network adapter";
            this.comboBoxAdapter.Location = new Point(180, 12);
            this.comboBoxAdapter.Size = new Size(180, 20);
            this.labelIpAddr.AutoSize = true;
            this.labelIpAddr.Location = new Point(12, 43);
            this.labelIpAddr.Text = "IP address";
            this.textBoxIpAddr.Location = new Point(180, 40);
            this.textBoxIpAddr.Size = new Size(180, 20);
            this.labelPortNo.AutoSize = true;
            this.labelPortNo.Location = new Point(12, 71);
            this.labelPortNo.Text = "Port number";
            this.numPortNo.Location = new Point(180, 68);
            this.numPortNo.Size = new Size(180, 20);
            this.numPortNo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.labelUnitNo.AutoSize = true;
            this.labelUnitNo.Location = new Point(12, 99);
            this.labelUnitNo.Text = "Unit number";
            this.numUnitNo.Location = new Point(180, 96);
            this.numUnitNo.Size = new Size(180, 20);
            this.numUnitNo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.labelServoNo.AutoSize = true;
            this.labelServoNo.Location = new Point(12, 127);
            this.labelServoNo.Text = "Servo number";
            this.numServoNo.Location = new Point(180, 124);
            this.numServoNo.Size = new Size(180, 20);
            this.numServoNo.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.labelSlaveAddr.AutoSize = true;
            this.labelSlaveAddr.Location = new Point(12, 155);
            this.labelSlaveAddr.Text = "Slave address";
            this.numSlaveAddr.Location = new Point(180, 152);
            this.numSlaveAddr.Size = new Size(180, 20);
            this.numSlaveAddr.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.labelExtAddr.AutoSize = true;
            this.labelExtAddr.Location = new Point(12, 183);
            this.labelExtAddr.Text = "Extension address";
            this.numExtAddr.Location = new Point(180, 180);
            this.numExtAddr.Size = new Size(180, 20);
            this.numExtAddr.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.labelComTimeout.AutoSize = true;
            this.labelComTimeout.Location = new Point(12, 211);
            this.labelComTimeout.Text = "Communication timeout (ms)";
            this.numComTimeout.Location = new Point(180, 208);
            this.numComTimeout.Size = new Size(180, 20);
            this.numComTimeout.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.labelLogonTimeout.AutoSize = true;
            this.labelLogonTimeout.Location = new Point(12, 239);
            this.labelLogonTimeout.Text = "Logon timeout (ms)";
            this.numLogonTimeout.Location = new Point(180, 236);
            this.numLogonTimeout.Size = new Size(180, 20);
            this.numLogonTimeout.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            this.btnOK.Location = new Point(204, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = Properties.Strings.OK;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 272);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = Properties.Strings.Cancel;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 307);
            this.Controls.Add(this.labelAdapter);
            this.Controls.Add(this.comboBoxAdapter);
            this.Controls.Add(this.labelIpAddr);
            this.Controls.Add(this.textBoxIpAddr);
            this.Controls.Add(this.labelPortNo);
            this.Controls.Add(this.numPortNo);
            this.Controls.Add(this.labelUnitNo);
            this.Controls.Add(this.numUnitNo);
            this.Controls.Add(this.labelServoNo);
            this.Controls.Add(this.numServoNo);
            this.Controls.Add(this.labelSlaveAddr);
            this.Controls.Add(this.numSlaveAddr);
            this.Controls.Add(this.labelExtAddr);
            this.Controls.Add(this.numExtAddr);
            this.Controls.Add(this.labelComTimeout);
            this.Controls.Add(this.numComTimeout);
            this.Controls.Add(this.labelLogonTimeout);
            this.Controls.Add(this.numLogonTimeout);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfigureCMIF";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CMIF configuration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label labelAdapter;
        private ComboBox comboBoxAdapter;
        private Label labelIpAddr;
        private TextBox textBoxIpAddr;
        private Label labelPortNo;
        private NumericUpDown numPortNo;
        private Label labelUnitNo;
        private NumericUpDown numUnitNo;
        private Label labelServoNo;
        private NumericUpDown numServoNo;
        private Label labelSlaveAddr;
        private NumericUpDown numSlaveAddr;
        private Label labelExtAddr;
        private NumericUpDown numExtAddr;
        private Label labelComTimeout;
        private NumericUpDown numComTimeout;
        private Label labelLogonTimeout;
        private NumericUpDown numLogonTimeout;
        private Button btnOK;
        private Button btnCancel;
    }
}
