namespace ELTAZA
{
    partial class FormUserUnits
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            if (disposing && tlpUserUnits.Parent != this)
            {
                tlpUserUnits.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tlpUserUnits = new System.Windows.Forms.TableLayoutPanel();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.m_atlUnit = new System.Windows.Forms.Label[3];
            this.m_atbUnit = new System.Windows.Forms.TextBox[3];
            this.m_atlNumDen = new System.Windows.Forms.Label[12];
            this.m_atbNumDen = new System.Windows.Forms.TextBox[12];
            this.tlpUserUnits.SuspendLayout();
            this.flpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpUserUnits: per unit one row with the unit text, then numerators (encoder 1 | encoder 2) and denominators
            // 
            this.tlpUserUnits.AutoSize = true;
            this.tlpUserUnits.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tlpUserUnits.ColumnCount = 4;
            this.tlpUserUnits.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpUserUnits.Name = "tlpUserUnits";
            this.tlpUserUnits.Padding = new System.Windows.Forms.Padding(6);
            this.tlpUserUnits.RowCount = 10;
            string[] astrUnit = { Properties.ASM7Strings.PositionUserUnits, Properties.ASM7Strings.VelocityUserUnits, Properties.ASM7Strings.AccelerationUserUnits };
            string[] astrNumDen = {
                Properties.ASM7Strings.Encoder1NumeratorPosition, Properties.ASM7Strings.Encoder1DenominatorPosition,
                Properties.ASM7Strings.Encoder2NumeratorPosition, Properties.ASM7Strings.Encoder2DenominatorPosition,
                Properties.ASM7Strings.Encoder1NumeratorVelocity, Properties.ASM7Strings.Encoder1DenominatorVelocity,
                Properties.ASM7Strings.Encoder2NumeratorVelocity, Properties.ASM7Strings.Encoder2DenominatorVelocity,
                Properties.ASM7Strings.Encoder1NumeratorAcceleration, Properties.ASM7Strings.Encoder1DenominatorAcceleration,
                Properties.ASM7Strings.Encoder2NumeratorAcceleration, Properties.ASM7Strings.Encoder2DenominatorAcceleration };
            for (int i = 0; i < 3; i++)
            {
                this.m_atlUnit[i] = NewLabel(astrUnit[i], 0, 3 * i);
                this.m_atbUnit[i] = NewTextBox("textBoxUnit" + i, 8, 1, 3 * i);
            }
            for (int i = 0; i < 12; i++)
            {
                int iColumn = 2 * ((i / 2) % 2);
                int iRow = 3 * (i / 4) + 1 + (i % 2);
                this.m_atlNumDen[i] = NewLabel(astrNumDen[i], iColumn, iRow);
                this.m_atbNumDen[i] = NewTextBox("textBoxNumDen" + i, 10, iColumn + 1, iRow);
            }
            for (int i = 0; i < 9; i++)
            {
                this.tlpUserUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            }
            this.tlpUserUnits.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            // 
            // flpButtons
            // 
            this.flpButtons.AutoSize = true;
            this.flpButtons.Controls.Add(this.buttonCancel);
            this.flpButtons.Controls.Add(this.buttonApply);
            this.flpButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpButtons.Name = "flpButtons";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 25);
            this.buttonCancel.Text = Properties.Strings.Cancel;
            // 
            // buttonApply
            // 
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(90, 25);
            this.buttonApply.Text = Properties.Strings.OK;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // FormUserUnits
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(700, 280);
            this.Controls.Add(this.tlpUserUnits);
            this.Controls.Add(this.flpButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserUnits";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.tlpUserUnits.ResumeLayout(false);
            this.tlpUserUnits.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label NewLabel(string strText, int iColumn, int iRow)
        {
            System.Windows.Forms.Label tLabel = new System.Windows.Forms.Label();
            tLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tLabel.AutoSize = true;
            tLabel.Text = strText;
            this.tlpUserUnits.Controls.Add(tLabel, iColumn, iRow);
            return tLabel;
        }

        private System.Windows.Forms.TextBox NewTextBox(string strName, int iMaxLength, int iColumn, int iRow)
        {
            System.Windows.Forms.TextBox tTextBox = new System.Windows.Forms.TextBox();
            tTextBox.MaxLength = iMaxLength;
            tTextBox.Name = strName;
            tTextBox.Size = new System.Drawing.Size(100, 20);
            this.tlpUserUnits.Controls.Add(tTextBox, iColumn, iRow);
            return tTextBox;
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpUserUnits;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Label[] m_atlUnit;
        private System.Windows.Forms.TextBox[] m_atbUnit;
        private System.Windows.Forms.Label[] m_atlNumDen;
        private System.Windows.Forms.TextBox[] m_atbNumDen;
    }
}
