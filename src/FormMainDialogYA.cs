/*
 * Main window of the parameter tool, holding designer controls, engine and view objects, ini-file
 * settings and working state. The constructor builds the device tree view in code and creates the
 * engine, the two parameter viewers that receive the commit and revoke callbacks, and the printer.
 * On Load, the COMMON section of the ini file next to the executable is read, logging and a 200 ms
 * timer are started, and the engine is initialized; encoder and help files are read only if that
 * succeeds. After that, Load restores the last window layout. On Shown, the window closes unless
 * the tool activation check passes. A static reference to the last constructed instance lets other
 * code reach the form and its custom-view flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Utilities;

using SCTL;
using SCTLParamView;

namespace ELTAZA
{
    public partial class FormMainDialogYA : Form
    {
        #region Designer controls
        private System.ComponentModel.IContainer components = null;
        private SplitContainer MainSplitter;
        private SplitContainer mainSplitterVertical;
        private SplitContainer splitContainerProject;
        private SplitContainer splitContainerProjectInner;
        private TableLayoutPanel tlpDevices;
        private FlowLayoutPanel groupBoxParam;
        private StatusStrip statusStripProject;
        private ToolStripStatusLabel toolStripStatusLabelProject;
        private RichTextBox richTextBoxProject;
        private ContextMenuStrip contextMenuDesc;
        private ToolStripMenuItem changeDescriptionToolStripMenuItem;
        private ToolStripMenuItem setSerialNumberToolStripMenuItem;
        private TabControl ParamTabCtrl;
        private TabPage tabPara;
        private SplitContainer splitContainerParam;
        private TableLayoutPanel tableLayoutPanelParameter;
        private RichTextBox txtErrorMessages;
        private ContextMenuStrip contextMenuStripMessages;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem saveLogfileToolStripMenuItem;
        private Timer timerMainDlg;
        private OpenFileDialog openProjectFileDialog;
        private ImageList imageListMain;
        private SaveFileDialog saveBinaryFileDialog;
        private SaveFileDialog saveProjectFileDialog;
        private MenuStrip msEditor;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem closeProjectMenuItem;
        private ToolStripMenuItem deleteProjectMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem pasteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem findMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem loginToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem expertToolStripMenuItem;
        private ToolStripMenuItem deviceToolStripMenuItem;
        private ToolStripMenuItem validateParameterMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem exportSafeContainerMenuItem;
        private ToolStripMenuItem downloadContainerMenuItem;
        private ToolStripMenuItem CmifTransferToolStripMenuItem;
        private ToolStripMenuItem removeSafeContainerFileMenuItem;
        private ToolStripMenuItem importSafeContainerExpertToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem viewHelpMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStrip tsEditor;
        private ToolStripButton tsbNewProject;
        private ToolStripButton tsbOpenFile;
        private ToolStripButton tsbSaveFile;
        private ToolStripButton tsbCloseProject;
        private ToolStripButton tsbValidateParam;
        private ToolStripButton tsbDeviceExport;
        private ToolStripButton tsbDeviceDownload;
        private ToolStripButton tsbDownloadCMIF;
        private ToolStripButton tsbPrintParam;
        private ToolStripButton tsbViewHelp;
        private OpenFileDialog deleteFileDialog;
        private SaveFileDialog saveLogFileDialog;
        private ToolTip toolTipMainDlg;
        private TreeView treeViewDevices;
        #endregion

        #region Members
        /// <summary>
        /// Set in the constructor to the most recently built instance; it stays null until a form
        /// is constructed.
        /// </summary>
        private static FormMainDialogYA s_mainDlg = null;

        // SCTL engine, project and module description
        private iSCTL m_SctlDll = null;
        /// <summary>
        /// Null means no project is open, as tested by IsProjectValid.
        /// </summary>
        private ProjectDataSet m_tProject = null;
        private ModuleDescription m_tModuleDesc = null;
        private IniFile m_IniFile = null;
        private List<string> m_ManufacturerList = null;
        private List<string> m_DeviceList = null;
        private List<string> m_ModuleList = null;

        // parameter views
        private CSafeParamViewer m_SafeParamViewer = null;
        private CConfirmParamList m_ConfirmList = null;
        private CParameterListPrinterYA m_tParamPrinter = null;
        private FormParamDetails m_dlgParamDetails = null;
        private FormParamDetails m_dlgOnlHelp = null;
        private List<Tuple<string, string>> m_setGroupList = null;
        private eFormTypeShown m_LastShown = eFormTypeShown.ModuleParam;
        private Button m_btnAcceptAll = null;
        private CheckBox m_cbGroupLocked = null;

        // custom parameter panels
        private GeneralDeviceParam m_tGeneralDevParam = null;
        private MotorEncoderParam m_tMotorEncParam = null;
        private FormUserUnits m_tUserUnits = null;
        private IOPortTemplate m_tIOPorts = null;
        private SlotTemplate[] m_atSlots = null;

        // help texts and encoder lists
        private Dictionary<string, HelpCtrlEntry> m_dictHelpDisplay = null;
        private List<MotorEncEntry> m_lstRotaryMotorEncoder = null;
        private List<MotorEncEntry> m_lstLinearMotorEncoder = null;
        private List<MotorEncEntry> m_lstRotaryExternalEncoder = null;
        private List<MotorEncEntry> m_lstLinearExternalEncoder = null;

        // settings of the ini file
        private string m_strActiveLanguage = "en";
        /// <summary>
        /// Relative defaults; Load replaces them with ini values after substituting environment
        /// variables.
        /// </summary>
        private string m_strInputPath = ".\\Input";
        private string m_strOutputPath = ".\\Output";
        private string m_strManufacturer = "";
        private string m_strManufacturerSelected = "";
        private string m_strTitelBar = "ELTAZA";
        private string m_strProjectFileExt = "sprj";
        private string m_strBinaryFileExt = "bin";
        /// <summary>
        /// Load falls back to the unsaved name when the ini sets no default project file name.
        /// </summary>
        private string m_strDefaultProjectFileName = "";
        private string m_strUnsavedFileName = "unsaved";
        /// <summary>
        /// Turned on by any nonzero PasswordDictionary value; the lengths and count below are read
        /// as plain integers.
        /// </summary>
        private bool m_bPwDictionary = false;
        private int m_iPwDictMinLen = 8;
        private int m_iPwDictMaxLen = 16;
        private int m_iPwDictMinNameLen = 3;
        private int m_iPwDictNumber = 1;
        private int m_iShowFirstRowParamID = 1;
        private int m_iShowStoredLabel = 1;
        private int m_iHideAcceptAllButton = 0;
        /// <summary>
        /// Default trace level, passed to setTraceLevel during Load.
        /// </summary>
        private int m_nTraceLevel = 4;

        // state
        private string m_strUserName = Environment.UserName;
        private string m_strSafetyPassword = "";
        private string m_strSelectedDevice = "";
        private string m_strSelectedModule = "";
        private string m_strSaveProjFileName = "";
        private string m_strContainerPassword = "";
        /// <summary>
        /// Read from the CustomView key, where any nonzero value means true; the static
        /// IsCustomViewActive reports it.
        /// </summary>
        private bool m_bParameterCustomView = true;
        private bool m_bParameterModified = false;
        private bool m_bProjectModified = false;
        private bool m_bSafeContainerImportActive = false;
        private bool m_bSafetyQualifiedUser = false;
        private bool m_bExistingProjectOpen = false;
        private bool m_bLoadExistingProjectValues = false;
        private bool m_bSyncOpenProject = false;
        private ulong m_ulTickCount = 0;
        #endregion

        #region Construction and start
        /// <summary>
        /// InitializeComponent must come first, because the tree view uses imageListMain and is
        /// placed into tlpDevices, and both are created there.
        /// </summary>
        public FormMainDialogYA()
        {
            InitializeComponent();
            s_mainDlg = this;

            // The tree view is created here rather than in the designer, with check boxes and node
            // tool tips; its AfterCheck event is hooked to treeViewDevices_AfterCheck.
            treeViewDevices = new TreeView();
            treeViewDevices.Name = "treeViewDevices";
            treeViewDevices.Dock = DockStyle.Fill;
            treeViewDevices.CheckBoxes = true;
            treeViewDevices.ShowNodeToolTips = true;
            treeViewDevices.ImageList = imageListMain;
            treeViewDevices.AfterCheck += new TreeViewEventHandler(treeViewDevices_AfterCheck);
            // One column and one row at 100 percent make the single table cell, and the docked
            // tree, fill the panel.
            tlpDevices.ColumnCount = 1;
            tlpDevices.RowCount = 1;
            tlpDevices.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpDevices.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpDevices.Controls.Add(treeViewDevices, 0, 0);

            // The engine is created before the viewers, which are given it along with the commit
            // and revoke callbacks.
            m_SctlDll = new ASM7SCTL.SctlDll();
            m_SafeParamViewer = new CSafeParamViewer(CommitParamValue, RevokeParamValue, m_SctlDll);
            m_ConfirmList = new CConfirmParamList(CommitParamValue, RevokeParamValue, m_SctlDll);
            m_tParamPrinter = new CParameterListPrinterYA();
            m_setGroupList = new List<Tuple<string, string>>();
        }

        /// <summary>Start steps of the main window: settings, SCTL, device tree, encoder and help files, log timer, layout.</summary>
        private void FormMainDialog_Load(object sender, EventArgs e)
        {
            // The ini file is found next to the executable, not in the working directory.
            m_IniFile = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ELTAZA.ini"));
            const string strSection = "COMMON";
            // Lowercased, so SelectedLanguage=DE is stored as "de".
            m_strActiveLanguage = m_IniFile.GetString(strSection, "SelectedLanguage", m_strActiveLanguage).ToLower();
            m_strInputPath = m_IniFile.ReplaceEnvironmentVars(m_IniFile.GetString(strSection, "InputFolderPath", m_strInputPath));
            m_strOutputPath = m_IniFile.ReplaceEnvironmentVars(m_IniFile.GetString(strSection, "ProjectFolderPath", m_strOutputPath));
            m_strManufacturer = m_IniFile.GetString(strSection, "Manufacturer", m_strManufacturer);
            m_strTitelBar = m_IniFile.GetString(strSection, "TitleBar", m_strTitelBar);
            m_strProjectFileExt = m_IniFile.GetString(strSection, "ProjectFileExtension", m_strProjectFileExt);
            m_strBinaryFileExt = m_IniFile.GetString(strSection, "BinaryFileExtension", m_strBinaryFileExt);
            // The save name starts as the default name until a project is saved under another one.
            m_strDefaultProjectFileName = m_IniFile.GetString(strSection, "DefaultProjectFileName", m_strUnsavedFileName);
            m_strSaveProjFileName = m_strDefaultProjectFileName;
            m_bPwDictionary = m_IniFile.GetInt32(strSection, "PasswordDictionary", 0) != 0;
            m_iPwDictMinLen = m_IniFile.GetInt32(strSection, "PasswordMinLength", m_iPwDictMinLen);
            m_iPwDictMaxLen = m_IniFile.GetInt32(strSection, "PasswordMaxLength", m_iPwDictMaxLen);
            m_iPwDictMinNameLen = m_IniFile.GetInt32(strSection, "UserNameMinLength", m_iPwDictMinNameLen);
            m_iPwDictNumber = m_IniFile.GetInt32(strSection, "PasswordNumbers", m_iPwDictNumber);
            m_nTraceLevel = m_IniFile.GetInt32(strSection, "TraceLevel", m_nTraceLevel);
            m_bParameterCustomView = m_IniFile.GetInt32(strSection, "CustomView", 1) != 0;
            m_iShowFirstRowParamID = m_IniFile.GetInt32(strSection, "ShowFirstRowParamID", m_iShowFirstRowParamID);
            m_iShowStoredLabel = m_IniFile.GetInt32(strSection, "ShowStoredLabel", m_iShowStoredLabel);
            m_iHideAcceptAllButton = m_IniFile.GetInt32(strSection, "HideAcceptAllButton", m_iHideAcceptAllButton);
            // Applied before the first log messages below are written.
            setTraceLevel(m_nTraceLevel);
            m_tParamPrinter.OutputFolder = GetOutputPath();
            logMessage(eErrorType.MESSAGE, Properties.Strings.ProgramStart);
            logMessage(eErrorType.INFO, Properties.Strings.UsingInputPath + GetInputPath());
            logMessage(eErrorType.INFO, Properties.Strings.UsingOutputPath + GetOutputPath());

            base.Text = m_strTitelBar;
            toolStripStatusLabelProject.Text = m_strManufacturer;
            richTextBoxProject.Text = Properties.Strings.NoProject;
            findMenuItem.Enabled = false;
            importSafeContainerExpertToolStripMenuItem.Enabled = false;
            timerMainDlg.Interval = 200;
            timerMainDlg.Start();

            Parameters.Initialize();
            // The module configuration file name defaults to ASM7_ModuleConfig.xml and is joined
            // to the input path with a backslash.
            string strConfigFile = GetInputPath() + "\\" + m_IniFile.GetString(strSection, "ModuleConfigFile", "ASM7_ModuleConfig.xml");
            logMessage(eErrorType.INFO, Properties.Strings.ConfigPath + strConfigFile);
            // A failed initialization is only logged; loading continues without the encoder and
            // help files.
            if (!InitializeSCTL(strConfigFile, m_strManufacturer))
            {
                logMessage(eErrorType.ERROR, Properties.Strings.InitSctlFailed);
            }
            else
            {
                ReadASM7EncoderFile(m_IniFile.GetString(strSection, "EncoderFile", "ASM7_Encoders.xml"));
                ReadASM7HelpTexts(m_IniFile.GetString(strSection, "HelpTextFile", "ASM7_HelpTexts.xml"));
            }

            // restore the window layout of the last session
            Properties.Settings tSettings = Properties.Settings.Default;
            this.Size = tSettings.GUI_FormSize;
            this.Location = new Point(tSettings.GUI_LocationX, tSettings.GUI_LocationY);
            // A saved minimized state is ignored so the window does not open minimized.
            if (tSettings.GUI_State != FormWindowState.Minimized)
            {
                this.WindowState = tSettings.GUI_State;
            }
            // Splitter distances are restored after size and state, because SetSplitterDistance
            // checks them against the current size.
            SetSplitterDistance(MainSplitter, tSettings.GUI_SplitterDistanceMain);
            SetSplitterDistance(mainSplitterVertical, tSettings.GUI_SplitterDistanceVertical);
            SetSplitterDistance(splitContainerParam, tSettings.GUI_SplitterDistanceParam);
            SetSplitterDistance(splitContainerProject, tSettings.GUI_SplitterDistanceProject);
        }

        /// <summary>
        /// A distance is applied only if it lies strictly between Panel1MinSize and the splitter
        /// size minus Panel2MinSize; otherwise the designer value stays. For example, with width
        /// 600 and both minimums 25, 300 is accepted and 580 is rejected, because it is not below
        /// 575. This guard keeps out values that the SplitterDistance setter can reject with an
        /// exception.
        /// </summary>
        private static void SetSplitterDistance(SplitContainer tSplitter, int iDistance)
        {
            // A vertical splitter divides left from right, so its width is the axis that limits
            // the distance.
            int iSize = tSplitter.Orientation == Orientation.Vertical ? tSplitter.Width : tSplitter.Height;
            if (iDistance > tSplitter.Panel1MinSize && iDistance < iSize - tSplitter.Panel2MinSize)
            {
                tSplitter.SplitterDistance = iDistance;
            }
        }

        /// <summary>The tool may only be used after its activation: the program ends without it.</summary>
        private void FormMainDialog_Shown(object sender, EventArgs e)
        {
            // Runs after Load has finished; if the activation check fails, the main window closes.
            if (!checkToolActivation())
            {
                Close();
            }
        }
        #endregion

        #region State
        private bool IsProjectValid()
        {
            return m_tProject != null;
        }

        /// <summary>
        /// Returns false when no main form has been constructed yet.
        /// </summary>
        public static bool IsCustomViewActive()
        {
            return s_mainDlg != null && s_mainDlg.m_bParameterCustomView;
        }

        /// <summary>
        /// Returns null before the first main form is constructed.
        /// </summary>
        public static Form GetMainForm()
        {
            return s_mainDlg;
        }
        #endregion
    }
}
