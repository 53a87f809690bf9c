using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Xml.Serialization;
using System.Resources;
using System.Text;
using System.Security;
using System.Xml.Schema;

using SCTL;
using System.Runtime.CompilerServices;

using SCTLParamView;

namespace ELTAZA
{
public partial class FormMainDialogYA: System.Windows.Forms.Form
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ELTAZA.FormMainDialogYA));
		this.MainSplitter = new System.Windows.Forms.SplitContainer();
		this.mainSplitterVertical = new System.Windows.Forms.SplitContainer();
		this.splitContainerProject = new System.Windows.Forms.SplitContainer();
		this.splitContainerProjectInner = new System.Windows.Forms.SplitContainer();
		this.tlpDevices = new System.Windows.Forms.TableLayoutPanel();
		this.groupBoxParam = new System.Windows.Forms.FlowLayoutPanel();
		this.statusStripProject = new System.Windows.Forms.StatusStrip();
		this.toolStripStatusLabelProject = new System.Windows.Forms.ToolStripStatusLabel();
		this.richTextBoxProject = new System.Windows.Forms.RichTextBox();
		this.contextMenuDesc = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.changeDescriptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.setSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.ParamTabCtrl = new System.Windows.Forms.TabControl();
		this.tabPara = new System.Windows.Forms.TabPage();
		this.splitContainerParam = new System.Windows.Forms.SplitContainer();
		this.tableLayoutPanelParameter = new System.Windows.Forms.TableLayoutPanel();
		this.txtErrorMessages = new System.Windows.Forms.RichTextBox();
		this.contextMenuStripMessages = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
		this.saveLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.timerMainDlg = new System.Windows.Forms.Timer(this.components);
		this.openProjectFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.imageListMain = new System.Windows.Forms.ImageList(this.components);
		this.saveBinaryFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.saveProjectFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.msEditor = new System.Windows.Forms.MenuStrip();
		this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.closeProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deleteProjectMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
		this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
		this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.expertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.validateParameterMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.exportSafeContainerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.downloadContainerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.CmifTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.removeSafeContainerFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.importSafeContainerExpertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.viewHelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.tsEditor = new System.Windows.Forms.ToolStrip();
		this.tsbNewProject = new System.Windows.Forms.ToolStripButton();
		this.tsbOpenFile = new System.Windows.Forms.ToolStripButton();
		this.tsbSaveFile = new System.Windows.Forms.ToolStripButton();
		this.tsbCloseProject = new System.Windows.Forms.ToolStripButton();
		this.tsbValidateParam = new System.Windows.Forms.ToolStripButton();
		this.tsbDeviceExport = new System.Windows.Forms.ToolStripButton();
		this.tsbDeviceDownload = new System.Windows.Forms.ToolStripButton();
		this.tsbDownloadCMIF = new System.Windows.Forms.ToolStripButton();
		this.tsbPrintParam = new System.Windows.Forms.ToolStripButton();
		this.tsbViewHelp = new System.Windows.Forms.ToolStripButton();
		this.deleteFileDialog = new System.Windows.Forms.OpenFileDialog();
		this.saveLogFileDialog = new System.Windows.Forms.SaveFileDialog();
		this.toolTipMainDlg = new System.Windows.Forms.ToolTip(this.components);
		((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).BeginInit();
		this.MainSplitter.Panel1.SuspendLayout();
		this.MainSplitter.Panel2.SuspendLayout();
		this.MainSplitter.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.mainSplitterVertical)).BeginInit();
		this.mainSplitterVertical.Panel1.SuspendLayout();
		this.mainSplitterVertical.Panel2.SuspendLayout();
		this.mainSplitterVertical.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainerProject)).BeginInit();
		this.splitContainerProject.Panel1.SuspendLayout();
		this.splitContainerProject.Panel2.SuspendLayout();
		this.splitContainerProject.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainerProjectInner)).BeginInit();
		this.splitContainerProjectInner.Panel1.SuspendLayout();
		this.splitContainerProjectInner.Panel2.SuspendLayout();
		this.splitContainerProjectInner.SuspendLayout();
		this.statusStripProject.SuspendLayout();
		this.contextMenuDesc.SuspendLayout();
		this.ParamTabCtrl.SuspendLayout();
		this.tabPara.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.splitContainerParam)).BeginInit();
		this.splitContainerParam.Panel1.SuspendLayout();
		this.splitContainerParam.SuspendLayout();
		this.contextMenuStripMessages.SuspendLayout();
		this.msEditor.SuspendLayout();
		this.tsEditor.SuspendLayout();
		this.SuspendLayout();
		// 
		// MainSplitter
		// 
		resources.ApplyResources(this.MainSplitter, "MainSplitter");
		this.MainSplitter.Name = "MainSplitter";
		// 
		// MainSplitter.Panel1
		// 
		this.MainSplitter.Panel1.Controls.Add(this.mainSplitterVertical);
		// 
		// MainSplitter.Panel2
		// 
		this.MainSplitter.Panel2.Controls.Add(this.txtErrorMessages);
		// 
		// mainSplitterVertical
		// 
		this.mainSplitterVertical.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.mainSplitterVertical, "mainSplitterVertical");
		this.mainSplitterVertical.Name = "mainSplitterVertical";
		// 
		// mainSplitterVertical.Panel1
		// 
		this.mainSplitterVertical.Panel1.Controls.Add(this.splitContainerProject);
		// 
		// mainSplitterVertical.Panel2
		// 
		this.mainSplitterVertical.Panel2.Controls.Add(this.ParamTabCtrl);
		// 
		// splitContainerProject
		// 
		this.splitContainerProject.BackColor = System.Drawing.SystemColors.Control;
		resources.ApplyResources(this.splitContainerProject, "splitContainerProject");
		this.splitContainerProject.Name = "splitContainerProject";
		// 
		// splitContainerProject.Panel1
		// 
		this.splitContainerProject.Panel1.BackColor = System.Drawing.Color.Transparent;
		this.splitContainerProject.Panel1.Controls.Add(this.splitContainerProjectInner);
		this.splitContainerProject.Panel1.Controls.Add(this.statusStripProject);
		// 
		// splitContainerProject.Panel2
		// 
		this.splitContainerProject.Panel2.Controls.Add(this.richTextBoxProject);
		// 
		// splitContainerProjectInner
		// 
		resources.ApplyResources(this.splitContainerProjectInner, "splitContainerProjectInner");
		this.splitContainerProjectInner.Name = "splitContainerProjectInner";
		// 
		// splitContainerProjectInner.Panel1
		// 
		this.splitContainerProjectInner.Panel1.Controls.Add(this.tlpDevices);
		// 
		// splitContainerProjectInner.Panel2
		// 
		this.splitContainerProjectInner.Panel2.Controls.Add(this.groupBoxParam);
		// 
		// tlpDevices
		// 
		this.tlpDevices.BackColor = System.Drawing.SystemColors.ControlLightLight;
		resources.ApplyResources(this.tlpDevices, "tlpDevices");
		this.tlpDevices.Name = "tlpDevices";
		this.toolTipMainDlg.SetToolTip(this.tlpDevices, resources.GetString("tlpDevices.ToolTip"));
		// 
		// groupBoxParam
		// 
		resources.ApplyResources(this.groupBoxParam, "groupBoxParam");
		this.groupBoxParam.BackColor = System.Drawing.Color.White;
		this.groupBoxParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.groupBoxParam.Name = "groupBoxParam";
		this.toolTipMainDlg.SetToolTip(this.groupBoxParam, resources.GetString("groupBoxParam.ToolTip"));
		// 
		// statusStripProject
		// 
		resources.ApplyResources(this.statusStripProject, "statusStripProject");
		this.statusStripProject.ImageScalingSize = new System.Drawing.Size(32, 32);
		this.statusStripProject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripStatusLabelProject});
		this.statusStripProject.Name = "statusStripProject";
		this.statusStripProject.SizingGrip = false;
		// 
		// toolStripStatusLabelProject
		// 
		resources.ApplyResources(this.toolStripStatusLabelProject, "toolStripStatusLabelProject");
		this.toolStripStatusLabelProject.Image = global::ELTAZA.Properties.Resources.ASM71;
		this.toolStripStatusLabelProject.Name = "toolStripStatusLabelProject";
		// 
		// richTextBoxProject
		// 
		this.richTextBoxProject.ContextMenuStrip = this.contextMenuDesc;
		resources.ApplyResources(this.richTextBoxProject, "richTextBoxProject");
		this.richTextBoxProject.Name = "richTextBoxProject";
		this.richTextBoxProject.ReadOnly = true;
		this.toolTipMainDlg.SetToolTip(this.richTextBoxProject, resources.GetString("richTextBoxProject.ToolTip"));
		// 
		// contextMenuDesc
		// 
		this.contextMenuDesc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.changeDescriptionToolStripMenuItem,
		this.setSerialNumberToolStripMenuItem});
		this.contextMenuDesc.Name = "contextMenuDesc";
		resources.ApplyResources(this.contextMenuDesc, "contextMenuDesc");
		// 
		// changeDescriptionToolStripMenuItem
		// 
		this.changeDescriptionToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.text_replace;
		this.changeDescriptionToolStripMenuItem.Name = "changeDescriptionToolStripMenuItem";
		resources.ApplyResources(this.changeDescriptionToolStripMenuItem, "changeDescriptionToolStripMenuItem");
		this.changeDescriptionToolStripMenuItem.Click += new System.EventHandler(this.changeDescriptionToolStripMenuItem_Click);
		// 
		// setSerialNumberToolStripMenuItem
		// 
		this.setSerialNumberToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.calendar1_add;
		this.setSerialNumberToolStripMenuItem.Name = "setSerialNumberToolStripMenuItem";
		resources.ApplyResources(this.setSerialNumberToolStripMenuItem, "setSerialNumberToolStripMenuItem");
		this.setSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.setSerialNumberToolStripMenuItem_Click);
		// 
		// ParamTabCtrl
		// 
		this.ParamTabCtrl.Controls.Add(this.tabPara);
		resources.ApplyResources(this.ParamTabCtrl, "ParamTabCtrl");
		this.ParamTabCtrl.Name = "ParamTabCtrl";
		this.ParamTabCtrl.SelectedIndex = 0;
		// 
		// tabPara
		// 
		resources.ApplyResources(this.tabPara, "tabPara");
		this.tabPara.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.tabPara.Controls.Add(this.splitContainerParam);
		this.tabPara.Name = "tabPara";
		// 
		// splitContainerParam
		// 
		resources.ApplyResources(this.splitContainerParam, "splitContainerParam");
		this.splitContainerParam.Name = "splitContainerParam";
		// 
		// splitContainerParam.Panel1
		// 
		this.splitContainerParam.Panel1.Controls.Add(this.tableLayoutPanelParameter);
		// 
		// tableLayoutPanelParameter
		// 
		resources.ApplyResources(this.tableLayoutPanelParameter, "tableLayoutPanelParameter");
		this.tableLayoutPanelParameter.BackColor = System.Drawing.SystemColors.ControlLightLight;
		this.tableLayoutPanelParameter.Name = "tableLayoutPanelParameter";
		this.toolTipMainDlg.SetToolTip(this.tableLayoutPanelParameter, resources.GetString("tableLayoutPanelParameter.ToolTip"));
		// 
		// txtErrorMessages
		// 
		this.txtErrorMessages.BackColor = System.Drawing.SystemColors.Info;
		this.txtErrorMessages.ContextMenuStrip = this.contextMenuStripMessages;
		this.txtErrorMessages.DetectUrls = false;
		resources.ApplyResources(this.txtErrorMessages, "txtErrorMessages");
		this.txtErrorMessages.Name = "txtErrorMessages";
		this.txtErrorMessages.ReadOnly = true;
		this.toolTipMainDlg.SetToolTip(this.txtErrorMessages, resources.GetString("txtErrorMessages.ToolTip"));
		// 
		// contextMenuStripMessages
		// 
		this.contextMenuStripMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.toolStripMenuItem1,
		this.toolStripMenuItem2,
		this.saveLogfileToolStripMenuItem});
		this.contextMenuStripMessages.Name = "contextMenuStripMessages";
		resources.ApplyResources(this.contextMenuStripMessages, "contextMenuStripMessages");
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Image = global::ELTAZA.Properties.Resources.Copy;
		resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Image = global::ELTAZA.Properties.Resources.Rubber_icon;
		resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
		// 
		// saveLogfileToolStripMenuItem
		// 
		this.saveLogfileToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.document_save_as;
		this.saveLogfileToolStripMenuItem.Name = "saveLogfileToolStripMenuItem";
		resources.ApplyResources(this.saveLogfileToolStripMenuItem, "saveLogfileToolStripMenuItem");
		this.saveLogfileToolStripMenuItem.Click += new System.EventHandler(this.safeLogfileToolStripMenuItem_Click);
		// 
		// timerMainDlg
		// 
		this.timerMainDlg.Tick += new System.EventHandler(this.timerMainDlg_Tick);
		// 
		// openProjectFileDialog
		// 
		resources.ApplyResources(this.openProjectFileDialog, "openProjectFileDialog");
		this.openProjectFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.openProjectFileDialog_FileOk);
		// 
		// imageListMain
		// 
		this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
		this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
		this.imageListMain.Images.SetKeyName(0, "question.bmp");
		this.imageListMain.Images.SetKeyName(1, "checked.bmp");
		// 
		// saveBinaryFileDialog
		// 
		resources.ApplyResources(this.saveBinaryFileDialog, "saveBinaryFileDialog");
		this.saveBinaryFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveBinaryFileDialog_FileOk);
		// 
		// saveProjectFileDialog
		// 
		resources.ApplyResources(this.saveProjectFileDialog, "saveProjectFileDialog");
		this.saveProjectFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveProjectFileDialog_FileOk);
		// 
		// msEditor
		// 
		this.msEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.fileToolStripMenuItem,
		this.editToolStripMenuItem,
		this.deviceToolStripMenuItem,
		this.helpToolStripMenuItem});
		resources.ApplyResources(this.msEditor, "msEditor");
		this.msEditor.Name = "msEditor";
		// 
		// fileToolStripMenuItem
		// 
		this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.newToolStripMenuItem,
		this.openToolStripMenuItem,
		this.saveToolStripMenuItem,
		this.saveAsToolStripMenuItem,
		this.closeProjectMenuItem,
		this.deleteProjectMenuItem,
		this.toolStripSeparator1,
		this.printToolStripMenuItem,
		this.exitToolStripMenuItem});
		this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
		resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
		// 
		// newToolStripMenuItem
		// 
		this.newToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.NewDocument;
		resources.ApplyResources(this.newToolStripMenuItem, "newToolStripMenuItem");
		this.newToolStripMenuItem.Name = "newToolStripMenuItem";
		this.newToolStripMenuItem.Click += new System.EventHandler(this.newProject_Click);
		// 
		// openToolStripMenuItem
		// 
		this.openToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.OpenFolder;
		resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
		this.openToolStripMenuItem.Name = "openToolStripMenuItem";
		this.openToolStripMenuItem.Click += new System.EventHandler(this.openProject_Click);
		// 
		// saveToolStripMenuItem
		// 
		this.saveToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.Save;
		resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
		this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
		this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveProject_Click);
		// 
		// saveAsToolStripMenuItem
		// 
		this.saveAsToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.document_save_as;
		this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
		resources.ApplyResources(this.saveAsToolStripMenuItem, "saveAsToolStripMenuItem");
		this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveProjectAs_Click);
		// 
		// closeProjectMenuItem
		// 
		this.closeProjectMenuItem.Image = global::ELTAZA.Properties.Resources.page_text_close;
		this.closeProjectMenuItem.Name = "closeProjectMenuItem";
		resources.ApplyResources(this.closeProjectMenuItem, "closeProjectMenuItem");
		this.closeProjectMenuItem.Click += new System.EventHandler(this.closeProjectMenuItem_Click);
		// 
		// deleteProjectMenuItem
		// 
		this.deleteProjectMenuItem.Image = global::ELTAZA.Properties.Resources.trash_can;
		this.deleteProjectMenuItem.Name = "deleteProjectMenuItem";
		resources.ApplyResources(this.deleteProjectMenuItem, "deleteProjectMenuItem");
		this.deleteProjectMenuItem.Click += new System.EventHandler(this.deleteProjectMenuItem_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
		// 
		// printToolStripMenuItem
		// 
		this.printToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.Print;
		resources.ApplyResources(this.printToolStripMenuItem, "printToolStripMenuItem");
		this.printToolStripMenuItem.Name = "printToolStripMenuItem";
		this.printToolStripMenuItem.Click += new System.EventHandler(this.tsbPrintParam_Click);
		// 
		// exitToolStripMenuItem
		// 
		this.exitToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.system_exit;
		resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
		this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
		this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
		// 
		// editToolStripMenuItem
		// 
		this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.copyToolStripMenuItem,
		this.pasteToolStripMenuItem,
		this.toolStripSeparator4,
		this.findMenuItem,
		this.toolStripSeparator5,
		this.selectAllToolStripMenuItem,
		this.toolStripSeparator6,
		this.loginToolStripMenuItem,
		this.toolStripSeparator7,
		this.expertToolStripMenuItem});
		this.editToolStripMenuItem.Name = "editToolStripMenuItem";
		resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
		// 
		// copyToolStripMenuItem
		// 
		resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
		this.copyToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.Copy;
		this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
		// 
		// pasteToolStripMenuItem
		// 
		resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
		this.pasteToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.Paste;
		this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
		// 
		// toolStripSeparator4
		// 
		this.toolStripSeparator4.Name = "toolStripSeparator4";
		resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
		// 
		// findMenuItem
		// 
		this.findMenuItem.Image = global::ELTAZA.Properties.Resources.Find;
		resources.ApplyResources(this.findMenuItem, "findMenuItem");
		this.findMenuItem.Name = "findMenuItem";
		this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
		// 
		// toolStripSeparator5
		// 
		this.toolStripSeparator5.Name = "toolStripSeparator5";
		resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
		// 
		// selectAllToolStripMenuItem
		// 
		resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
		this.selectAllToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.MultiSelect;
		this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
		// 
		// toolStripSeparator6
		// 
		this.toolStripSeparator6.Name = "toolStripSeparator6";
		resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
		// 
		// loginToolStripMenuItem
		// 
		this.loginToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.user_password;
		this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
		resources.ApplyResources(this.loginToolStripMenuItem, "loginToolStripMenuItem");
		this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = "toolStripSeparator7";
		resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
		// 
		// expertToolStripMenuItem
		// 
		this.expertToolStripMenuItem.CheckOnClick = true;
		this.expertToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.expert;
		this.expertToolStripMenuItem.Name = "expertToolStripMenuItem";
		resources.ApplyResources(this.expertToolStripMenuItem, "expertToolStripMenuItem");
		this.expertToolStripMenuItem.Click += new System.EventHandler(this.expertToolStripMenuItem_Click);
		// 
		// deviceToolStripMenuItem
		// 
		this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.validateParameterMenuItem,
		this.toolStripSeparator2,
		this.exportSafeContainerMenuItem,
		this.downloadContainerMenuItem,
		this.CmifTransferToolStripMenuItem,
		this.removeSafeContainerFileMenuItem,
		this.importSafeContainerExpertToolStripMenuItem});
		this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
		resources.ApplyResources(this.deviceToolStripMenuItem, "deviceToolStripMenuItem");
		// 
		// validateParameterMenuItem
		// 
		this.validateParameterMenuItem.Image = global::ELTAZA.Properties.Resources.Warnung;
		this.validateParameterMenuItem.Name = "validateParameterMenuItem";
		resources.ApplyResources(this.validateParameterMenuItem, "validateParameterMenuItem");
		this.validateParameterMenuItem.Click += new System.EventHandler(this.validateParameterMenuItem_Click);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
		// 
		// exportSafeContainerMenuItem
		// 
		this.exportSafeContainerMenuItem.Image = global::ELTAZA.Properties.Resources.harddisk;
		resources.ApplyResources(this.exportSafeContainerMenuItem, "exportSafeContainerMenuItem");
		this.exportSafeContainerMenuItem.Name = "exportSafeContainerMenuItem";
		this.exportSafeContainerMenuItem.Click += new System.EventHandler(this.exportBinary_Click);
		// 
		// downloadContainerMenuItem
		// 
		this.downloadContainerMenuItem.Image = global::ELTAZA.Properties.Resources.device;
		resources.ApplyResources(this.downloadContainerMenuItem, "downloadContainerMenuItem");
		this.downloadContainerMenuItem.Name = "downloadContainerMenuItem";
		this.downloadContainerMenuItem.Click += new System.EventHandler(this.downloadBinary_Click);
		// 
		// CmifTransferToolStripMenuItem
		// 
		this.CmifTransferToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.CMIF;
		this.CmifTransferToolStripMenuItem.Name = "CmifTransferToolStripMenuItem";
		resources.ApplyResources(this.CmifTransferToolStripMenuItem, "CmifTransferToolStripMenuItem");
		this.CmifTransferToolStripMenuItem.Click += new System.EventHandler(this.tsbDownloadCMIF_Click);
		// 
		// removeSafeContainerFileMenuItem
		// 
		this.removeSafeContainerFileMenuItem.Image = global::ELTAZA.Properties.Resources.remove;
		this.removeSafeContainerFileMenuItem.Name = "removeSafeContainerFileMenuItem";
		resources.ApplyResources(this.removeSafeContainerFileMenuItem, "removeSafeContainerFileMenuItem");
		this.removeSafeContainerFileMenuItem.Click += new System.EventHandler(this.removeSafeContainerFileMenuItem_Click);
		// 
		// importSafeContainerExpertToolStripMenuItem
		// 
		resources.ApplyResources(this.importSafeContainerExpertToolStripMenuItem, "importSafeContainerExpertToolStripMenuItem");
		this.importSafeContainerExpertToolStripMenuItem.Image = global::ELTAZA.Properties.Resources.upload;
		this.importSafeContainerExpertToolStripMenuItem.Name = "importSafeContainerExpertToolStripMenuItem";
		this.importSafeContainerExpertToolStripMenuItem.Click += new System.EventHandler(this.importSafeContainerExpertToolStripMenuItem_Click);
		// 
		// helpToolStripMenuItem
		// 
		this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.viewHelpMenuItem,
		this.toolStripSeparator3,
		this.aboutMenuItem});
		this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
		resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
		// 
		// viewHelpMenuItem
		// 
		this.viewHelpMenuItem.Image = global::ELTAZA.Properties.Resources.help_content2;
		this.viewHelpMenuItem.Name = "viewHelpMenuItem";
		resources.ApplyResources(this.viewHelpMenuItem, "viewHelpMenuItem");
		this.viewHelpMenuItem.Click += new System.EventHandler(this.viewHelpMenuItem_Click);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
		// 
		// aboutMenuItem
		// 
		this.aboutMenuItem.Image = global::ELTAZA.Properties.Resources.help_contents;
		resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
		this.aboutMenuItem.Name = "aboutMenuItem";
		this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
		// 
		// tsEditor
		// 
		this.tsEditor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
		this.tsbNewProject,
		this.tsbOpenFile,
		this.tsbSaveFile,
		this.tsbCloseProject,
		this.tsbValidateParam,
		this.tsbDeviceExport,
		this.tsbDeviceDownload,
		this.tsbDownloadCMIF,
		this.tsbPrintParam,
		this.tsbViewHelp});
		resources.ApplyResources(this.tsEditor, "tsEditor");
		this.tsEditor.Name = "tsEditor";
		// 
		// tsbNewProject
		// 
		this.tsbNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbNewProject.Image = global::ELTAZA.Properties.Resources.NewDocument;
		resources.ApplyResources(this.tsbNewProject, "tsbNewProject");
		this.tsbNewProject.Name = "tsbNewProject";
		this.tsbNewProject.Click += new System.EventHandler(this.newProject_Click);
		// 
		// tsbOpenFile
		// 
		this.tsbOpenFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbOpenFile.Image = global::ELTAZA.Properties.Resources.OpenFolder;
		resources.ApplyResources(this.tsbOpenFile, "tsbOpenFile");
		this.tsbOpenFile.Name = "tsbOpenFile";
		this.tsbOpenFile.Click += new System.EventHandler(this.openProject_Click);
		// 
		// tsbSaveFile
		// 
		this.tsbSaveFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbSaveFile.Image = global::ELTAZA.Properties.Resources.Save;
		resources.ApplyResources(this.tsbSaveFile, "tsbSaveFile");
		this.tsbSaveFile.Name = "tsbSaveFile";
		this.tsbSaveFile.Click += new System.EventHandler(this.saveProject_Click);
		// 
		// tsbCloseProject
		// 
		this.tsbCloseProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbCloseProject.Image = global::ELTAZA.Properties.Resources.page_text_close;
		resources.ApplyResources(this.tsbCloseProject, "tsbCloseProject");
		this.tsbCloseProject.Name = "tsbCloseProject";
		this.tsbCloseProject.Click += new System.EventHandler(this.closeProjectMenuItem_Click);
		// 
		// tsbValidateParam
		// 
		this.tsbValidateParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbValidateParam.Image = global::ELTAZA.Properties.Resources.Warnung;
		resources.ApplyResources(this.tsbValidateParam, "tsbValidateParam");
		this.tsbValidateParam.Name = "tsbValidateParam";
		this.tsbValidateParam.Click += new System.EventHandler(this.validateParameterMenuItem_Click);
		// 
		// tsbDeviceExport
		// 
		this.tsbDeviceExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbDeviceExport.Image = global::ELTAZA.Properties.Resources.harddisk;
		resources.ApplyResources(this.tsbDeviceExport, "tsbDeviceExport");
		this.tsbDeviceExport.Name = "tsbDeviceExport";
		this.tsbDeviceExport.Click += new System.EventHandler(this.exportBinary_Click);
		// 
		// tsbDeviceDownload
		// 
		this.tsbDeviceDownload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbDeviceDownload.Image = global::ELTAZA.Properties.Resources.device;
		resources.ApplyResources(this.tsbDeviceDownload, "tsbDeviceDownload");
		this.tsbDeviceDownload.Name = "tsbDeviceDownload";
		this.tsbDeviceDownload.Click += new System.EventHandler(this.downloadBinary_Click);
		// 
		// tsbDownloadCMIF
		// 
		this.tsbDownloadCMIF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsbDownloadCMIF, "tsbDownloadCMIF");
		this.tsbDownloadCMIF.Name = "tsbDownloadCMIF";
		this.tsbDownloadCMIF.Click += new System.EventHandler(this.tsbDownloadCMIF_Click);
		// 
		// tsbPrintParam
		// 
		this.tsbPrintParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tsbPrintParam.Image = global::ELTAZA.Properties.Resources.Print;
		resources.ApplyResources(this.tsbPrintParam, "tsbPrintParam");
		this.tsbPrintParam.Name = "tsbPrintParam";
		this.tsbPrintParam.Click += new System.EventHandler(this.tsbPrintParam_Click);
		// 
		// tsbViewHelp
		// 
		this.tsbViewHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsbViewHelp, "tsbViewHelp");
		this.tsbViewHelp.Name = "tsbViewHelp";
		this.tsbViewHelp.Click += new System.EventHandler(this.viewHelpMenuItem_Click);
		// 
		// deleteFileDialog
		// 
		resources.ApplyResources(this.deleteFileDialog, "deleteFileDialog");
		this.deleteFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.deleteFileDialog_FileOk);
		// 
		// saveLogFileDialog
		// 
		resources.ApplyResources(this.saveLogFileDialog, "saveLogFileDialog");
		this.saveLogFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveLogFileDialog_FileOk);
		// 
		// toolTipMainDlg
		// 
		this.toolTipMainDlg.AutoPopDelay = 5000;
		this.toolTipMainDlg.InitialDelay = 100;
		this.toolTipMainDlg.ReshowDelay = 100;
		// 
		// $this
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.MainSplitter);
		this.Controls.Add(this.tsEditor);
		this.Controls.Add(this.msEditor);
		this.Name = "FormMainDialog";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMainDialog_FormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainDialog_FormClosed);
		this.Load += new System.EventHandler(this.FormMainDialog_Load);
		this.Shown += new System.EventHandler(this.FormMainDialog_Shown);
		this.ResizeBegin += new System.EventHandler(this.FormMainDialog_ResizeBegin);
		this.ResizeEnd += new System.EventHandler(this.FormMainDialog_ResizeEnd);
		this.MainSplitter.Panel1.ResumeLayout(false);
		this.MainSplitter.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.MainSplitter)).EndInit();
		this.MainSplitter.ResumeLayout(false);
		this.mainSplitterVertical.Panel1.ResumeLayout(false);
		this.mainSplitterVertical.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.mainSplitterVertical)).EndInit();
		this.mainSplitterVertical.ResumeLayout(false);
		this.splitContainerProject.Panel1.ResumeLayout(false);
		this.splitContainerProject.Panel1.PerformLayout();
		this.splitContainerProject.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainerProject)).EndInit();
		this.splitContainerProject.ResumeLayout(false);
		this.splitContainerProjectInner.Panel1.ResumeLayout(false);
		this.splitContainerProjectInner.Panel2.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainerProjectInner)).EndInit();
		this.splitContainerProjectInner.ResumeLayout(false);
		this.statusStripProject.ResumeLayout(false);
		this.statusStripProject.PerformLayout();
		this.contextMenuDesc.ResumeLayout(false);
		this.ParamTabCtrl.ResumeLayout(false);
		this.tabPara.ResumeLayout(false);
		this.splitContainerParam.Panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.splitContainerParam)).EndInit();
		this.splitContainerParam.ResumeLayout(false);
		this.contextMenuStripMessages.ResumeLayout(false);
		this.msEditor.ResumeLayout(false);
		this.msEditor.PerformLayout();
		this.tsEditor.ResumeLayout(false);
		this.tsEditor.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
