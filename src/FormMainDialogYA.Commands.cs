/*
 * Handles the main window's project and file menu commands, the check logic of the device tree,
 * and the parameter-group panel built for the checked module. Closing a project goes through
 * closeProject, which asks about uncommitted changes before closeActiveProject resets the library
 * project and every piece of form state. Exporting is split in two: exportBinary_Click collects a
 * password into m_strContainerPassword and opens saveBinaryFileDialog, and that dialog's FileOk
 * handler then validates, writes the container, appends a checksum and appends the password.
 * Checking a module in the tree loads its description through m_SctlDll and fills groupBoxParam
 * with one radio button per parameter group, plus an Accept All button and a lock check box. The
 * string in each group button's Tag ("Undefined", "Committed", "EditCommitted", "Error") decides
 * which controls SetParamGroupLockState and cbGroupLocked_CheckChanged enable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ASM7CMIF;
using ASM7SCTL;
using SCTL;
using SCTLParamView;


namespace ELTAZA
{
    public partial class FormMainDialogYA : Form
    {
        #region Event & Command handling

        /// <summary>
        /// Does nothing unless IsProjectValid() holds. Otherwise it asks the library to close the
        /// project and then resets all local state whatever the close returned, so a failed close
        /// is only logged and the form still ends up with no project.
        /// </summary>
        private void closeActiveProject() {

            if (IsProjectValid()) {

                E_SCTL_RET retValue = m_SctlDll.SCTL_CloseProject(m_tProject.m_Description);
                if(retValue != E_SCTL_RET.SCTL_RET_RESULT_OK) 
                    logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.CloseProjectFailed, retValue));

                // Resets the shared parameter store and marks every template group as not
                // validated, so no group of the next project starts out counted as checked.
                Parameters.Initialize();
                GeneralDeviceParam.setValidatedState(false);
                MotorEncoderParam.setValidatedState(false);
                IOPortTemplate.setValidatedState(false);
                // Slot numbers run 1 to 10 here (i + 1), which matches the 1-based slot indices
                // used by GetSlotNumberFromName and by m_atSlots[slotIdx - 1] further down.
                for (int i = 0; i < 10; i++)
                    SlotTemplate.setValidatedState(i + 1, false);
                // Disposes the group buttons and the parameter view while m_tModuleDesc still
                // exists; the fields are nulled only afterwards.
                ClearControls(groupBoxParam.Controls);
                CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView, true);
                m_tProject = null;
                // With m_tModuleDesc null, the next module check in the tree fetches a fresh
                // description, because treeViewDevices_AfterCheck calls SCTL_GetModuleDescription
                // only when this field is null.
                m_tModuleDesc = null;
                m_bProjectModified = false;
                m_bParameterModified = false;
                m_bExistingProjectOpen = false;
                m_bLoadExistingProjectValues = false;
                // The next save starts again from the default project file name instead of the
                // last name used.
                m_strSaveProjFileName = m_strDefaultProjectFileName;
                m_strSelectedDevice = "";
                m_strSelectedModule = "";
                richTextBoxProject.Clear();
                base.Text = m_strTitelBar;
                toolStripStatusLabelProject.Text = m_strManufacturer;
                richTextBoxProject.Text = ELTAZA.Properties.Strings.NoProject;
                // Re-enables the tree so a device and module can be picked for a new project.
                treeViewDevices.Enabled = true;

                // Unchecks the tree and then removes the custom dialogs, so no node stays marked
                // for the closed project.
                UncheckAllNodes(treeViewDevices);
                DeleteCustomDialogs();
            }
        }

        /// <summary>
        /// Clears the check mark on every root node and resets its image; image index 0 means
        /// unchecked and 1 means checked throughout this file. Descendants are cleared through
        /// CheckAllChildNodes(node, false). Setting Checked from code raises AfterCheck with
        /// TreeViewAction.Unknown, and treeViewDevices_AfterCheck ignores that action, so this loop
        /// triggers none of its selection logic.
        /// </summary>
        private void UncheckAllNodes(TreeView tTree) {

            foreach (TreeNode node in tTree.Nodes) {

                node.Checked = false;
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;

                if (node.Nodes.Count > 0) {

                    CheckAllChildNodes(node, false);
                }
            }
        }

#region MenueProject
        
        /// <summary>
        /// The result of warnActiveProject only decides an early return, and nothing follows it, so
        /// everything this menu item does comes from warnActiveProject.
        /// </summary>
        private void closeProjectMenuItem_Click(object sender, EventArgs e) {

            if (!warnActiveProject(sender, e)) {

                return;
            }
        }

        /// <summary>
        /// Returns false only when there are uncommitted changes and the user answers No; in every
        /// other case the project is closed and true is returned. Example: checkUncommittedChanges
        /// returns 3 and the user picks No, so the project stays open and false comes back. With 0
        /// changes the project closes without a prompt.
        /// </summary>
        private bool closeProject() {

            bool retValue = true;
            int countChanges = checkUncommittedChanges();

            if (countChanges > 0) {

                // Yes is the default button, so pressing Enter discards the changes and closes.
                DialogResult choice = MessageBox.Show(this, ELTAZA.Properties.Strings.CloseProjecLooseChanges,
                                                            ELTAZA.Properties.Strings.CloseProject,
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Question,
                                                            MessageBoxDefaultButton.Button1);
                if (choice == DialogResult.Yes) {

                    closeActiveProject();
                }
                else {

                    retValue = false;
                }
            }
            else {

                closeActiveProject();
            }

            return retValue;
        }

        /// <summary>
        /// Shares deleteFileDialog with the safe-container menu item, which differs only in title
        /// and filter. The deletion itself happens in deleteFileDialog_FileOk once the user
        /// confirms a file.
        /// </summary>
        private void deleteProjectMenuItem_Click(object sender, EventArgs e) {

            deleteFileDialog.Multiselect = false;
            deleteFileDialog.InitialDirectory = m_strOutputPath;
            deleteFileDialog.Title = ELTAZA.Properties.Strings.DeleteProjectFile;
            // The project extension is passed to the format string twice, upper-cased the first
            // time.
            deleteFileDialog.Filter = string.Format(ELTAZA.Properties.Strings.X0FilesX1, m_strProjectFileExt.ToUpper(), m_strProjectFileExt);
            // Clears any name left in the shared dialog from an earlier use.
            deleteFileDialog.FileName = "";
            deleteFileDialog.ShowDialog();
        }

        private void removeSafeContainerFileMenuItem_Click(object sender, EventArgs e) {

            deleteFileDialog.Multiselect = false;
            deleteFileDialog.InitialDirectory = m_strOutputPath;
            deleteFileDialog.Title = ELTAZA.Properties.Strings.DeleteSafeContainerFile;
            deleteFileDialog.Filter = ELTAZA.Properties.Strings.ParameterFilesBin;
            deleteFileDialog.FileName = "";
            deleteFileDialog.ShowDialog();
        }

        /// <summary>
        /// File names of four characters or fewer are ignored without a message; "a.bin" (5
        /// characters) is processed. Only the bare SafeFileName is handed to
        /// SCTL_DeleteProjectFile, so the output path is first moved to the folder the user browsed
        /// to. That change stays in effect after the dialog closes.
        /// </summary>
        private void deleteFileDialog_FileOk(object sender, CancelEventArgs e) {

            if (deleteFileDialog.SafeFileName.Length > 4) {

                if(File.Exists(deleteFileDialog.FileName)) {

                    string selectedDirectory = Path.GetDirectoryName(deleteFileDialog.FileName);
                    // The comparison is case-insensitive, so a folder that differs only in letter
                    // case does not reset the library's output path.
                    if (selectedDirectory.ToLower() != m_strOutputPath.ToLower()) {

                        m_SctlDll.SCTL_SetOutputPath(selectedDirectory);
                        m_strOutputPath = selectedDirectory;
                    }
                    // A failed deletion is only logged. e.Cancel is never set, so the dialog
                    // closes in either case.
                    E_SCTL_RET retValue = m_SctlDll.SCTL_DeleteProjectFile(deleteFileDialog.SafeFileName);
                    if (retValue == E_SCTL_RET.SCTL_RET_RESULT_OK) {
                        logMessage(Utilities.eErrorType.ertINFO, string.Format(ELTAZA.Properties.Strings.DeletingFileDone, deleteFileDialog.SafeFileName));
                    }
                    else {
                        logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.DeletingFileFailed, deleteFileDialog.SafeFileName));
                    }
                }
                else {
                    logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.FileNotFound, deleteFileDialog.SafeFileName));
                }
            }
        }
#endregion
#region MenueFile

        /// <summary>
        /// The import warning is only informational, and the export continues after it is
        /// acknowledged. Cancelling the password dialog or getting a null password stops the export
        /// before the save dialog opens. The accepted password is kept in m_strContainerPassword
        /// because saveBinaryFileDialog_FileOk appends it to the file later.
        /// </summary>
        private void exportBinary_Click(object sender, EventArgs e) {

            if (IsProjectValid()) {

                if (m_bSafeContainerImportActive)
                {
                    MessageBox.Show(this, ELTAZA.Properties.Strings.WarnImportValuesNotApplied,
                                    ELTAZA.Properties.Strings.Attention, MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                FormCreateContainerPassword passwordInput = new FormCreateContainerPassword();
                DialogResult pwdResult = passwordInput.ShowDialog();

                if (pwdResult != DialogResult.OK)
                {
                    return;
                }

                string mypassword = passwordInput.GetPassword();

                if (mypassword == null)
                {
                    return;
                }

                m_strContainerPassword = mypassword;
                // GetOutputPath turns a configured relative path into an absolute one, so the
                // dialog opens in the correct folder.
                saveBinaryFileDialog.InitialDirectory = GetOutputPath();
                saveBinaryFileDialog.Title = ELTAZA.Properties.Strings.SaveBinaryFile;
                saveBinaryFileDialog.FileName = "";
                // The binary extension is passed twice, filling both the label and the pattern of
                // the filter.
                saveBinaryFileDialog.Filter = string.Format(ELTAZA.Properties.Strings.BinaryFilesX0X1, m_strBinaryFileExt, m_strBinaryFileExt);
                saveBinaryFileDialog.ShowDialog();
            }
        }

        /// <summary>
        /// If the configured input path starts with '.', each ".\" in it is replaced by the current
        /// working directory plus a backslash. Example: with current directory C:\Work, ".\in"
        /// becomes "C:\Work\in". Any other path is returned as it is. The path must not be empty,
        /// because character 0 is read.
        /// </summary>
        private string GetInputPath() {

            string retValue;

            if (m_strInputPath[0] == '.') {

                string path1 = Directory.GetCurrentDirectory();
                string path2 = m_strInputPath;
                path1 += "\\";
                path2 = path2.Replace(".\\", path1);
                retValue = path2;
            }
            else {
                retValue = m_strInputPath;
            }

            return retValue;
        }

        /// <summary>
        /// Uses the same rule as GetInputPath, applied to m_strOutputPath: with current directory
        /// C:\Work, ".\out" becomes "C:\Work\out". The path must not be empty.
        /// </summary>
        private string GetOutputPath() {

            string retValue;

            if (m_strOutputPath[0] == '.') {

                string path1 = Directory.GetCurrentDirectory();
                string path2 = m_strOutputPath;
                path1 += "\\";
                path2 = path2.Replace(".\\", path1);
                retValue = path2;
            }
            else {
                retValue = m_strOutputPath;
            }

            return retValue;
        }

        /// <summary>
        /// Commits, under the tag "hidden", every parameter of the loaded module that is invisible
        /// either itself or through its group, so values the user cannot see still reach the
        /// project. Returns true when there is no project or module, when nothing is hidden, or
        /// when every commit succeeds. On the first failure it shows a message box, stops and
        /// returns false, and parameters committed before that point stay committed.
        /// </summary>
        private bool CommitHiddenParameterValues() {

            bool retValue = true;

            if (IsProjectValid() && m_tModuleDesc != null && m_tModuleDesc.Parameters != null) {
                for (int i = 0; i < m_tModuleDesc.Parameters.Length; i++) {

                    // A parameter counts as hidden if either its group or the parameter itself is
                    // not visible; visible parameters are skipped.
                    if (!m_tModuleDesc.Parameters[i].ParamGroupVisible || !m_tModuleDesc.Parameters[i].ParamVisible) {

                        string sParamValueString;

                        if (m_tModuleDesc.Parameters[i].ParamType == "String") {

                            sParamValueString = m_tModuleDesc.Parameters[i].sParamValueDefault;
                        }
                        else if (m_tModuleDesc.Parameters[i].ParamType == "Real") {

                            // Real values are formatted with the viewer's float precision so that
                            // they match how visible Real values are displayed.
                            string fmt = CSafeParamViewer.GetFloatPrecision();
                            sParamValueString = m_tModuleDesc.Parameters[i].fParamValueDefault.ToString(fmt);
                        }
                        else if (m_tModuleDesc.Parameters[i].ParamType == "UInt" ||
                                 m_tModuleDesc.Parameters[i].ParamType == "Digits") {

                            // Digits parameters, and UInt parameters with the "ValueHex" view, are
                            // sent in hex, the rest in decimal. Unlike the other types this branch
                            // reads ParamValue rather than a default field. Example: ParamValue
                            // 255 gives "0xFF" as Digits and "255" as a plain UInt.
                            if (m_tModuleDesc.Parameters[i].ParamType == "Digits" ||
                                m_tModuleDesc.Parameters[i].ParamView == "ValueHex") {

                                sParamValueString = "0x" + ((uint)m_tModuleDesc.Parameters[i].ParamValue).ToString("X");
                            }
                            else {
                                sParamValueString = ((uint)m_tModuleDesc.Parameters[i].ParamValue).ToString();
                            }
                        }
                        else {
                            // set default Value
                            sParamValueString = m_tModuleDesc.Parameters[i].ParamDefaultValue.ToString();
                        }

                        E_SCTL_RET ret = m_SctlDll.SCTL_CommitParamValue(m_tProject,
                                                                        m_tModuleDesc.Parameters[i].ParamName,
                                                                        sParamValueString, "hidden");

                        // Each successful commit marks the parameters as modified, so even a
                        // partial run counts as a change.
                        if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK) {

                            m_bParameterModified = true;
                        }
                        else {

                            // The message shows the ident as four hex digits (ident 26 gives
                            // "001A") together with the parameter's default value.
                            string strError = string.Format(ELTAZA.Properties.Strings.CommitFailedForParameter,
                                                                m_tModuleDesc.Parameters[i].ParamName,
                                                                m_tModuleDesc.Parameters[i].ParamIdent.ToString("X4"),
                                                                m_tModuleDesc.Parameters[i].ParamDefaultValue);

                            MessageBox.Show(this, strError, ELTAZA.Properties.Strings.CommitParameters,
                                            MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);

                            retValue = false;
                            break;
                        }
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Only FileName values longer than four characters are processed. The steps run in order:
        /// move the output path, validate, write the container, record the file name, append the
        /// checksum, append the password. Every step except the last two is guarded by the result
        /// of the step before it.
        /// </summary>
        private void saveBinaryFileDialog_FileOk(object sender, CancelEventArgs e) {

            if (saveBinaryFileDialog.FileName.Length > 4) {

                FileInfo binFile = new FileInfo(saveBinaryFileDialog.FileName);

                if (IsProjectValid()) {

                    string selectedDirectory = Path.GetDirectoryName(saveBinaryFileDialog.FileName);
                    // Only binFile.Name reaches the library, so its output path must first point
                    // at the folder the user chose.
                    if (selectedDirectory.ToLower() != m_strOutputPath.ToLower()) {

                        m_SctlDll.SCTL_SetOutputPath(selectedDirectory);
                        m_strOutputPath = selectedDirectory;
                    }

                    // A non-OK validation result stops the export before anything is written, and
                    // it is logged with its return code.
                    E_SCTL_RET ret = ValidateParameterValues();

                    // The write passes true and is followed by SCTL_PostAppendCheckSum on the same
                    // file name, as the comment below notes.
                    if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK) {

                        // safe binary file with appended checksum
                        ret = m_SctlDll.SCTL_WriteSafeContainer(binFile.Name, m_tProject, true);
                        if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK) {

                            // The project records the container name as soon as the write
                            // succeeds, even if the checksum step that follows fails.
                            m_tProject.m_ParamFileName = binFile.Name;
                            ret = m_SctlDll.SCTL_PostAppendCheckSum(binFile.Name, m_tProject);
                            if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK)
                            {
                                logMessage(Utilities.eErrorType.ertINFO, string.Format(ELTAZA.Properties.Strings.SafeContainerSuccessWritten, binFile.Name));
                            }
                            else
                            {
                                logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.PostAppendCheckSumFailed, binFile.Name, ret));
                            }

                            // The password is appended once the write has succeeded, whatever the
                            // checksum step returned. The full path is built from m_strOutputPath,
                            // which by now equals the chosen folder.
                            ContainerPasswordUtil.AppendPasswordToFile(Path.Combine(m_strOutputPath, binFile.Name), m_strContainerPassword);
                        }
                        else {

                            logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.WritingBinaryFailed, binFile.Name, ret));
                        }
                    }
                    else {

                        logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.CalculatingChecksumFailed, ret));
                    }
                }
                else {

                    logMessage(Utilities.eErrorType.ertERROR, ELTAZA.Properties.Strings.NoProjectAvailable);
                }
            }
        }

        /// <summary>
        /// Forwards the same sender and arguments to the toolbar download handler, so the menu and
        /// the toolbar share one code path.
        /// </summary>
        public void downloadBinary_Click(object sender, EventArgs e) {
            tsbDownloadCMIF_Click(sender, e);
        }

#endregion
#region Tree

        /// <summary>
        /// Enforces one checked path through a three-level tree: manufacturer roots (ToolTipText
        /// Manufacturer), device children (Device) and module grandchildren (Module). Only user
        /// actions are handled. Checked changes made from code inside this method raise AfterCheck
        /// again with TreeViewAction.Unknown and return at once, which keeps the handler from
        /// recursing. Checking a node unchecks its siblings and their subtrees and checks its
        /// ancestors. Checking a module also selects the manufacturer in the library and builds the
        /// parameter-group panel.
        /// </summary>
        private void treeViewDevices_AfterCheck(object sender, TreeViewEventArgs e) { 
           
            E_SCTL_RET ret = (E_SCTL_RET)(SctlCfg.SCTL_RET_RESULT_RESERVED | SctlCfg.SCTL_RET_BASE_ASM7);
            if (e.Action != TreeViewAction.Unknown) {

                if (e.Node.Checked) {

                    // For a node with a parent, other siblings are unchecked together with their
                    // whole subtrees, and the parent is marked checked.
                    if (e.Node.Parent != null) {

                        foreach (TreeNode node in e.Node.Parent.Nodes) {
                            if (node != e.Node) {

                                if (node.Checked) {

                                    node.Checked = false;
                                    node.ImageIndex = 0;
                                    node.SelectedImageIndex = 0;
                                }

                                if (node.Nodes.Count > 0) {

                                    CheckAllChildNodes(node, false);
                                }
                            }
                        }

                        if (!e.Node.Parent.Checked) {

                            e.Node.Parent.Checked = true;
                            e.Node.Parent.ImageIndex = 1;
                            e.Node.Parent.SelectedImageIndex = 1;
                        }

                        // A grandparent exists only when a module was checked. If that grandparent
                        // is a manufacturer, all other roots are cleared, and if the parent is a
                        // device, the other devices of that manufacturer are cleared too. This
                        // leaves exactly one manufacturer → device → module path checked.
                        if (e.Node.Parent.Parent != null) {

                            if (!e.Node.Parent.Parent.Checked) {

                                e.Node.Parent.Parent.Checked = true;
                                e.Node.Parent.Parent.ImageIndex = 1;
                                e.Node.Parent.Parent.SelectedImageIndex = 1;
                            }

                            if (e.Node.Parent.Parent.ToolTipText == ELTAZA.Properties.Strings.Manufacturer) {

                                foreach (TreeNode node in treeViewDevices.Nodes) {
                                    if (node != e.Node.Parent.Parent) {

                                        if (node.Checked) {

                                            node.Checked = false;
                                            node.ImageIndex = 0;
                                            node.SelectedImageIndex = 0;
                                        }

                                        if (node.Nodes.Count > 0) {

                                            CheckAllChildNodes(node, false);
                                        }
                                    }
                                }

                                if (e.Node.Parent.ToolTipText == ELTAZA.Properties.Strings.Device) {

                                    foreach (TreeNode node in e.Node.Parent.Parent.Nodes) {
                                        if (node != e.Node.Parent) {

                                            if (node.Checked) {

                                                node.Checked = false;
                                                node.ImageIndex = 0;
                                                node.SelectedImageIndex = 0;
                                            }

                                            if (node.Nodes.Count > 0) {

                                                CheckAllChildNodes(node, false);
                                            }
                                        }
                                    }
                                }

                                // call the SCTL  further
                                if (e.Node.Parent.Parent.Checked) {
                                    // The manufacturer is sent to the library only when its name
                                    // differs from m_strManufacturerSelected. A failure clears the
                                    // stored name to "", so the next module check tries again.
                                    // m_strManufacturer then takes whatever is selected, which can
                                    // be "".
                                    string tMan = e.Node.Parent.Parent.Text;

                                    if (tMan != m_strManufacturerSelected) {

                                        ret = m_SctlDll.SCTL_SelectChangeManufacturer(tMan);
                                        if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK) {

                                            m_strManufacturerSelected = tMan;
                                        }
                                        else {

                                            logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.SelectingManufacturerFailed, tMan));
                                            m_strManufacturerSelected = "";
                                        }
                                    }

                                    m_strManufacturer = m_strManufacturerSelected;
                                }
                            }
                        }
                        else {

                            // A checked device (its parent is a root): every other manufacturer
                            // root and its subtree are unchecked.
                            foreach (TreeNode node in treeViewDevices.Nodes) {
                                if (node != e.Node.Parent) {

                                    if (node.Checked) {

                                        node.Checked = false;
                                        node.ImageIndex = 0;
                                        node.SelectedImageIndex = 0;
                                    }

                                    if (node.Nodes.Count > 0) {

                                        CheckAllChildNodes(node, false);
                                    }
                                }
                            }
                        }
                    }
                    else {

                        // A checked root node: every other root and its subtree are unchecked.
                        foreach (TreeNode node in treeViewDevices.Nodes) {
                            if (node != e.Node) {

                                if (node.Checked) {

                                    node.Checked = false;
                                    node.ImageIndex = 0;
                                    node.SelectedImageIndex = 0;
                                }

                                if (node.Nodes.Count > 0) {

                                    CheckAllChildNodes(node, false);
                                }
                            }
                        }
                    }

                    // Image index 1 marks the node as checked.
                    e.Node.ImageIndex = 1;
                    e.Node.SelectedImageIndex = 1;
                }
                else {

                    // Unchecking a node also unchecks everything below it.
                    CheckAllChildNodes(e.Node, false);
                    e.Node.ImageIndex = 0;
                    e.Node.SelectedImageIndex = 0;
                }

                // A device is remembered by its Name, while modules are remembered by their Text.
                // Unchecking a device clears both selections and empties the parameter panel.
                if (e.Node.ToolTipText == ELTAZA.Properties.Strings.Device)
                {
                    if (e.Node.Checked)
                    {
                        m_strSelectedDevice = e.Node.Name;
                    }
                    else
                    {
                        m_strSelectedDevice = "";
                        m_strSelectedModule = "";
                        ClearControls(groupBoxParam.Controls);
                        CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView, true);
                    }
                }
                else if (e.Node.ToolTipText == ELTAZA.Properties.Strings.Module) {
                   
                    // A module check reuses m_tModuleDesc when its ModulName equals the node's
                    // Text. A different module clears the panel and drops the description so that
                    // it is fetched again below.
                    if (e.Node.Checked) {

                        // only create a new module description, if the module really changed
                        if (m_tModuleDesc != null) {

                            if (m_tModuleDesc.ModulName != e.Node.Text) {

                                ClearControls(groupBoxParam.Controls);
                                CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView, true);
                                m_tModuleDesc = null;
                            }
                            else {
                                m_strSelectedModule = e.Node.Text;
                            }
                        }
                           
                        if (m_tModuleDesc == null) {

                            logMessage(Utilities.eErrorType.ertINFO, string.Format(ELTAZA.Properties.Strings.LoadingParameters, e.Node.Text));
                            // The description is looked up by the device node's Text and the
                            // module node's Text. On failure the node is unchecked from code
                            // (ignored by this handler, see above) and the module selection is
                            // cleared.
                            ret = m_SctlDll.SCTL_GetModuleDescription(e.Node.Parent.Text, e.Node.Text, ref m_tModuleDesc);
                            if (ret == E_SCTL_RET.SCTL_RET_RESULT_OK) {

                                logMessage(Utilities.eErrorType.ertINFO, ELTAZA.Properties.Strings.ReadyForDisplay);
                                Parameters.AssignParameterNames(m_tModuleDesc);
                            }
                            else {
                                
                                logMessage(Utilities.eErrorType.ertERROR, string.Format(ELTAZA.Properties.Strings.LoadingModuleDataFailed, e.Node.Text));
                                e.Node.Checked = false;
                                e.Node.ImageIndex = 0;
                                e.Node.SelectedImageIndex = 0;
                                m_strSelectedModule = "";
                            }
 
                            // The panel is emptied after every fetch, so on success the
                            // group-building block below finds groupBoxParam with no controls and
                            // rebuilds it.
                            ClearControls(groupBoxParam.Controls);
                            CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView, true);
                        }
                        else {

                            // When the description is reused, only the ancestors are re-checked
                            // and the device selection restored. The group panel is rebuilt only
                            // if it is already empty.
                            if (!e.Node.Parent.Checked) {

                                e.Node.Parent.Checked = true;
                                e.Node.Parent.ImageIndex = 1;
                                e.Node.Parent.SelectedImageIndex = 1;
                            }

                            if (!e.Node.Parent.Parent.Checked) {

                                e.Node.Parent.Parent.Checked = true;
                                e.Node.Parent.Parent.ImageIndex = 1;
                                e.Node.Parent.Parent.SelectedImageIndex = 1;
                            }

                            m_strSelectedDevice = e.Node.Parent.Name;
                        }

                        // get the parameter groups and show them
                        if (m_tModuleDesc != null && groupBoxParam.Controls.Count == 0) {

                            // Groups are shown in key order because they are copied into a
                            // SortedDictionary; the order depends on the key strings, not on the
                            // displayed text.
                            Dictionary<string, string> groupTemp = new Dictionary<string, string>();
                            m_SafeParamViewer.getParamGroups(m_tModuleDesc, ref groupTemp, false);
                            var groups = new SortedDictionary<string, string>(groupTemp);
                            ClearControls(groupBoxParam.Controls);
                            groupBoxParam.FlowDirection = FlowDirection.TopDown;
                            groupBoxParam.WrapContents = false;
                            Label label1 = new Label();
                            label1.Name = "ParameterGroups";
                            label1.Text = ELTAZA.Properties.Strings.ParameterGroups;
                            label1.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                            label1.Dock = DockStyle.Top;
                            label1.AutoSize = true;
                            label1.Padding = new Padding(0, 8, 0, 8);
                            label1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                            groupBoxParam.Controls.Add(label1);

                            foreach (KeyValuePair<string, string> grp in groups) {

                                RadioButton rb = new RadioButton();
                                rb.Text = grp.Value;
                                rb.Name = grp.Key;
                                // In WinForms a single '&' in a control's Text marks a mnemonic
                                // key. Doubling it makes a name such as "In & Out" show its
                                // ampersand literally.
                                if (rb.Text.Contains(" & "))
                                {
                                    rb.Text = rb.Text.Replace(" & ", " && ");
                                }
                                rb.AutoSize = true;
                                rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                                // Each group button starts disabled with Tag "Undefined". That Tag
                                // is the state string that SetParamGroupLockState and
                                // cbGroupLocked_CheckChanged compare against.
                                rb.Enabled = false;
                                rb.Tag = "Undefined";
                                SetGroupButtonBackColor(rb);
                                rb.Click += new EventHandler(rbGroupSelect_Click);
                                groupBoxParam.Controls.Add(rb);
                            }

                            // A label of blanks adds spacing between the group buttons and the
                            // controls docked at the bottom.
                            Label label2 = new Label();
                            label2.Text = "        ";
                            label2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.None;
                            groupBoxParam.Controls.Add(label2);

                            // Disposes any Accept All button and lock check box still held in the
                            // fields before new ones are assigned to them.
                            ClearGroupButtons();

                            m_btnAcceptAll = new Button();
                            m_btnAcceptAll.Text = ELTAZA.Properties.Strings.AcceptAll;
                            m_btnAcceptAll.Dock = DockStyle.Bottom;
                            m_btnAcceptAll.Click += new EventHandler(btnAcceptAll_Click);
                            m_btnAcceptAll.Enabled = false;
                            m_btnAcceptAll.Height = 35;
                            m_btnAcceptAll.BackColor = Color.Yellow;
                            m_btnAcceptAll.Font = new Font(Control.DefaultFont, FontStyle.Bold);

                            m_cbGroupLocked = new CheckBox();
                            m_cbGroupLocked.Text = ELTAZA.Properties.ASM7Strings.EditParamGroupEnable;
                            m_cbGroupLocked.Dock = DockStyle.Bottom;
                            m_cbGroupLocked.Checked = false;
                            m_cbGroupLocked.Enabled = false;
                            m_cbGroupLocked.CheckedChanged += new EventHandler(cbGroupLocked_CheckChanged);
                            // The lock check box is shown only in the custom view at first;
                            // SetParamGroupLockState later makes it visible for a checked group.
                            m_cbGroupLocked.Visible = m_bParameterCustomView;

                            toolTipMainDlg.SetToolTip(m_cbGroupLocked, ELTAZA.Properties.Strings.GroupLockedCheckBox);

                            // The Accept All button is hidden only in the standard view and only
                            // when m_iHideAcceptAllButton is non-zero; the custom view always
                            // shows it.
                            if (m_iHideAcceptAllButton != 0 && !m_bParameterCustomView) {                                    // standard view
                                m_btnAcceptAll.Visible = false;
                            }

                            groupBoxParam.Controls.Add(m_btnAcceptAll);
                            groupBoxParam.Controls.Add(m_cbGroupLocked);

                            // Ancestors are re-checked here because a fresh load may have started
                            // from a module whose device or manufacturer was unchecked.
                            if (!e.Node.Parent.Checked) {

                                e.Node.Parent.Checked = true;
                                e.Node.Parent.ImageIndex = 1;
                                e.Node.Parent.SelectedImageIndex = 1;
                            }

                            if (!e.Node.Parent.Parent.Checked) {

                                e.Node.Parent.Parent.Checked = true;
                                e.Node.Parent.Parent.ImageIndex = 1;
                                e.Node.Parent.Parent.SelectedImageIndex = 1;
                            }

                            // The module and device selections are set only once the panel has
                            // been built successfully.
                            m_strSelectedModule = e.Node.Text;
                            m_strSelectedDevice = e.Node.Parent.Name;
                        }
                    }
                    else {
                        m_strSelectedModule = "";
                    }
                }
            }
        }

        /// <summary>
        /// Hides and disposes every control, then clears the collection. ClearGroupButtons follows
        /// so that m_btnAcceptAll and m_cbGroupLocked do not keep pointing at controls that were
        /// just disposed.
        /// </summary>
        private void ClearControls(Control.ControlCollection tControls) {

            foreach (Control ctl in tControls.Cast<Control>().ToList()) {   // a copy: Dispose removes the control from the collection
                ctl.Hide();
                ctl.Dispose();
            }

            tControls.Clear();
            ClearGroupButtons();
        }


        /// <summary>
        /// Checks IsDisposed first, so calling this after ClearControls has disposed these controls
        /// does not dispose them twice. Nulling the fields makes the null checks in
        /// SetParamGroupLockState skip their work until the controls are created again.
        /// </summary>
        private void ClearGroupButtons() {

            if (m_btnAcceptAll != null) {

                if (!m_btnAcceptAll.IsDisposed) {
                    m_btnAcceptAll.Dispose();
                }
                m_btnAcceptAll = null;
            }

            if (m_cbGroupLocked != null) {

                if (!m_cbGroupLocked.IsDisposed) {
                    m_cbGroupLocked.Dispose();
                }
                m_cbGroupLocked = null;
            }
        }

        /// <summary>
        /// The custom view commits through AcceptAllParametersCustom and the standard view through
        /// the parameter viewer, matching whichever view the panel is showing.
        /// </summary>
        private void btnAcceptAll_Click(object sender, EventArgs e) {

            if (m_bParameterCustomView) {
                AcceptAllParametersCustom();
            }
            else {
                m_SafeParamViewer.acceptAllParameters();
            }
        }
#endregion

        /// <summary>
        /// Finds "Slot_" at an index above 0, takes the text after it up to the next '_', and
        /// parses it. Example: "Grp_Slot_3_Cfg" gives "3_Cfg", then "3", then 3, and "Grp_Slot_12"
        /// gives 12. A name that starts with "Slot_", lacks it, or has no number returns 0, and
        /// callers treat 0 as meaning no slot.
        /// </summary>
        private int GetSlotNumberFromName(string strGroupName) {

            int retValue = 0;
            try {

                int idx = strGroupName.IndexOf("Slot_");
                if (idx > 0) {

                    string tmp = strGroupName.Substring(idx + 5);
                    idx = tmp.IndexOf('_');
                    if (idx > 0) {
                        tmp = tmp.Substring(0, idx);
                    }

                    retValue = Convert.ToInt32(tmp);
                }
            }
            catch (Exception) {
            }

            return retValue;
        }

        /// <summary>
        /// Acts only on a checked group button while the lock check box exists. The check box is
        /// disabled first, so the Checked changes below make cbGroupLocked_CheckChanged do no more
        /// than reset its text. Groups whose Name contains "User" never enable the check box and
        /// leave the edit state of the table as it is.
        /// </summary>
        private void SetParamGroupLockState(RadioButton rbGroup) {

            if (m_cbGroupLocked != null && rbGroup != null) {

                if (!m_cbGroupLocked.IsDisposed && rbGroup.Checked) {

                    m_cbGroupLocked.Visible = true;
                    m_cbGroupLocked.Enabled = false;

                    // Committed: the box is unchecked, the table and general parameters are made
                    // read-only, and the box is enabled so the user can unlock the group.
                    if ((string)rbGroup.Tag == "Committed") {

                        if (m_cbGroupLocked.Checked) {
                            m_cbGroupLocked.Checked = false;
                        }

                        if (!rbGroup.Name.Contains("User")) {
                            m_cbGroupLocked.Enabled = true;
                            tableLayoutPanelParameter.Enabled = false;
                            GeneralDeviceParam.setEditEnabledState(false);
                        }

                        // m_btnAcceptAll is used without a null check; it is created and cleared
                        // together with m_cbGroupLocked.
                        m_btnAcceptAll.Enabled = false;
                    }
                    else if ((string)rbGroup.Tag == "EditCommitted") {
                        if (!m_cbGroupLocked.Checked) {
                            m_cbGroupLocked.Checked = true;
                        }

                        if (!rbGroup.Name.Contains("User")) {
                            m_cbGroupLocked.Enabled = true;
                            m_btnAcceptAll.Enabled = true;
                            tableLayoutPanelParameter.Enabled = true;
                            GeneralDeviceParam.setEditEnabledState(true);
                        }
                    }
                    else {
                        // Any other tag (for example "Undefined" or "Error"): the box is checked
                        // but stays disabled, so a group that is not committed cannot be locked,
                        // and editing is enabled.
                        if (!m_cbGroupLocked.Checked) {
                            m_cbGroupLocked.Checked = true;
                        }

                        if (!rbGroup.Name.Contains("User")) {
                            m_btnAcceptAll.Enabled = true;

                            // For Motor groups the motor page also refreshes its check and commit
                            // buttons.
                            if (rbGroup.Name.Contains("Motor")) {
                                if (m_tMotorEncParam != null) {
                                    m_tMotorEncParam.SetCheckAndCommitButtonState();
                                }
                            }
                            tableLayoutPanelParameter.Enabled = true;
                            GeneralDeviceParam.setEditEnabledState(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the text on every change, but does the rest of its work only while the box is
        /// enabled and the custom view is active, so Checked changes made from code while the box
        /// is disabled have no further effect. Unchecking the box locks the group, and checking it
        /// unlocks the group for editing.
        /// </summary>
        private void cbGroupLocked_CheckChanged(object sender, EventArgs e) {

            m_cbGroupLocked.Text = ELTAZA.Properties.ASM7Strings.EditParamGroupEnable;

            if (m_cbGroupLocked.Enabled && m_bParameterCustomView) {

                RadioButton rbGroup = GetActiveGroupButton();
                if (rbGroup != null && IsProjectValid()) {

                    string groupName = rbGroup.Name;

                    if (!m_cbGroupLocked.Checked) {
                        if ((string)rbGroup.Tag != "Error") {
                            SetGroupButtonBackColor(rbGroup);
                        }

                        // Only a committed group can actually be locked. For any other tag the
                        // else branch checks the box again and keeps editing enabled.
                        if ((string)rbGroup.Tag == "Committed") {

                            m_btnAcceptAll.Enabled = false;
                            tableLayoutPanelParameter.Enabled = false;
                            GeneralDeviceParam.setEditEnabledState(false);
                        }
                        else {

                            // The box is disabled around setting Checked, so the nested
                            // CheckedChanged only resets the text and does not run this logic
                            // again.
                            m_cbGroupLocked.Enabled = false;
                            m_cbGroupLocked.Checked = true;
                            m_cbGroupLocked.Enabled = true;
                            m_btnAcceptAll.Enabled = true;
                            tableLayoutPanelParameter.Enabled = true;
                            GeneralDeviceParam.setEditEnabledState(true);
                        }

                        bool bState = false;
                        // The Contains checks run in this order, so a name that matches several
                        // words is handled by the first one. A "User" group reloads the
                        // motor/encoder data. Each page is set invisible and visible again so that
                        // it redraws with the reloaded values.
                        if (groupName.Contains("General")) {

                            bState = GeneralDeviceParam.getValidatedState();
                            GeneralDeviceParam.ReloadData();

                            if (m_tGeneralDevParam != null) {

                                m_tGeneralDevParam.Visible = false;
                                m_tGeneralDevParam.Visible = true;
                            }
                        }
                        else if (groupName.Contains("Motor")) {

                            bState = MotorEncoderParam.getValidatedState();
                            MotorEncoderParam.ReloadData();

                            if (m_tMotorEncParam != null) {

                                m_tMotorEncParam.Visible = false;
                                m_tMotorEncParam.Visible = true;
                            }
                        }
                        else if (groupName.Contains("User")) {

                            bState = MotorEncoderParam.getValidatedState();
                            MotorEncoderParam.ReloadData();

                            if (m_tMotorEncParam != null) {

                                m_tMotorEncParam.Visible = false;
                                m_tMotorEncParam.Visible = true;
                            }
                        }
                        else if (groupName.Contains("Port")) {

                            bState = IOPortTemplate.getValidatedState();
                            IOPortTemplate.ReloadData();

                            if (m_tIOPorts != null) {
                                m_tIOPorts.Visible = false;
                                m_tIOPorts.Visible = true;
                            }
                        }
                        else if (groupName.Contains("Slot_")) {

                            // Slot numbers are 1-based, so slot 3 is m_atSlots[2]. A result of 0
                            // from GetSlotNumberFromName skips the reload.
                            int slotIdx = GetSlotNumberFromName(groupName);
                            if (slotIdx > 0) {

                                SlotTemplate.ReloadSlotData(slotIdx);

                                if (m_atSlots[slotIdx - 1] != null) {

                                    m_atSlots[slotIdx - 1].Visible = false;
                                    m_atSlots[slotIdx - 1].Visible = true;
                                }
                            }
                        }

                        if ((string)rbGroup.Tag == "Committed") {

                            m_btnAcceptAll.Enabled = false;
                        }
                    }
                    else {
                        // Unlocking a Motor group is refused as soon as any slot from 1 to
                        // Parameters.sltPrmtr.Length has a non-zero safety function selected; a
                        // warning is then shown.
                        bool bEditEnable = true;

                        // if already committed, don't allow further edit IO-Parameter
                        if (groupName.Contains("Motor")) {

                            // check to find if any slot has config
                            for (int i = 1; i <= Parameters.sltPrmtr.Length; ++i) {

                                int nSafetyFunctionSelected = SlotTemplate.GetSelectedSafetyFunction(i);
                                if (nSafetyFunctionSelected != 0) {

                                    bEditEnable = false;
                                    MessageBox.Show(this, ELTAZA.Properties.ASM7Strings.SlotAlreadyConfiguredEnableEdit,
                                                    ELTAZA.Properties.ASM7Strings.EditParamGroupEnable,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning,
                                                    MessageBoxDefaultButton.Button1);
                                    break;
                                }
                            }
                        }

                        if (bEditEnable) {

                            // An unlocked group gets the panel's back color, and a Committed tag
                            // becomes EditCommitted, so SetParamGroupLockState later treats the
                            // group as editable.
                            rbGroup.BackColor = this.groupBoxParam.BackColor;

                            m_btnAcceptAll.Enabled = true;
                            tableLayoutPanelParameter.Enabled = true;
                            GeneralDeviceParam.setEditEnabledState(true);

                            if ((string)rbGroup.Tag == "Committed") {
                                rbGroup.Tag = "EditCommitted";
                            }
                        }
                        else {
                            // The box is still enabled here, so unchecking it runs this handler
                            // again through its unchecked branch for the same group.
                            m_cbGroupLocked.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first checked RadioButton in groupBoxParam, or null when none is checked.
        /// The exact-type test skips controls derived from RadioButton.
        /// </summary>
        private RadioButton GetActiveGroupButton() {
            RadioButton retValue = null;

            foreach (Control c in groupBoxParam.Controls) {

                if (c.GetType() == typeof(RadioButton)) {

                    retValue = (RadioButton)c;
                    if (retValue.Checked) {

                        break;
                    }
                    else {
                        retValue = null;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Matches on Name, which holds the group key rather than the displayed text, and returns
        /// null when no button has that name. As in GetActiveGroupButton, only exact RadioButton
        /// instances are considered.
        /// </summary>
        private RadioButton GetNamedGroupButton(string strGroupName) {

            RadioButton retValue = null;

            foreach (Control c in groupBoxParam.Controls) {

                if (c.GetType() == typeof(RadioButton)) {

                    if (c.Name == strGroupName) {

                        retValue = (RadioButton)c;
                        break;
                    }
                }
            }

            return retValue;
        }

        #endregion
    }
}
