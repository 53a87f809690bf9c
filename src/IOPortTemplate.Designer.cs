using System.Windows.Forms;

namespace ELTAZA
{
    partial class IOPortTemplate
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
            this.groupBoxPorts = new GroupBox();
            this.tableLayoutPanelPorts = new TableLayoutPanel();
            this.labelHeaderPort = new Label();
            this.labelHeaderConfig = new Label();
            this.labelHeaderFilter = new Label();
            this.labelHeaderDiscrepancy = new Label();
            this.labelHeaderTestPulse = new Label();
            this.labelPortA = new Label();
            this.comboBoxPortA = new ComboBox();
            this.textBoxFilterA = new TextBox();
            this.textBoxDiscrepancyA = new TextBox();
            this.textBoxTestPulseA = new TextBox();
            this.labelPortB = new Label();
            this.comboBoxPortB = new ComboBox();
            this.textBoxFilterB = new TextBox();
            this.textBoxDiscrepancyB = new TextBox();
            this.textBoxTestPulseB = new TextBox();
            this.labelPortC = new Label();
            this.comboBoxPortC = new ComboBox();
            this.textBoxFilterC = new TextBox();
            this.textBoxDiscrepancyC = new TextBox();
            this.textBoxTestPulseC = new TextBox();
            this.labelPortD = new Label();
            this.comboBoxPortD = new ComboBox();
            this.textBoxFilterD = new TextBox();
            this.textBoxDiscrepancyD = new TextBox();
            this.textBoxTestPulseD = new TextBox();
            this.labelPortE = new Label();
            this.comboBoxPortE = new ComboBox();
            this.textBoxFilterE = new TextBox();
            this.textBoxDiscrepancyE = new TextBox();
            this.labelPortF = new Label();
            this.comboBoxPortF = new ComboBox();
            this.textBoxFilterF = new TextBox();
            this.textBoxDiscrepancyF = new TextBox();
            this.textBoxToleranceF = new TextBox();
            this.labelPortG = new Label();
            this.comboBoxPortG = new ComboBox();
            this.toolTipPorts = new ToolTip(this.components);
            this.groupBoxPorts.SuspendLayout();
            this.tableLayoutPanelPorts.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPorts
            // 
            this.groupBoxPorts.Controls.Add(this.tableLayoutPanelPorts);
            this.groupBoxPorts.Dock = DockStyle.Fill;
            this.groupBoxPorts.Name = "groupBoxPorts";
            this.groupBoxPorts.TabIndex = 0;
            this.groupBoxPorts.TabStop = false;
            this.groupBoxPorts.Text = "Safe I/O ports";
            // 
            // tableLayoutPanelPorts
            // 
            this.tableLayoutPanelPorts.ColumnCount = 5;
            this.tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12F));
            this.tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanelPorts.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16F));
            this.tableLayoutPanelPorts.Controls.Add(this.labelHeaderPort, 0, 0);
            this.tableLayoutPanelPorts.Controls.Add(this.labelHeaderConfig, 1, 0);
            this.tableLayoutPanelPorts.Controls.Add(this.labelHeaderFilter, 2, 0);
            this.tableLayoutPanelPorts.Controls.Add(this.labelHeaderDiscrepancy, 3, 0);
            this.tableLayoutPanelPorts.Controls.Add(this.labelHeaderTestPulse, 4, 0);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortA, 0, 1);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortA, 1, 1);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterA, 2, 1);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyA, 3, 1);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxTestPulseA, 4, 1);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortB, 0, 2);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortB, 1, 2);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterB, 2, 2);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyB, 3, 2);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxTestPulseB, 4, 2);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortC, 0, 3);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortC, 1, 3);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterC, 2, 3);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyC, 3, 3);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxTestPulseC, 4, 3);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortD, 0, 4);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortD, 1, 4);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterD, 2, 4);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyD, 3, 4);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxTestPulseD, 4, 4);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortE, 0, 5);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortE, 1, 5);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterE, 2, 5);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyE, 3, 5);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortF, 0, 6);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortF, 1, 6);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxFilterF, 2, 6);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxDiscrepancyF, 3, 6);
            this.tableLayoutPanelPorts.Controls.Add(this.textBoxToleranceF, 4, 6);
            this.tableLayoutPanelPorts.Controls.Add(this.labelPortG, 0, 7);
            this.tableLayoutPanelPorts.Controls.Add(this.comboBoxPortG, 1, 7);
            this.tableLayoutPanelPorts.Dock = DockStyle.Fill;
            this.tableLayoutPanelPorts.Name = "tableLayoutPanelPorts";
            this.tableLayoutPanelPorts.RowCount = 8;
            this.tableLayoutPanelPorts.TabIndex = 0;
            this.labelHeaderPort.AutoSize = true;
            this.labelHeaderPort.Name = "labelHeaderPort";
            this.labelHeaderPort.Text = "Port";
            this.labelHeaderConfig.AutoSize = true;
            this.labelHeaderConfig.Name = "labelHeaderConfig";
            this.labelHeaderConfig.Text = "Configuration";
            this.labelHeaderFilter.AutoSize = true;
            this.labelHeaderFilter.Name = "labelHeaderFilter";
            this.labelHeaderFilter.Text = "Filter time (ms)";
            this.labelHeaderDiscrepancy.AutoSize = true;
            this.labelHeaderDiscrepancy.Name = "labelHeaderDiscrepancy";
            this.labelHeaderDiscrepancy.Text = "Discrepancy time (ms)";
            this.labelHeaderTestPulse.AutoSize = true;
            this.labelHeaderTestPulse.Name = "labelHeaderTestPulse";
            this.labelHeaderTestPulse.Text = "Test pulse length (µs) / channel tolerance (0.1 V)";
            this.labelPortA.AutoSize = true;
            this.labelPortA.Name = "labelPortA";
            this.labelPortA.Text = "Safe port A";
            this.comboBoxPortA.Dock = DockStyle.Fill;
            this.comboBoxPortA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortA.Name = "comboBoxPortA";
            this.comboBoxPortA.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterA.Dock = DockStyle.Fill;
            this.textBoxFilterA.Name = "textBoxFilterA";
            this.textBoxDiscrepancyA.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyA.Name = "textBoxDiscrepancyA";
            this.textBoxTestPulseA.Dock = DockStyle.Fill;
            this.textBoxTestPulseA.Name = "textBoxTestPulseA";
            this.labelPortB.AutoSize = true;
            this.labelPortB.Name = "labelPortB";
            this.labelPortB.Text = "Safe port B";
            this.comboBoxPortB.Dock = DockStyle.Fill;
            this.comboBoxPortB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortB.Name = "comboBoxPortB";
            this.comboBoxPortB.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterB.Dock = DockStyle.Fill;
            this.textBoxFilterB.Name = "textBoxFilterB";
            this.textBoxDiscrepancyB.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyB.Name = "textBoxDiscrepancyB";
            this.textBoxTestPulseB.Dock = DockStyle.Fill;
            this.textBoxTestPulseB.Name = "textBoxTestPulseB";
            this.labelPortC.AutoSize = true;
            this.labelPortC.Name = "labelPortC";
            this.labelPortC.Text = "Safe port C";
            this.comboBoxPortC.Dock = DockStyle.Fill;
            this.comboBoxPortC.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortC.Name = "comboBoxPortC";
            this.comboBoxPortC.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterC.Dock = DockStyle.Fill;
            this.textBoxFilterC.Name = "textBoxFilterC";
            this.textBoxDiscrepancyC.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyC.Name = "textBoxDiscrepancyC";
            this.textBoxTestPulseC.Dock = DockStyle.Fill;
            this.textBoxTestPulseC.Name = "textBoxTestPulseC";
            this.labelPortD.AutoSize = true;
            this.labelPortD.Name = "labelPortD";
            this.labelPortD.Text = "Safe port D";
            this.comboBoxPortD.Dock = DockStyle.Fill;
            this.comboBoxPortD.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortD.Name = "comboBoxPortD";
            this.comboBoxPortD.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterD.Dock = DockStyle.Fill;
            this.textBoxFilterD.Name = "textBoxFilterD";
            this.textBoxDiscrepancyD.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyD.Name = "textBoxDiscrepancyD";
            this.textBoxTestPulseD.Dock = DockStyle.Fill;
            this.textBoxTestPulseD.Name = "textBoxTestPulseD";
            this.labelPortE.AutoSize = true;
            this.labelPortE.Name = "labelPortE";
            this.labelPortE.Text = "Safe port E";
            this.comboBoxPortE.Dock = DockStyle.Fill;
            this.comboBoxPortE.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortE.Name = "comboBoxPortE";
            this.comboBoxPortE.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterE.Dock = DockStyle.Fill;
            this.textBoxFilterE.Name = "textBoxFilterE";
            this.textBoxDiscrepancyE.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyE.Name = "textBoxDiscrepancyE";
            this.labelPortF.AutoSize = true;
            this.labelPortF.Name = "labelPortF";
            this.labelPortF.Text = "Safe port F";
            this.comboBoxPortF.Dock = DockStyle.Fill;
            this.comboBoxPortF.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortF.Name = "comboBoxPortF";
            this.comboBoxPortF.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            this.textBoxFilterF.Dock = DockStyle.Fill;
            this.textBoxFilterF.Name = "textBoxFilterF";
            this.textBoxDiscrepancyF.Dock = DockStyle.Fill;
            this.textBoxDiscrepancyF.Name = "textBoxDiscrepancyF";
            this.textBoxToleranceF.Dock = DockStyle.Fill;
            this.textBoxToleranceF.Name = "textBoxToleranceF";
            this.labelPortG.AutoSize = true;
            this.labelPortG.Name = "labelPortG";
            this.labelPortG.Text = "Port G";
            this.comboBoxPortG.Dock = DockStyle.Fill;
            this.comboBoxPortG.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPortG.Name = "comboBoxPortG";
            this.comboBoxPortG.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort_SelectedIndexChanged);
            // 
            // IOPortTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPorts);
            this.Name = "IOPortTemplate";
            this.Size = new System.Drawing.Size(834, 320);
            this.Load += new System.EventHandler(this.IOPortTemplate_Load);
            this.VisibleChanged += new System.EventHandler(this.IOPortTemplate_VisibleChanged);
            this.groupBoxPorts.ResumeLayout(false);
            this.tableLayoutPanelPorts.ResumeLayout(false);
            this.tableLayoutPanelPorts.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox groupBoxPorts;
        private TableLayoutPanel tableLayoutPanelPorts;
        private Label labelHeaderPort;
        private Label labelHeaderConfig;
        private Label labelHeaderFilter;
        private Label labelHeaderDiscrepancy;
        private Label labelHeaderTestPulse;
        private Label labelPortA;
        private ComboBox comboBoxPortA;
        private TextBox textBoxFilterA;
        private TextBox textBoxDiscrepancyA;
        private TextBox textBoxTestPulseA;
        private Label labelPortB;
        private ComboBox comboBoxPortB;
        private TextBox textBoxFilterB;
        private TextBox textBoxDiscrepancyB;
        private TextBox textBoxTestPulseB;
        private Label labelPortC;
        private ComboBox comboBoxPortC;
        private TextBox textBoxFilterC;
        private TextBox textBoxDiscrepancyC;
        private TextBox textBoxTestPulseC;
        private Label labelPortD;
        private ComboBox comboBoxPortD;
        private TextBox textBoxFilterD;
        private TextBox textBoxDiscrepancyD;
        private TextBox textBoxTestPulseD;
        private Label labelPortE;
        private ComboBox comboBoxPortE;
        private TextBox textBoxFilterE;
        private TextBox textBoxDiscrepancyE;
        private Label labelPortF;
        private ComboBox comboBoxPortF;
        private TextBox textBoxFilterF;
        private TextBox textBoxDiscrepancyF;
        private TextBox textBoxToleranceF;
        private Label labelPortG;
        private ComboBox comboBoxPortG;
        private ToolTip toolTipPorts;
    }
}
