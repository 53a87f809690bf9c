/*
 * Builds the device tree from the SCTL library and drives the project lifecycle of the main
 * window: creating, opening, saving and closing the project held in m_tProject. InitializeSCTL
 * fills a three-level check-box tree of manufacturers, devices and modules. New and opened
 * projects pick their module by checking the matching tree node and calling
 * treeViewDevices_AfterCheck directly, after which the tree is disabled for as long as the project
 * is loaded. Saving commits hidden parameter values, writes the file by bare name into
 * m_strOutputPath and then clears m_bParameterModified. warnActiveProject reads that flag to
 * decide whether closing the window, opening a file or starting a new project may go ahead.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using Utilities;

using ELTAZA.Properties;

using SCTL;
using SCTLParamView;

using ASM7CMIF;
using ASM7SCTL;


namespace ELTAZA
{
    public partial class FormMainDialogYA : Form
    {
        //---------------------------------------------------------------------------------------------
        private bool InitializeSCTL(string strConfigPath, string strManufacturer)
        {
            // Set to true as soon as any device of any manufacturer returns a non-empty module
            // list. Errors logged later do not reset it, so a true result only means that at least
            // one module was found.
            bool bNoErrors = false;
            try
            {
                // Drops the current project and module description before the library is
                // re-initialised, so nothing keeps pointing at data from the earlier session.
                m_tProject = null;
                m_tModuleDesc = null;
                ClearGroupButtons();

                m_SctlDll.SCTL_SetManufacturer(strManufacturer);
                // The window is disabled only around the blocking initialise call, so the user
                // cannot click into it meanwhile. The catch block re-enables it as well, so an
                // exception does not leave the form locked.
                this.Enabled = false;
                E_SCTL_RET err = m_SctlDll.SCTL_Initialize(strConfigPath, m_strOutputPath, true);
                this.Enabled = true;
                this.BringToFront();
                if (err == E_SCTL_RET.OK)
                {
                    // Remembers the requested manufacturer first. The loop below overwrites it
                    // with each manufacturer it selects, so afterwards it names the last one
                    // tried, or is empty if selecting that last one failed.
                    m_strManufacturerSelected = strManufacturer;
                    m_SctlDll.SCTL_SetUserName(m_strUserName);
                    m_SctlDll.SCTL_SetPassword(m_strSafetyPassword);
                    // user must be logged on to set the password
                    err = m_SctlDll.SCTL_GetManufacturerList(out m_ManufacturerList);
                    if (err == E_SCTL_RET.OK)
                    {
                        treeViewDevices.BeginUpdate();
                        treeViewDevices.CheckBoxes = true;
                        // Each manufacturer is made the library's current one before its lists are
                        // queried, so the library ends up on the last manufacturer in the list.
                        // m_DeviceList and m_ModuleList are overwritten on each pass and keep only
                        // the last manufacturer's devices and the last device's modules.
                        for (int k = 0; k < m_ManufacturerList.Count; k++)
                        {
                            err = m_SctlDll.SCTL_SelectChangeManufacturer(m_ManufacturerList[k]);
                            if (err == E_SCTL_RET.OK)
                            {
                                m_strManufacturerSelected = m_ManufacturerList[k];
                                err = m_SctlDll.SCTL_GetDeviceTypeList(out m_DeviceList);
                                if (err == E_SCTL_RET.OK)
                                {
                                    // show the list of supported manufacturers in the device tree view ..
                                    int iNode = treeViewDevices.Nodes.Count;    // the node added now, also when an earlier manufacturer got none
                                    { treeViewDevices.Nodes.Add(m_ManufacturerList[k]);
                                      // The new node is addressed by iNode, the count taken just
                                      // before Add, so Name and image settings go to the node that
                                      // was just appended.
                                      treeViewDevices.Nodes[iNode].Name = m_ManufacturerList[k];
                                      treeViewDevices.Nodes[iNode].ToolTipText = Properties.Strings.Manufacturer;
                                      treeViewDevices.Nodes[iNode].ImageIndex = 0;
                                      treeViewDevices.Nodes[iNode].SelectedImageIndex = 0; }
                                    // .. and for each of them the corresponding device- and module-types
                                    if (m_DeviceList.Count > 0)
                                    {
                                        for (int i = 0; i < m_DeviceList.Count; i++)
                                        {
                                            logMessage(eErrorType.MESSAGE, string.Format(Properties.Strings.SupportedDevice, m_DeviceList[i]));
                                            {
                                                // Child indexes match the loop counter because each
                                                // manufacturer node is new and gets its devices
                                                // appended in list order; the same holds for modules
                                                // under each device at index j.
                                                treeViewDevices.Nodes[iNode].Nodes.Add(m_DeviceList[i]);
                                                treeViewDevices.Nodes[iNode].Nodes[i].Name = m_DeviceList[i];
                                                treeViewDevices.Nodes[iNode].Nodes[i].ToolTipText = Properties.Strings.Device;
                                                treeViewDevices.Nodes[iNode].Nodes[i].ImageIndex = 0;
                                                treeViewDevices.Nodes[iNode].Nodes[i].SelectedImageIndex = 0;
                                            }
                                            // Module types are requested per device name. A
                                            // failing call is logged and leaves that device node
                                            // without children, and the remaining devices are
                                            // still processed.
                                            err = m_SctlDll.SCTL_GetModuleTypeList(m_DeviceList[i], out m_ModuleList);
                                            if (err == E_SCTL_RET.OK)
                                            {
                                                if (m_ModuleList.Count > 0)
                                                {
                                                    // new int() is zero, so this counts from the first
                                                    // module like the outer loops.
                                                    for (int j = new int(); j < m_ModuleList.Count; j++)
                                                    {
                                                        logMessage(eErrorType.MESSAGE, string.Format(Properties.Strings.SupportedModule, m_ModuleList[j]));
                                                        {
                                                            treeViewDevices.Nodes[iNode].Nodes[i].Nodes.Add(m_ModuleList[j]);
                                                            treeViewDevices.Nodes[iNode].Nodes[i].Nodes[j].Name = m_ModuleList[j];
                                                            treeViewDevices.Nodes[iNode].Nodes[i].Nodes[j].ToolTipText = Properties.Strings.Module;
                                                            treeViewDevices.Nodes[iNode].Nodes[i].Nodes[j].ImageIndex = 0;
                                                            treeViewDevices.Nodes[iNode].Nodes[i].Nodes[j].SelectedImageIndex = 0;
                                                        }
                                                    }
                                                    bNoErrors = true;
                                                }
                                            }
                                            else
                                            {
                                                logMessage(eErrorType.ERROR, Properties.Strings.GetModuleDescrFailedWith + err);
                                            }
                                        }
                                        // Runs once per manufacturer that has devices, so the
                                        // whole tree built so far stays expanded.
                                        treeViewDevices.ExpandAll();
                                    }
                                    else
                                    {
                                        logMessage(eErrorType.WARNING, Properties.Strings.NoDevicesFound);
                                    }
                                }
                            }
                            else
                            {
                                logMessage(eErrorType.ERROR, string.Format(Properties.Strings.SelectingManufacturerFailed, m_ManufacturerList[k]));
                                // Clears the selection when the library refuses a manufacturer, so
                                // a stale name is not used for it.
                                m_strManufacturerSelected = "";
                            }
                        }
                    }
                    else
                    {
                        logMessage(eErrorType.WARNING, Properties.Strings.NoManufacturersFound);
                    }
                }
                else
                {
                    logMessage(eErrorType.ERROR, Properties.Strings.InitializationFailedWith + err);
                    m_strManufacturerSelected = "";
                }
            }
            catch (System.Exception ex)
            {
                this.Enabled = true;
                this.BringToFront();
                logMessage(eErrorType.ERROR, Properties.Strings.InitializationException + ex.Message);
            }
            finally
            {
                // BeginUpdate was called inside the try, and EndUpdate in finally lets the tree
                // redraw on every exit path, including after an exception.
                treeViewDevices.EndUpdate();
            }
            return bNoErrors;
        }
        //---------------------------------------------------------------------------------------------
        private void FormMainDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refusing in warnActiveProject, because the user cancelled or a save did not
            // complete, cancels the close so unsaved work stays open.
            if (warnActiveProject(sender, e) == false)
            {
                e.Cancel = true;
            }
            else
            {
                // if everything went well ..
                // then save the current view so we can come back to it next time
                Properties.Settings.Default.GUI_FormSize = this.Size;
                // Size, state, position and splitter distances are stored so the next start can
                // restore the same layout; Save() persists them to the user settings.
                Properties.Settings.Default.GUI_State = this.WindowState;
                Properties.Settings.Default.GUI_LocationX = this.Location.X;
                Properties.Settings.Default.GUI_LocationY = this.Location.Y;
                Properties.Settings.Default.GUI_SplitterDistanceMain = this.MainSplitter.SplitterDistance;
                Properties.Settings.Default.GUI_SplitterDistanceVertical = this.mainSplitterVertical.SplitterDistance;
                // The parameter splitter distance is stored only while its second panel is
                // visible; when collapsed, the previously saved value is kept.
                if (!this.splitContainerParam.Panel2Collapsed)
                {
                    Properties.Settings.Default.GUI_SplitterDistanceParam = this.splitContainerParam.SplitterDistance;
                }
                Properties.Settings.Default.GUI_SplitterDistanceProject = this.splitContainerProject.SplitterDistance;
                Properties.Settings.Default.Save();
            }
        }
        //---------------------------------------------------------------------------------------------
        private void MainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped first so its tick handler no longer runs while the dialogs,
            // project and library below are torn down.
            timerMainDlg.Stop();
            if (m_dlgParamDetails != null)
            {
                m_dlgParamDetails.Close();
            }
            if (m_dlgOnlHelp != null)
            {
                m_dlgOnlHelp.Close();
            }
            // The project is closed before the library is disposed, because closing may still call
            // into m_SctlDll.
            closeActiveProject();
            DeleteCustomDialogs();
            if (m_SctlDll != null)
            {
                m_SctlDll.Dispose();
            }
            if (m_dlgParamDetails != null)
            {
                m_dlgParamDetails.Dispose();
            }
            if (m_dlgOnlHelp != null)
            {
                m_dlgOnlHelp.Dispose();
            }
            if (m_setGroupList != null)
            {
                m_setGroupList.Clear();
            }
            m_SctlDll = null;
            // Clearing the static reference turns the static UpdateProjectInfo into a no-op from
            // here on.
            s_mainDlg = null;
            m_tParamPrinter = null;
            m_SafeParamViewer = null;
            m_ConfirmList = null;
            m_IniFile = null;
            m_dlgParamDetails = null;
            m_dlgOnlHelp = null;
            m_setGroupList = null;
        }
        //---------------------------------------------------------------------------------------------
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        //---------------------------------------------------------------------------------------------
        public string getLoggingPath()
        {
            // The third argument is the fallback text returned when the key is missing, giving a
            // path of NO_INI_FILE\Logging in that case. Environment variables in the stored path
            // are expanded next.
            string strLogPath = m_IniFile.GetString("COMMON", "ProjectFolderPath", "NO_INI_FILE");
            strLogPath = m_IniFile.ReplaceEnvironmentVars(strLogPath);
            strLogPath += "\\Logging";
            // Collapses doubled backslashes produced by the append, for example a folder C:\Proj\
            // plus \Logging gives C:\Proj\\Logging, which becomes C:\Proj\Logging.
            strLogPath = strLogPath.Replace("\\\\", "\\");
            return strLogPath;
        }
        //---------------------------------------------------------------------------------------------
        private bool updateUserInputData(eFormTypeShown lastShown)
        {
            // Pulls the values the user typed in the previous view back into the project. Only the
            // module parameter view transfers anything, and the result is always true.
            switch (lastShown)
            {
                case eFormTypeShown.ModuleParam:
                    {
                        m_SafeParamViewer.getModuleParameter(m_tProject);
                        break;
                    }
                case eFormTypeShown.ChannelParam:
                    {
                        break;
                    }
                default:
                    break;
            }
            return true;
        }
        //---------------------------------------------------------------------------------------------
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Copies only when some text is selected in the message box.
            if (txtErrorMessages.SelectedRtf.Length > 0)
                txtErrorMessages.Copy();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            txtErrorMessages.Clear();
        }
        //---------------------------------------------------------------------------------------------
        private void safeLogfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // setup dialog
            saveLogFileDialog.InitialDirectory = m_strOutputPath;
            saveLogFileDialog.Title = Properties.Strings.SaveLoggingFile;
            saveLogFileDialog.Filter = Properties.Strings.LoggingFilesLog;
            // The log file is suggested under the project's file name without extension, or under
            // the unnamed-project text while the project has not been saved yet. The actual write
            // happens in saveLogFileDialog_FileOk.
            if (m_strSaveProjFileName != m_strUnsavedFileName)
            {
                saveLogFileDialog.FileName = Path.GetFileNameWithoutExtension(m_strSaveProjFileName);
            }
            else
            {
                saveLogFileDialog.FileName = Properties.ASM7Strings.UnnamedProject;
            }
            saveLogFileDialog.FileName += ".log";
            saveLogFileDialog.ShowDialog();
        }
        //---------------------------------------------------------------------------------------------
        private void saveLogFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // The full path must be longer than four characters; anything shorter is logged as an
            // invalid name and nothing is written.
            if (saveLogFileDialog.FileName.Length > 4)
            {
                // save file
                txtErrorMessages.SaveFile(saveLogFileDialog.FileName, RichTextBoxStreamType.PlainText);
                txtErrorMessages.Name = saveLogFileDialog.FileName;
            }
            else
            {
                logMessage(eErrorType.ERROR, Properties.Strings.InvalidFileName + saveLogFileDialog.FileName);
            }
        }
        //---------------------------------------------------------------------------------------------
        private void ParamTabCtrl_Selected(object sender, TabControlEventArgs e)
        {
            // Input from the view that was shown last is committed before the new tab is handled,
            // so switching tabs does not lose edits.
            updateUserInputData(m_LastShown);
            switch (e.TabPageIndex)
            {
                case 0:
                    {
                        // module parameters
                        if (m_tModuleDesc == null)
                        {
                            // user has clicked prematurely on this tab
                            logMessage(eErrorType.WARNING, Properties.Strings.NoInputData);
                        }
                        break;
                    }
                default:
                    {
                        // axis parameters
                        break;
                    }
            }
        }
        //---------------------------------------------------------------------------------------------
        private bool warnActiveProject(object sender, EventArgs e)
        {
            // Returns true when the caller may continue, meaning no project is open or it was
            // closed, and false when the current project must stay open.
            bool bRet = true;
            // if the current selection is a project ..
            if (IsProjectValid())
            {
                // A modified project is offered for saving; an unmodified one is closed directly
                // through closeProject, whose result is returned.
                if ((m_bProjectModified) || (m_bParameterModified))
                {
                    // Starts as No, so for a user who is not safety-qualified no question is asked
                    // and the modified project is closed without saving.
                    DialogResult result = DialogResult.No;
                    // give the user a chance to save the wip
                    if (m_bSafetyQualifiedUser == true)
                    {
                        string strMessage = string.Format(Properties.Strings.ProjectStillOpenSaveBeforeClosing, m_tProject.m_Description);

                        result = MessageBox.Show(this,
                           strMessage,
                           Properties.Strings.CloseProject,
                           MessageBoxButtons.YesNoCancel,
                           MessageBoxIcon.Question,
                           MessageBoxDefaultButton.Button1);
                    }
                    if (result == DialogResult.Yes)
                    {
                        // check for additional uncommitted changes
                        int nNotCommitted = checkUncommittedChanges();
                        if (nNotCommitted > 0)
                        {
                            result = MessageBox.Show(this,
                                Properties.Strings.CloseProjecLooseChanges,
                                Properties.Strings.CloseProject,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1);
                            if (result == DialogResult.Yes)
                            {
                                // get the file name
                                this.saveProject_Click(sender, e);
                                if (m_bParameterModified)
                                    bRet = false;   // not saved (write failed or save as cancelled): the project stays open
                                else
                                    closeActiveProject();
                            }
                            else
                            {
                                bRet = false;
                            }
                        }
                        else
                        {
                            // get the file name
                            this.saveProject_Click(sender, e);
                            if (m_bParameterModified)
                                bRet = false;   // not saved (write failed or save as cancelled): the project stays open
                            else
                                closeActiveProject();
                        }
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        // Cancel keeps the project open and stops the calling action.
                        bRet = false;
                    }
                    else
                    {
                        // don't save but close it
                        closeActiveProject();
                    }
                }
                else
                {
                    bRet = this.closeProject();
                }
            }
            return bRet;
        }
        //---------------------------------------------------------------------------------------------
        private void newProject_Click(object sender, EventArgs e)
        {
            // if the current selection is a project (AND it's NOT SAVED), warn the user about it
            if (warnActiveProject(sender, e) != true)
                return;

            // Ticks the only module automatically when the tree has exactly one manufacturer, one
            // device and one module.
            PreSelectSingleModule();

            // A null or empty device list means InitializeSCTL found nothing to build a project
            // for, so the user only gets a warning.
            if (m_DeviceList != null)
            {
                if (m_DeviceList.Count > 0)
                {
                    m_tProject = null;
                    m_bExistingProjectOpen = false;
                    m_bLoadExistingProjectValues = false;
                    // Until the new project is written, the save name is the configured default
                    // name.
                    m_strSaveProjFileName = m_strDefaultProjectFileName;
                    m_strSelectedModule = "";
                    this.richTextBoxProject.Clear();
                    this.Text = m_strTitelBar;
                    this.toolStripStatusLabelProject.Text = m_strManufacturer;
                    this.richTextBoxProject.Text = Properties.Strings.NoProject;
                    string strDescription = Properties.Strings.NewProject;
                    // open a popup where the user can select the device
                    FormNewProjectYA newProject = new FormNewProjectYA(m_DeviceList[0], m_strSelectedModule, strDescription);
                    DialogResult result = newProject.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        if (treeViewDevices.Nodes.Count > 0)
                        {
                            if (treeViewDevices.Nodes[0].Nodes.Count > 0)
                            {
                                // The module chosen in the dialog is looked up only under the
                                // first device of the first manufacturer node. The matching node
                                // is checked and the check handler is called directly, with
                                // ByMouse as the action.
                                for (int i = 0; i < treeViewDevices.Nodes[0].Nodes[0].Nodes.Count; i++)
                                {
                                    if (treeViewDevices.Nodes[0].Nodes[0].Nodes[i].Name == newProject.m_strModule)
                                    {
                                        TreeViewEventArgs ee = new TreeViewEventArgs(treeViewDevices.Nodes[0].Nodes[0].Nodes[i], TreeViewAction.ByMouse);
                                        treeViewDevices.Nodes[0].Nodes[0].Nodes[i].Checked = true;
                                        treeViewDevices_AfterCheck(treeViewDevices.Nodes[0].Nodes[0].Nodes[i], ee);
                                        // The description entered in the dialog is used only when
                                        // the module was found. Otherwise the default new-project
                                        // text stays.
                                        strDescription = newProject.m_strDescription;
                                        break;
                                    }
                                }
                            }
                        }
                        // A project is created only when device, module and module description are
                        // all set at this point.
                        if ((m_strSelectedDevice != "") &&
                            (m_strSelectedModule != "") &&
                            (m_tModuleDesc != null) &&
                            (m_tModuleDesc.ModulName != null))
                        {
                            CreateNewSctlProject(strDescription);
                            // non existing custom dialogs will be created in the GUI timer function to avoid circular references
                        }
                    }
                    // The modal dialog is disposed explicitly, because ShowDialog does not dispose
                    // the form when it closes.
                    newProject.Dispose();
                }
                else
                {
                    string strMessage = Properties.Strings.NoModuleSelected;
                    MessageBox.Show(this,
                        strMessage,
                        Properties.Strings.CreateNewProject,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1);
                }
            }
            // if no project/module exists ..
            else
            {
                string strMessage = Properties.Strings.NoModuleSelected;
                MessageBox.Show(this,
                    strMessage,
                    Properties.Strings.CreateNewProject,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
        }
        //---------------------------------------------------------------------------------------------
        private bool CreateNewSctlProject(string strProjectDescription)
        {
            // Returns true only when the library created the project and its parameter count
            // matches the module description.
            bool bRet = false;

            // deinit the module and device parameters
            Parameters.Initialize();

            GeneralDeviceParam.setValidatedState(false);
            MotorEncoderParam.setValidatedState(false);
            IOPortTemplate.setValidatedState(false);
            for (int i = 0; i < 10; i++) SlotTemplate.setValidatedState(i + 1, false);

            m_bExistingProjectOpen = false;
            // show the parameter description that is used to create the module and channel tabs

            if ((m_strSelectedDevice != "") &&
                (m_strSelectedModule != "") &&
                (m_tModuleDesc != null) &&
                (m_tModuleDesc.ModulName != null))
            {
                // The library fills m_tProject through the out argument from the description, the
                // selected device and the module name of the description.
                E_SCTL_RET err = m_SctlDll.SCTL_CreateProject(strProjectDescription, m_strSelectedDevice, m_tModuleDesc.ModulName, out m_tProject);

                if ((err == E_SCTL_RET.OK) && (IsProjectValid()))
                {
                    {
                        // The project and the module description must list the same number of
                        // parameters, for example 40 and 40. On a mismatch the project is dropped,
                        // because the parameter views pair the two arrays.
                        if (m_tProject.m_Parameters.Length != m_tModuleDesc.Parameters.Length)
                        {
                            logMessage(eErrorType.ERROR, string.Format(Properties.Strings.PlausabilityErrorNoOfProjectParam, m_tProject.m_Parameters.Length, m_tModuleDesc.Parameters.Length));
                            m_tProject = null;
                            bRet = false;
                        }
                        else
                        {
                            logMessage(eErrorType.MESSAGE, Properties.Strings.ProjectSuccessfullyCreated + m_tProject.m_Description);
                            // The project is shown under the unsaved file name, so the first Save
                            // is routed to a file name choice.
                            this.UpdateProjectInfo(m_strUnsavedFileName);
                            // Locking the tree keeps the module from being changed while this
                            // project is loaded.
                            this.treeViewDevices.Enabled = false;

                            m_bSafeContainerImportActive = false;
                            bRet = true;
                        }
                    }
                }
                else
                {
                    logMessage(eErrorType.ERROR, Properties.Strings.CreateProjectFailed + err);
                }
            }
            else
            {
                MessageBox.Show(this,
                    Properties.Strings.NoModuleSelected,
                    Properties.Strings.CreateNewProject,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            return bRet;
        }
        //---------------------------------------------------------------------------------------------
        private void openProject_Click(object sender, EventArgs e)
        {
            // Guard flag so that a second click while an open is in progress, for example during
            // the modal dialogs, does nothing.
            if (m_bSyncOpenProject == false)
            {
                m_bSyncOpenProject = true;
                // if the current selection is a project (AND it's NOT SAVED), warn the user about it
                if (warnActiveProject(sender, e) != true)
                {
                    m_bSyncOpenProject = false;
                    return;
                }

                openProjectFileDialog.Multiselect = false;
                openProjectFileDialog.InitialDirectory = m_strOutputPath;
                openProjectFileDialog.Title = Properties.Strings.OpenProjectFile;
                // The filter text is built from the project extension in upper case for the label
                // and as given for the pattern.
                openProjectFileDialog.Filter = string.Format(Properties.Strings.X0FilesX1, m_strProjectFileExt.ToUpper(), m_strProjectFileExt);
                openProjectFileDialog.FileName = "";

                DialogResult result = openProjectFileDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    // The full path is used for the existence check; the bare name is what is
                    // handed to the library.
                    ReadProjectFile(openProjectFileDialog.FileName, openProjectFileDialog.SafeFileName);
                }
            }
            m_bSyncOpenProject = false;
        }
        //---------------------------------------------------------------------------------------------
        void ReadProjectFile(string strFilePath, string strFileName)
        {
            // Names of four characters or fewer are ignored without a message.
            if (strFileName.Length > 4)
            {
                // does the file eeally exist?
                if (File.Exists(strFilePath))
                {
                    // Everything from the earlier project is reset before reading: project
                    // reference, modified flags, save name, project text, ticked tree nodes,
                    // parameter store, validated states and parameter controls.
                    m_tProject = null;
                    m_bProjectModified = false;
                    m_bParameterModified = false;
                    m_strSaveProjFileName = m_strDefaultProjectFileName;

                    this.richTextBoxProject.Clear();
                    this.Text = m_strTitelBar;
                    this.toolStripStatusLabelProject.Text = m_strManufacturer;
                    this.richTextBoxProject.Text = Properties.Strings.NoProject;
                    UncheckAllNodes(treeViewDevices);

                    // deinit the module and device parameters       
                    Parameters.Initialize();

                    GeneralDeviceParam.setValidatedState(false);
                    MotorEncoderParam.setValidatedState(false);
                    IOPortTemplate.setValidatedState(false);
                    for (int i = 0; i < 10; i++) SlotTemplate.setValidatedState(i + 1, false);

                    ClearControls(groupBoxParam.Controls);

                    // check output path to use the same as the project file
                    String strNewPath = Path.GetDirectoryName(strFilePath);
                    // The read call receives only the bare file name, so the output path is first
                    // switched, compared case-insensitively, to the folder the file was picked
                    // from. Later saves then go to that folder too.
                    if (strNewPath.ToLower() != m_strOutputPath.ToLower())
                    {
                        m_SctlDll.SCTL_SetOutputPath(strNewPath);
                        m_strOutputPath = strNewPath;
                    }

                    // open an existing project file
                    this.Enabled = false;
                    // The window is disabled only for the duration of the blocking library call.
                    E_SCTL_RET retVal = m_SctlDll.SCTL_ReadProjectFile(strFileName, out m_tProject);
                    this.Enabled = true;
                    this.BringToFront();
                    if ((retVal == E_SCTL_RET.OK) && (IsProjectValid()))
                    {
                        bool bModuleFound = false;
                        // Marks the project as loaded from a file, so its stored values are loaded
                        // rather than defaults.
                        m_bExistingProjectOpen = true;
                        m_bLoadExistingProjectValues = true;
                        m_bSafeContainerImportActive = false;

                        this.UpdateProjectInfo(strFileName);
                        // Trusts the manufacturer recorded in the project file rather than the one
                        // chosen at start-up.
                        m_strManufacturerSelected = m_tProject.m_Manufacturer;
                        // check if the project has been created for a know module ..
                        for (int k = 0; k < treeViewDevices.Nodes.Count; k++)
                        {
                            if (treeViewDevices.Nodes[k].Name == m_tProject.m_Manufacturer)
                            {
                                for (int i = 0; i < treeViewDevices.Nodes[k].Nodes.Count; i++)
                                {
                                    if (treeViewDevices.Nodes[k].Nodes[i].Name == m_tProject.m_DeviceName)
                                    {
                                        for (int j = 0; j < treeViewDevices.Nodes[k].Nodes[i].Nodes.Count; j++)
                                        {
                                            if (treeViewDevices.Nodes[k].Nodes[i].Nodes[j].Name == m_tProject.m_ModuleName)
                                            {
                                                TreeViewEventArgs e = new TreeViewEventArgs(treeViewDevices.Nodes[k].Nodes[i].Nodes[j], TreeViewAction.ByMouse);
                                                treeViewDevices.Nodes[k].Nodes[i].Nodes[j].Checked = true;
                                                treeViewDevices_AfterCheck(treeViewDevices.Nodes[k].Nodes[i].Nodes[j], e);
                                                bModuleFound = true;
                                                break;
                                            }
                                        }
                                    }
                                    if (bModuleFound)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (bModuleFound)
                            {
                                break;
                            }
                        }
                        if (bModuleFound == true)
                        {
                            treeViewDevices.Enabled = false;
                            logMessage(eErrorType.MESSAGE, string.Format(Properties.Strings.ProjectFileActive, strFileName));
                        }
                        else
                        {
                            // A project for a module the tree does not know is discarded, because
                            // no module description can be paired with it.
                            logMessage(eErrorType.ERROR, Properties.Strings.UnknownModule + m_tProject.m_ModuleName);
                            m_tProject = null;
                        }
                    }
                    else
                    {
                        logMessage(eErrorType.ERROR, string.Format(Properties.Strings.ReadingProjectFileFailed, strFileName, retVal));
                    }
                }
                else
                {
                    logMessage(eErrorType.ERROR, string.Format(Properties.Strings.FileNotFound, strFileName));
                }
            }
        }
        //---------------------------------------------------------------------------------------------
        private void openProjectFileDialog_FileOk(object sender, CancelEventArgs e)
        {
        }
        //---------------------------------------------------------------------------------------------
        private bool PreSelectSingleModule()
        {
            // Returns true only when it ticked a module. Nothing is done while a valid project is
            // loaded, so the open project's module is not replaced.
            bool bRet = false;
            if (IsProjectValid() == false)
            {
                if (treeViewDevices.Nodes.Count == 1)
                {
                    if (treeViewDevices.Nodes[0].Nodes.Count == 1)
                    {
                        if (treeViewDevices.Nodes[0].Nodes[0].Nodes.Count == 1)
                        {
                            TreeViewEventArgs e = new TreeViewEventArgs(treeViewDevices.Nodes[0].Nodes[0].Nodes[0], TreeViewAction.ByMouse);
                            treeViewDevices.Nodes[0].Nodes[0].Nodes[0].Checked = true;
                            treeViewDevices_AfterCheck(treeViewDevices.Nodes[0].Nodes[0].Nodes[0], e);
                            bRet = true;
                        }
                    }
                }
            }
            return bRet;
        }
        //---------------------------------------------------------------------------------------------
        public void UpdateProjectInfo(string strFileName)
        {
            // The name is stored even when no valid project exists, so GetProjectFileName always
            // reflects the latest call.
            m_strSaveProjFileName = strFileName;

            if (IsProjectValid())
            {
                this.toolStripStatusLabelProject.Text = m_tProject.m_ModuleName;
                // The title bar shows the file name in angle brackets after the base title.
                this.Text = m_strTitelBar + " - <" + strFileName + ">";
                this.richTextBoxProject.Clear();
                // Each field is written as label, colon and value, followed by a newline and a
                // space.
                this.richTextBoxProject.AppendText(Properties.Strings.ProjectFile); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(strFileName); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.Description); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_Description); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.Version); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_DataSetVersion.ToString()); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.User); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_UserName); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.Device); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_DeviceName); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.Module); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_ModuleName); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.SerialNo); this.richTextBoxProject.AppendText(": "); this.richTextBoxProject.AppendText(m_tProject.m_SerialNumber); this.richTextBoxProject.AppendText("\n ");
                this.richTextBoxProject.AppendText(Properties.Strings.Checksum); this.richTextBoxProject.AppendText(": ");
                // Only the first CRC value is shown, as eight upper-case hex digits, for example
                // 255 becomes 0x000000FF. An empty CRC array leaves the label without a value.
                if (m_tProject.m_CrcValues.Length > 0)
                {
                    this.richTextBoxProject.AppendText("0x" + m_tProject.m_CrcValues[0].ToString("X8"));
                }
                this.richTextBoxProject.AppendText("\n ");
            }

        }

        public string GetProjectFileName()
        {
            return m_strSaveProjFileName;
        }

        /// <summary>
        /// Lets code without a form reference refresh the project panel through the static
        /// s_mainDlg, keeping the current file name.
        /// </summary>
        public static void UpdateProjectInfo()
        {
            if (s_mainDlg != null)
            {
                s_mainDlg.UpdateProjectInfo(s_mainDlg.GetProjectFileName());
            }
        }

        //---------------------------------------------------------------------------------------------
        private void saveProject_Click(object sender, EventArgs e)
        {
            // if we have a project (currently in memory) ..
            if (IsProjectValid())
            {
                // An unsaved project falls back to the configured default name when one is set.
                // The project extension is appended unless the lower-cased name already contains
                // it, so with extension cfg, Axis1 becomes Axis1.cfg.
                if (m_strSaveProjFileName == m_strUnsavedFileName)
                {
                    if ((m_strDefaultProjectFileName.Length > 0) && (m_strDefaultProjectFileName != m_strUnsavedFileName))
                    {
                        m_strSaveProjFileName = m_strDefaultProjectFileName;
                        // if there is not already a project extension ..
                        if (!m_strSaveProjFileName.ToLower().Contains("." + m_strProjectFileExt))
                        {
                            // .. then add it now
                            m_strSaveProjFileName += ".";
                            m_strSaveProjFileName += m_strProjectFileExt;
                        }
                    }
                }
                // Still unsaved after the fallback means no usable name exists, so the user is
                // sent to Save As.
                if (m_strSaveProjFileName != m_strUnsavedFileName)
                {
                    // update all parameters
                    if (CommitHiddenParameterValues())
                    {
                        E_SCTL_RET retVal = m_SctlDll.SCTL_WriteProjectFile(m_strSaveProjFileName, m_tProject, true);
                        if (retVal == E_SCTL_RET.OK)
                        {
                            this.UpdateProjectInfo(m_strSaveProjFileName);
                            logMessage(eErrorType.MESSAGE, string.Format(Properties.Strings.WritingProjectFileDone, m_strSaveProjFileName));
                            // Called only to show the user which values were not committed; the
                            // count it returns is not used here.
                            checkUncommittedChanges();
                            // Only this flag is cleared after a successful write, and
                            // warnActiveProject reads it to tell a save that succeeded from one
                            // that did not.
                            m_bParameterModified = false;
                        }
                        else
                        {
                            logMessage(eErrorType.ERROR, string.Format(Properties.Strings.WritingProjectFileFailed, m_strSaveProjFileName));
                        }
                    }
                }
                else
                {
                    // let the user enter a filename
                    saveProjectAs_Click(sender, e);
                }
            }
            else
            {
                logMessage(eErrorType.ERROR, Properties.Strings.NoProjectAvailable);
            }
        }
        //---------------------------------------------------------------------------------------------
        private int checkUncommittedChanges()
        {
            // check for unmodified values - no commit() done
            int nNotCommitted = 0;

            if (IsProjectValid() && m_tModuleDesc.Parameters != null)
            {
                foreach (ParameterType param in m_tModuleDesc.Parameters)
                {
                    if (param.ParamModified == true)
                    {
                        nNotCommitted++;
                    }
                }
                if (nNotCommitted > 0)
                {
                    DialogResult result = MessageBox.Show(this,
                        nNotCommitted.ToString() + Properties.Strings.ParameterValuesNotCommitted,
                        Properties.Strings.UncommittedChanges,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);
                    // Each listed value gets its own warning box. Because of the default button,
                    // pressing Enter declines the list.
                    if (result == DialogResult.Yes)
                    {
                        // enlist the changed values !
                        foreach (ParameterType param in m_tModuleDesc.Parameters)
                        {
                            if (param.ParamModified == true)
                            {
                                string strValue;
                                // Values are formatted by parameter type. A UInt of 255 shows as
                                // 255, or as 0xFF when its view is ValueHex, and Digits always
                                // show in hex.
                                if (param.ParamType == "Real")
                                {
                                    strValue = param.fParamValue.ToString();
                                }
                                else if (param.ParamType == "String")
                                {
                                    strValue = param.sParamValue;
                                }
                                else if ((param.ParamType == "UInt" || param.ParamType == "Digits"))
                                {
                                    // show hex for Digits and for ParamView == ValueHex
                                    if (param.ParamType == "Digits" || param.ParamView == "ValueHex")
                                    {
                                        strValue = "0x" + ((uint)param.ParamValue).ToString("X");
                                    }
                                    else
                                    {
                                        strValue = ((uint)param.ParamValue).ToString();
                                    }
                                }
                                else
                                {
                                    strValue = param.ParamValue.ToString();
                                }
                                string strMessage = string.Format(Properties.Strings.ValueModifiedNotCommitted,
                                    param.ParamName, strValue);
                                MessageBox.Show(strMessage,
                                                Properties.Strings.UncommittedValue,
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning
                                    );
                            }
                        }
                    }
                }
            }
            else
            {
                logMessage(eErrorType.ERROR, Properties.Strings.NoProjectAvailable);
            }
            return nNotCommitted;
        }
        //---------------------------------------------------------------------------------------------
        private void saveProjectAs_Click(object sender, EventArgs e)
        {
            // if we have a project (currently in memory) ..
            if (IsProjectValid())
            {
                // setup dialog
                saveProjectFileDialog.InitialDirectory = m_strOutputPath;
                saveProjectFileDialog.Title = Properties.Strings.SaveProjectFile;
                saveProjectFileDialog.Filter = string.Format(Properties.Strings.X0FilesX1, m_strProjectFileExt.ToUpper(), m_strProjectFileExt);
                saveProjectFileDialog.FileName = "";
                // Only opens the dialog; the chosen file is written in
                // saveProjectFileDialog_FileOk, which runs before ShowDialog returns.
                saveProjectFileDialog.ShowDialog();
            }
            else
            {
                logMessage(eErrorType.ERROR, Properties.Strings.NoProjectAvailable);
            }
        }
        //---------------------------------------------------------------------------------------------
        private void saveProjectFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Paths of four characters or fewer are ignored without a message.
            if (saveProjectFileDialog.FileName.Length > 4)
            {
                FileInfo fi = new FileInfo(saveProjectFileDialog.FileName);
                // Only the bare name is kept, because the write call takes a name and the folder
                // is set through the output path below.
                m_strSaveProjFileName = fi.Name;
                if (IsProjectValid())
                {
                    // check output path to use the same as the project file
                    String strNewPath = Path.GetDirectoryName(saveProjectFileDialog.FileName);
                    // A different folder, compared case-insensitively, becomes the new output path
                    // so that the write lands where the user chose.
                    if (strNewPath.ToLower() != m_strOutputPath.ToLower())
                    {
                        m_SctlDll.SCTL_SetOutputPath(strNewPath);
                        m_strOutputPath = strNewPath;
                    }

                    // update all parameters
                    if (CommitHiddenParameterValues())
                    {
                        E_SCTL_RET retVal = m_SctlDll.SCTL_WriteProjectFile(m_strSaveProjFileName, m_tProject, true);
                        if (retVal == E_SCTL_RET.OK)
                        {
                            this.UpdateProjectInfo(m_strSaveProjFileName);
                            logMessage(eErrorType.MESSAGE, string.Format(Properties.Strings.WritingProjectFileDone, m_strSaveProjFileName));
                            checkUncommittedChanges();
                            m_bParameterModified = false;
                        }
                        else
                        {
                            logMessage(eErrorType.ERROR, string.Format(Properties.Strings.WritingProjectFileFailed, m_strSaveProjFileName));
                            // A failed write clears the stored name, so the project is not shown
                            // under a file that was never written.
                            m_strSaveProjFileName = "";
                        }
                    }
                }
                else
                {
                    logMessage(eErrorType.ERROR, Properties.Strings.NoProjectAvailable);
                }
            }
        }
    }
}
