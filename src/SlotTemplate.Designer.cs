using System.Windows.Forms;

namespace ELTAZA
{
    partial class SlotTemplate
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
            this.groupBoxSlot = new GroupBox();
            this.tableLayoutPanelSlot = new TableLayoutPanel();
            this.tableLayoutPanelInputs = new TableLayoutPanel();
            this.pictureBoxDiagram = new PictureBox();
            this.labelSafetyFunction = new Label();
            this.comboBoxSafetyFunction = new ComboBox();
            this.labelActivation = new Label();
            this.comboBoxActivation = new ComboBox();
            this.labelDataInput = new Label();
            this.comboBoxDataInput = new ComboBox();
            this.labelStopReaction = new Label();
            this.comboBoxStopReaction = new ComboBox();
            this.labelEncoder = new Label();
            this.comboBoxEncoder = new ComboBox();
            this.labelT1 = new Label();
            this.textBoxT1 = new TextBox();
            this.labelT2 = new Label();
            this.textBoxT2 = new TextBox();
            this.labelS1 = new Label();
            this.textBoxS1 = new TextBox();
            this.labelS2 = new Label();
            this.textBoxS2 = new TextBox();
            this.labelA1 = new Label();
            this.textBoxA1 = new TextBox();
            this.labelP1 = new Label();
            this.textBoxP1 = new TextBox();
            this.labelP2 = new Label();
            this.textBoxP2 = new TextBox();
            this.labelP3 = new Label();
            this.textBoxP3 = new TextBox();
            this.labelTq1 = new Label();
            this.textBoxTq1 = new TextBox();
            this.labelTp1 = new Label();
            this.textBoxTp1 = new TextBox();
            this.labelTp2 = new Label();
            this.textBoxTp2 = new TextBox();
            this.labelInfo = new Label();
            this.groupBoxSlot.SuspendLayout();
            this.tableLayoutPanelSlot.SuspendLayout();
            this.tableLayoutPanelInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagram)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSlot
            // 
            this.groupBoxSlot.Controls.Add(this.tableLayoutPanelSlot);
            this.groupBoxSlot.Dock = DockStyle.Fill;
            this.groupBoxSlot.Name = "groupBoxSlot";
            this.groupBoxSlot.TabStop = false;
            // 
            // tableLayoutPanelSlot
            // 
            this.tableLayoutPanelSlot.ColumnCount = 2;
            this.tableLayoutPanelSlot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSlot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSlot.Controls.Add(this.tableLayoutPanelInputs, 0, 0);
            this.tableLayoutPanelSlot.Controls.Add(this.pictureBoxDiagram, 1, 0);
            this.tableLayoutPanelSlot.Dock = DockStyle.Fill;
            this.tableLayoutPanelSlot.Name = "tableLayoutPanelSlot";
            this.tableLayoutPanelSlot.RowCount = 1;
            this.tableLayoutPanelSlot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // tableLayoutPanelInputs
            // 
            this.tableLayoutPanelInputs.ColumnCount = 2;
            this.tableLayoutPanelInputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelInputs.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelInputs.Controls.Add(this.labelSafetyFunction, 0, 0);
            this.tableLayoutPanelInputs.Controls.Add(this.comboBoxSafetyFunction, 1, 0);
            this.tableLayoutPanelInputs.Controls.Add(this.labelActivation, 0, 1);
            this.tableLayoutPanelInputs.Controls.Add(this.comboBoxActivation, 1, 1);
            this.tableLayoutPanelInputs.Controls.Add(this.labelDataInput, 0, 2);
            this.tableLayoutPanelInputs.Controls.Add(this.comboBoxDataInput, 1, 2);
            this.tableLayoutPanelInputs.Controls.Add(this.labelStopReaction, 0, 3);
            this.tableLayoutPanelInputs.Controls.Add(this.comboBoxStopReaction, 1, 3);
            this.tableLayoutPanelInputs.Controls.Add(this.labelEncoder, 0, 4);
            this.tableLayoutPanelInputs.Controls.Add(this.comboBoxEncoder, 1, 4);
            this.tableLayoutPanelInputs.Controls.Add(this.labelT1, 0, 5);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxT1, 1, 5);
            this.tableLayoutPanelInputs.Controls.Add(this.labelT2, 0, 6);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxT2, 1, 6);
            this.tableLayoutPanelInputs.Controls.Add(this.labelS1, 0, 7);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxS1, 1, 7);
            this.tableLayoutPanelInputs.Controls.Add(this.labelS2, 0, 8);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxS2, 1, 8);
            this.tableLayoutPanelInputs.Controls.Add(this.labelA1, 0, 9);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxA1, 1, 9);
            this.tableLayoutPanelInputs.Controls.Add(this.labelP1, 0, 10);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxP1, 1, 10);
            this.tableLayoutPanelInputs.Controls.Add(this.labelP2, 0, 11);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxP2, 1, 11);
            this.tableLayoutPanelInputs.Controls.Add(this.labelP3, 0, 12);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxP3, 1, 12);
            this.tableLayoutPanelInputs.Controls.Add(this.labelTq1, 0, 13);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxTq1, 1, 13);
            this.tableLayoutPanelInputs.Controls.Add(this.labelTp1, 0, 14);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxTp1, 1, 14);
            this.tableLayoutPanelInputs.Controls.Add(this.labelTp2, 0, 15);
            this.tableLayoutPanelInputs.Controls.Add(this.textBoxTp2, 1, 15);
            this.tableLayoutPanelInputs.Controls.Add(this.labelInfo, 0, 16);
            this.tableLayoutPanelInputs.Dock = DockStyle.Fill;
            this.tableLayoutPanelInputs.Name = "tableLayoutPanelInputs";
            this.tableLayoutPanelInputs.RowCount = 17;
            this.tableLayoutPanelInputs.SetColumnSpan(this.labelInfo, 2);
            // 
            // pictureBoxDiagram
            // 
            this.pictureBoxDiagram.Dock = DockStyle.Fill;
            this.pictureBoxDiagram.Name = "pictureBoxDiagram";
            this.pictureBoxDiagram.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxDiagram.TabStop = false;
            this.labelSafetyFunction.AutoSize = true;
            this.labelSafetyFunction.Name = "labelSafetyFunction";
            this.labelSafetyFunction.Text = "Safety function";
            this.comboBoxSafetyFunction.Dock = DockStyle.Fill;
            this.comboBoxSafetyFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSafetyFunction.Name = "comboBoxSafetyFunction";
            this.comboBoxSafetyFunction.SelectedIndexChanged += new System.EventHandler(this.comboBoxSafetyFunction_SelectedIndexChanged);
            this.labelActivation.AutoSize = true;
            this.labelActivation.Name = "labelActivation";
            this.labelActivation.Text = "Activation input";
            this.comboBoxActivation.Dock = DockStyle.Fill;
            this.comboBoxActivation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxActivation.Name = "comboBoxActivation";
            this.comboBoxActivation.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput_SelectedIndexChanged);
            this.labelDataInput.AutoSize = true;
            this.labelDataInput.Name = "labelDataInput";
            this.labelDataInput.Text = "Data input";
            this.comboBoxDataInput.Dock = DockStyle.Fill;
            this.comboBoxDataInput.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxDataInput.Name = "comboBoxDataInput";
            this.comboBoxDataInput.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput_SelectedIndexChanged);
            this.labelStopReaction.AutoSize = true;
            this.labelStopReaction.Name = "labelStopReaction";
            this.labelStopReaction.Text = "Stop reaction";
            this.comboBoxStopReaction.Dock = DockStyle.Fill;
            this.comboBoxStopReaction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxStopReaction.Name = "comboBoxStopReaction";
            this.labelEncoder.AutoSize = true;
            this.labelEncoder.Name = "labelEncoder";
            this.labelEncoder.Text = "Encoder";
            this.comboBoxEncoder.Dock = DockStyle.Fill;
            this.comboBoxEncoder.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxEncoder.Name = "comboBoxEncoder";
            this.comboBoxEncoder.Items.AddRange(new object[] { "Encoder 1", "Encoder 2" });
            this.labelT1.AutoSize = true;
            this.labelT1.Name = "labelT1";
            this.textBoxT1.Dock = DockStyle.Fill;
            this.textBoxT1.Name = "textBoxT1";
            this.labelT2.AutoSize = true;
            this.labelT2.Name = "labelT2";
            this.textBoxT2.Dock = DockStyle.Fill;
            this.textBoxT2.Name = "textBoxT2";
            this.labelS1.AutoSize = true;
            this.labelS1.Name = "labelS1";
            this.textBoxS1.Dock = DockStyle.Fill;
            this.textBoxS1.Name = "textBoxS1";
            this.labelS2.AutoSize = true;
            this.labelS2.Name = "labelS2";
            this.textBoxS2.Dock = DockStyle.Fill;
            this.textBoxS2.Name = "textBoxS2";
            this.labelA1.AutoSize = true;
            this.labelA1.Name = "labelA1";
            this.textBoxA1.Dock = DockStyle.Fill;
            this.textBoxA1.Name = "textBoxA1";
            this.labelP1.AutoSize = true;
            this.labelP1.Name = "labelP1";
            this.textBoxP1.Dock = DockStyle.Fill;
            this.textBoxP1.Name = "textBoxP1";
            this.labelP2.AutoSize = true;
            this.labelP2.Name = "labelP2";
            this.textBoxP2.Dock = DockStyle.Fill;
            this.textBoxP2.Name = "textBoxP2";
            this.labelP3.AutoSize = true;
            this.labelP3.Name = "labelP3";
            this.textBoxP3.Dock = DockStyle.Fill;
            this.textBoxP3.Name = "textBoxP3";
            this.labelTq1.AutoSize = true;
            this.labelTq1.Name = "labelTq1";
            this.textBoxTq1.Dock = DockStyle.Fill;
            this.textBoxTq1.Name = "textBoxTq1";
            this.labelTp1.AutoSize = true;
            this.labelTp1.Name = "labelTp1";
            this.textBoxTp1.Dock = DockStyle.Fill;
            this.textBoxTp1.Name = "textBoxTp1";
            this.labelTp2.AutoSize = true;
            this.labelTp2.Name = "labelTp2";
            this.textBoxTp2.Dock = DockStyle.Fill;
            this.textBoxTp2.Name = "textBoxTp2";
            this.labelInfo.AutoSize = true;
            this.labelInfo.Name = "labelInfo";
            // 
            // SlotTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSlot);
            this.Name = "SlotTemplate";
            this.Size = new System.Drawing.Size(834, 482);
            this.VisibleChanged += new System.EventHandler(this.SlotTemplate_VisibleChanged);
            this.groupBoxSlot.ResumeLayout(false);
            this.tableLayoutPanelSlot.ResumeLayout(false);
            this.tableLayoutPanelInputs.ResumeLayout(false);
            this.tableLayoutPanelInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDiagram)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBoxSlot;
        private TableLayoutPanel tableLayoutPanelSlot;
        private TableLayoutPanel tableLayoutPanelInputs;
        private PictureBox pictureBoxDiagram;
        private Label labelSafetyFunction;
        private ComboBox comboBoxSafetyFunction;
        private Label labelActivation;
        private ComboBox comboBoxActivation;
        private Label labelDataInput;
        private ComboBox comboBoxDataInput;
        private Label labelStopReaction;
        private ComboBox comboBoxStopReaction;
        private Label labelEncoder;
        private ComboBox comboBoxEncoder;
        private Label labelT1;
        private TextBox textBoxT1;
        private Label labelT2;
        private TextBox textBoxT2;
        private Label labelS1;
        private TextBox textBoxS1;
        private Label labelS2;
        private TextBox textBoxS2;
        private Label labelA1;
        private TextBox textBoxA1;
        private Label labelP1;
        private TextBox textBoxP1;
        private Label labelP2;
        private TextBox textBoxP2;
        private Label labelP3;
        private TextBox textBoxP3;
        private Label labelTq1;
        private TextBox textBoxTq1;
        private Label labelTp1;
        private TextBox textBoxTp1;
        private Label labelTp2;
        private TextBox textBoxTp2;
        private Label labelInfo;
    }
}
