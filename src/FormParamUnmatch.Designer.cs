using System.Drawing;
using System.Windows.Forms;

namespace ELTAZA
{
    partial class FormParamUnmatch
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
            this.labelInfo = new Label();
            this.listViewUnmatch = new ListView();
            this.columnIndex = new ColumnHeader();
            this.columnDrive = new ColumnHeader();
            this.columnSafety = new ColumnHeader();
            this.btnOK = new Button();
            this.SuspendLayout();
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new Point(12, 9);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new Size(360, 32);
            // 
            // listViewUnmatch
            // 
            this.listViewUnmatch.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left) | AnchorStyles.Right)));
            this.listViewUnmatch.Columns.AddRange(new ColumnHeader[] {
            this.columnIndex,
            this.columnDrive,
            this.columnSafety});
            this.listViewUnmatch.FullRowSelect = true;
            this.listViewUnmatch.GridLines = true;
            this.listViewUnmatch.Location = new Point(12, 44);
            this.listViewUnmatch.Name = "listViewUnmatch";
            this.listViewUnmatch.Size = new Size(360, 220);
            this.listViewUnmatch.TabIndex = 0;
            this.listViewUnmatch.View = View.Details;
            // 
            // columnIndex
            // 
            this.columnIndex.Text = Properties.Strings.ID;
            this.columnIndex.Width = 80;
            // 
            // columnDrive
            // 
            this.columnDrive.Text = Properties.Strings.Device;
            this.columnDrive.Width = 130;
            // 
            // columnSafety
            // 
            this.columnSafety.Text = Properties.Strings.Module;
            this.columnSafety.Width = 130;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(297, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = Properties.Strings.OK;
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // FormParamUnmatch
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 309);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.listViewUnmatch);
            this.Controls.Add(this.btnOK);
            this.MinimizeBox = false;
            this.Name = "FormParamUnmatch";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = Properties.ASM7Strings.ParameterValueMismatch;
            this.ResumeLayout(false);
        }

        #endregion

        private Label labelInfo;
        private ListView listViewUnmatch;
        private ColumnHeader columnIndex;
        private ColumnHeader columnDrive;
        private ColumnHeader columnSafety;
        private Button btnOK;
    }
}
