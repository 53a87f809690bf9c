/*
 * Handles the main dialog's parameter-group, help, print, login, activation, project-info and
 * validation actions. Selecting a group radio button checks that the loaded project matches the
 * module description, then shows the group either through the custom dialogs or through
 * m_SafeParamViewer's table. Parameter edits go through m_SctlDll, which sets m_bParameterModified
 * on success. Validation runs the custom-dialog checks and the unused-slot commit first, then the
 * plausibility check, the hidden-parameter commit and parameter-stream generation in that order.
 * The static helpers act on the instance held in s_mainDlg, so that field must be assigned before
 * they are called.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;                               // colors, font handling
using System.Windows.Forms;                         // GUI controls
// use aliases for the following namespaces:

namespace ELTAZA
{

    public partial class FormMainDialogYA : Form
    {
        #region " event methods "

        /// <summary>
        /// Sets the caption of the label named "ParameterGroups" inside groupBoxParam. Only a
        /// control whose runtime type is exactly Label and whose Name matches is changed; if there
        /// is no such label, nothing happens.
        /// </summary>
        private void RenameGroupBoxParam(string strName)
        {
            foreach (Control tControl in groupBoxParam.Controls)
            {
                if (tControl.GetType() == typeof(Label))
                {
                    // Stops at the first match, so only one label's text is changed even if
                    // several share the name.
                    if (tControl.Name == "ParameterGroups")
                    {
                        Label tLabel = (Label)tControl;
                        tLabel.Text = strName;
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// Runs only for the button that is now checked. Before it loads the group, it checks in
        /// order that a module description exists, that a project is open, that the project's
        /// module name matches the description, and that both have the same number of parameters.
        /// If any check fails, the button is unchecked again so that no group looks selected
        /// without its view.
        /// </summary>
        private void rbGroupSelect_Click(object sender, EventArgs e)
        {
            // Open new parameter dialog / ruft neuen Parameter-Dialog auf

            RadioButton tButton = (RadioButton)sender;

            // A radio button can raise Click while it stays checked; the Checked test keeps the
            // handler from acting on a button that is not selected.
            if (tButton.Checked == true)
            {
                bool bSuccess = true;

                if (m_tModuleDesc != null)
                {
                    if (IsProjectValid() == true)
                    {
                        // A project made for another module would index the module's parameters
                        // wrongly, so a name mismatch stops the load before any view is built.
                        if (m_tProject.m_ModuleName != m_tModuleDesc.ModulName)
                        {
                            // log error and abort
                            logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.PlausabilityErrorProjectModule, m_tProject.m_ModuleName, m_tModuleDesc.ModulName));
                            bSuccess = false;
                        }
                        else
                        {
                            // Equal names are not enough: the project's parameter array and the
                            // description's must also have the same length, e.g. 120 stored values
                            // against 118 described parameters is rejected.
                            if (m_tProject.m_Parameters.Length != m_tModuleDesc.Parameters.Length)
                            {
                                // log error and abort
                                logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.PlausabilityErrorNoOfProjectParam, m_tProject.m_Parameters.Length, m_tModuleDesc.Parameters.Length));
                                bSuccess = false;
                            }
                        }

                        // Reached with bSuccess still true only when the project is valid, the
                        // module names match and the parameter counts are equal.
                        if (bSuccess == true)
                        {
                            // Parameter context loading
                            m_setGroupList.Clear();
                            // The group list holds exactly one entry, the selected button's Name
                            // and Text; the table view reads it through m_setGroupList.
                            m_setGroupList.Add(new Tuple<string, string>(tButton.Name, tButton.Text));
                            if (m_bParameterCustomView == true)
                            {
                                // The lock state is applied both before and after the custom
                                // dialog is shown, so it matches the group both while the dialog
                                // builds and after it is displayed.
                                SetParamGroupLockState(tButton);
                                DisplayParameterCustomDialog(tButton.Name, tButton.Text);
                                SetParamGroupLockState(tButton);
                            }
                            else
                            {
                                DisplayParameterTable(tButton.Name, tButton.Text);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, Properties.Strings.NoProjectAvailableCreateProject, Properties.Strings.ShowParameters, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                        bSuccess = false;
                    }
                }
                else
                {
                    // log error and abort
                    logMessage(Utilities.eErrorType.Error, Properties.Strings.PlausabilityErrorModuleDataIsNULL);
                    bSuccess = false;
                }

                // This covers all three failure paths: missing module data, no valid project, and
                // a plausibility mismatch.
                if (!bSuccess)
                {
                    tButton.Checked = false;
                }
            }
        }



        /// <summary>
        /// Fills tableLayoutPanelParameter with the selected group through m_SafeParamViewer. When
        /// that succeeds it enables the accept-all button and, unless the details dialog's hide
        /// state is set, shows the group's HTML page from the input path's html folder.
        /// </summary>
        private void DisplayParameterTable(string strGroupName, string strGroupDesc)
        {
            // The viewer returns false when it cannot build the table; the accept-all button and
            // the details window are then left as they were.
            if (m_SafeParamViewer.showModuleParameter(tableLayoutPanelParameter, m_tModuleDesc, m_tProject, m_setGroupList, m_iShowStoredLabel, m_iShowFirstRowParamID))
            {
                enableAcceptAllButton(true);
                // The details window is created once and reused for later groups; Hide is called
                // first so an outdated page never stays on screen.
                if (m_dlgParamDetails == null)
                {
                    m_dlgParamDetails = new SCTLParamView.FormParamDetails(this);
                }
                m_dlgParamDetails.Hide();
                if (!m_dlgParamDetails.GetHideState())
                {
                    // generate HTML file name
                    string strUrl = string.Format(@"{0}\html\{1}.html", m_strInputPath, strGroupName);
                    // The page is optional: if no file exists for the group, the details window
                    // stays hidden.
                    if (File.Exists(strUrl))
                    {
                        // A path relative to "." is made absolute from the current directory, e.g.
                        // ".\html\IO.html" with current directory C:\work becomes
                        // C:\work\html\IO.html.
                        if (strUrl[0] == '.')
                        {
                            string strCurDir = Directory.GetCurrentDirectory();
                            strCurDir = strCurDir + @"\";
                            strUrl = strUrl.Replace(@".\", strCurDir);
                        }
                        m_dlgParamDetails.SetParamURL(strUrl);
                        m_dlgParamDetails.UpdateDialog(strGroupDesc);
                        m_dlgParamDetails.Show();
                    }
                }
            }
        }



        /// <summary>
        /// Commit value of specified paramater name. The value is validated against the parameter range and value type
        /// </summary>
        /// <param name="ParamName">Name of parameter</param>
        /// <param name="ParamValue">new raw value as string</param>
        /// <param name="Formula">Name of formula for value calculation</param>
        /// <returns></returns>
        public bool CommitParamValue(string ParamName, string ParamValue, string Formula)
        {
            // Returns true only if the project is valid, m_SctlDll exists and the commit returns
            // SCTL_OK; in every other case it returns false without an exception.
            bool bSuccess = false;

            if ((IsProjectValid() == true) && (m_SctlDll != null))
            {
                // m_SctlDll checks the raw value against the parameter's range and type, using the
                // named formula, before it stores the value in m_tProject.
                SCTL.E_SCTL_RET tSCTL_ERR = m_SctlDll.SCTL_CommitParamValue(m_tProject, ParamName, ParamValue, Formula);
                if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                {
                    logMessage(Utilities.eErrorType.Information, string.Format(Properties.Strings.CommittedValue, ParamName, ParamValue));
                    // Marks the project as changed so the modification can be acted on later.
                    m_bParameterModified = true;
                    bSuccess = true;
                }
                else
                {
                    // On a rejected value the library's last error text is logged as a warning
                    // with the parameter name in front; a null or empty message is not logged.
                    string strErrorString = "";
                    m_SctlDll.SCTL_GetLastErrorMessage(ref strErrorString);
                    if (strErrorString != null)
                    {
                        if (strErrorString.Length > 0)
                        {
                            logMessage(Utilities.eErrorType.Warning, string.Format(@"{0}: {1}", ParamName, strErrorString)); 
                        }
                    }
                }
            }
            return bSuccess;
        }



        /// <summary>
        /// Revoke value of specified paramater name.
        /// </summary>
        /// <param name="ParamName">Name of parameter</param>
        /// <returns></returns>
        public bool RevokeParamValue(string ParamName)
        {
            // Works like CommitParamValue but withdraws the committed value. A success also marks
            // the project as modified, and a failure logs the library's message without a
            // parameter prefix.
            bool bSuccess = false;

            if ((IsProjectValid() == true) && (m_SctlDll != null))
            {
                SCTL.E_SCTL_RET tSCTL_ERR = m_SctlDll.SCTL_RevokeParamValue(m_tProject, ParamName);
                if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                {
                    m_bParameterModified = true;
                    bSuccess = true;
                }
                else
                {
                    string strErrorString = "";
                    m_SctlDll.SCTL_GetLastErrorMessage(ref strErrorString);
                    if (strErrorString != null)
                    {
                        if (strErrorString.Length > 0)
                        {
                            logMessage(Utilities.eErrorType.Warning, strErrorString);
                        }
                    }
                }
            }
            return bSuccess;
        }



        /// <summary>
        /// Static so other views can switch the accept-all button through s_mainDlg. A missing or
        /// already disposed button is ignored.
        /// </summary>
        public static void enableAcceptAllButton(bool bEnabled)
        {
            if (s_mainDlg.m_btnAcceptAll != null && !s_mainDlg.m_btnAcceptAll.IsDisposed)
            {
                s_mainDlg.m_btnAcceptAll.Enabled = bEnabled;
            }
        }



        /// <summary>
        /// Returns false when the button is missing or disposed, so callers read that the same way
        /// as a disabled button.
        /// </summary>
        public static bool getAcceptAllButtonState()
        {
            bool bRet = false;
            if (s_mainDlg.m_btnAcceptAll != null && !s_mainDlg.m_btnAcceptAll.IsDisposed)
            {
                bRet = s_mainDlg.m_btnAcceptAll.Enabled;
            }
            return bRet;
        }



        /// <summary>
        /// m_cbGroupLocked holds the inverse of the locked state: checked means unlocked. Passing
        /// true unchecks the box only if it is checked now, and passing false checks it only if it
        /// is unchecked now.
        /// </summary>
        public static void lockGroupButton(bool bLocked)
        {
            if (s_mainDlg.m_cbGroupLocked != null && !s_mainDlg.m_cbGroupLocked.IsDisposed)
            {
                if (bLocked == s_mainDlg.m_cbGroupLocked.Checked)
                {
                    s_mainDlg.m_cbGroupLocked.Checked = !bLocked;
                }
            }
        }



        /// <summary>
        /// Opens the shared about dialog from SCTLParamViewDll and passes m_SctlDll along with this
        /// form as owner.
        /// </summary>
        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            SCTLParamViewDll.FormMainDialog.showAboutDialog(this, m_SctlDll);
        }



        /// <summary>
        /// Finds the help file from the INI file. The language comes from SelectedLanguage in
        /// COMMON (default m_strActiveLanguage) and is upper-cased. The file name comes from
        /// OnlineHelpFile in section LANGUAGE_&lt;lang&gt;, and the file itself is looked for in
        /// the input path.
        /// </summary>
        private void viewHelpMenuItem_Click(object sender, EventArgs e)
        {
            // Show manual dialog

            string strSection = "COMMON";
            string strAppLang = m_IniFile.GetString(strSection, "SelectedLanguage", m_strActiveLanguage);
            strAppLang = strAppLang.ToUpper();
            // Upper-casing makes the section name the same whatever case is stored, e.g. "de" and
            // "DE" both give LANGUAGE_DE.
            strSection = "LANGUAGE_" + strAppLang;
			// file naming scheme: <EXE_name>_<LANGUAGE_ID>.chm, e.g. ELTAZA_DE.chm
            string strDefHelpFile = string.Format("{0}_{1}.chm", "ELTAZA", strAppLang);
            string strFile = m_IniFile.GetString(strSection, "OnlineHelpFile", strDefHelpFile);
            // The INI value is joined to the input path, so it is read as a relative name and not
            // as a full path.
            string strHelpFile = string.Format(@"{0}\{1}", GetInputPath(), strFile);

            if (File.Exists(strHelpFile) == true)
            {
                try
                {
                    // The extension test uses Contains, so ".htm" also matches ".html". A .chm
                    // file goes to the HTML Help viewer through a file URL, an HTML file opens in
                    // a reused details window, and any other file type is handed to the operating
                    // system to open.
                    if (strFile.ToLower().Contains(".chm"))
                    {
                        Help.ShowHelp(this, "file://" + strHelpFile);
                    }
                    else if (strFile.ToLower().Contains(".htm"))
                    {
                        // The help window is created once at the main form's size, centred on it,
                        // with its hide state cleared; later calls only load the URL and show it
                        // again.
                        if (m_dlgOnlHelp == null)
                        {
                            m_dlgOnlHelp = new SCTLParamView.FormParamDetails(this);
                            m_dlgOnlHelp.Text = strFile;
                            m_dlgOnlHelp.Width = this.Width;
                            m_dlgOnlHelp.Height = this.Height;
                            m_dlgOnlHelp.StartPosition = FormStartPosition.CenterParent;
                            m_dlgOnlHelp.ShowHideState(false);
                        }
                        m_dlgOnlHelp.SetParamURL(strHelpFile);
                        m_dlgOnlHelp.Show();
                    }
                    else
                    {
                        // Process.Start with the file path as FileName opens the file with the
                        // application registered for its type; a failure is caught below and
                        // logged.
                        System.Diagnostics.Process myProc = new System.Diagnostics.Process();
                        myProc.StartInfo.FileName = strHelpFile;
                        myProc.Start();
                    }
                }
                catch (Exception exc)
                {
                    logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.ExceptionCaughtX0, exc.Message));
                }
            }
            else
            {
                logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.FileNotFound, strHelpFile));
            }

        }



        /// <summary>
        /// Prints the parameter list. Unless NoSafeContainerPrint in COMMON is non-zero, the user
        /// is first asked whether to print the values stored in the safe container file. Otherwise
        /// the user chooses whether generated values are printed too.
        /// </summary>
        private void tsbPrintParam_Click(object sender, EventArgs e)
        {
            // print parameter list / Parameterliste drucken

            if (IsProjectValid() == true)
            {
                DialogResult tDialResult;

				string strSection = "COMMON";
                // Any non-zero INI value skips the safe-container question, so the normal print
                // path is used directly.
                int iOmitBatchGen = m_IniFile.GetInt32(strSection, "NoSafeContainerPrint", 0);			
                if (iOmitBatchGen == 0)
                {
                    tDialResult = MessageBox.Show(this, Properties.Strings.SelectSafeContainerPrint, Properties.Strings.SelectSourceFile, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (tDialResult == DialogResult.Yes)
                    {
                        // safecontainer printing is selected
                        // create temporary project copy
                        SCTL.ProjectDataSet tPrjCopyToPrint = new SCTL.ProjectDataSet();
                        // The print uses a copy of the project so that values read from the safe
                        // container file do not overwrite the open project.
                        tPrjCopyToPrint.Copy(m_tProject);
                        // get copied parameter values
                        if (readSafeContainerFile(tPrjCopyToPrint, m_tModuleDesc, ref tPrjCopyToPrint.m_ParamFileName))
                        {
                            // Prints only if the container file could be read into the copy; the
                            // third argument is always true on this path.
                            m_tParamPrinter.printParameterList(m_tModuleDesc, tPrjCopyToPrint, true, m_iShowFirstRowParamID);
                        }
                        // cleanup
                        tPrjCopyToPrint = null;
                        // Returns at once so the normal print question is not asked after a
                        // safe-container print.
                        return;
                    }
                }

                bool bPrintBatchGen = false;
                // The second button (No) is the default, so pressing Enter prints without
                // generated values.
                tDialResult = MessageBox.Show(this, Properties.Strings.PrintAllParametersInclusiveGeneratedValues, Properties.Strings.PrintReport, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (tDialResult == DialogResult.Yes)
                {
                    bPrintBatchGen = true;
                }
                try
                {
                    m_tParamPrinter.printParameterList(m_tModuleDesc, m_tProject, bPrintBatchGen, m_iShowFirstRowParamID);
                }
                catch (Exception exc)
                {
                    logMessage(Utilities.eErrorType.Error, "Printing caused exception: " + exc.Message);
                }
            }
            else
            {
                MessageBox.Show(this, Properties.Strings.PleaseOpenOrCreateAProjectFirst, Properties.Strings.ParameterPrinting, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }



        /// <summary>
        /// Opens a modal search dialog for each child of tableLayoutPanelParameter whose runtime
        /// type is exactly TableLayoutPanel or ExTableLayoutPanel. If there are several matching
        /// children, the dialogs open one after another; if the panel has no children at all, a
        /// warning is shown.
        /// </summary>
        private void findMenuItem_Click(object sender, EventArgs e)
        {
            if (this.tableLayoutPanelParameter.Controls.Count > 0)
            {
                foreach (Control tControl in tableLayoutPanelParameter.Controls)
                {
                    // GetType() is compared exactly, so other subclasses of TableLayoutPanel are
                    // skipped.
                    if ((tControl.GetType() == typeof(System.Windows.Forms.TableLayoutPanel)) || (tControl.GetType() == typeof(SCTLParamView.ExTableLayoutPanel)))
                    {
                        SCTLParamView.FormFindParam tFindParam = new SCTLParamView.FormFindParam((System.Windows.Forms.TableLayoutPanel)tControl);
                        tFindParam.ShowDialog(this);
                    }
                }
            }
            else
            {
                MessageBox.Show(this, Properties.Strings.ParameterViewIsEmpty, Properties.Strings.ParameterSearch, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }



        /// <summary>
        /// Lets the user edit the project description in the new-project dialog with a different
        /// title. The change is applied through m_SctlDll, and on success the project info and a
        /// visible general-device view are refreshed.
        /// </summary>
        private void changeDescriptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Change the safety project description / Safety Project Beschreibung aendern

            SCTL.E_SCTL_RET tSCTL_ERR;

            // Requires a selected device, a selected module and a loaded module description;
            // m_tProject is then read directly and must not be null.
            if ((m_strSelectedDevice != "")
                && (m_strSelectedModule != "")
                && (m_tModuleDesc != null))
            {
                string strDescription = m_tProject.m_Description;
                FormNewProjectYA tProjDialog = new FormNewProjectYA(m_strSelectedDevice, m_tModuleDesc.ModulName, strDescription);
                tProjDialog.Text = Properties.Strings.RenameProject;
                DialogResult tDialResult = tProjDialog.ShowDialog();
                if (tDialResult == DialogResult.OK)
                {
                    strDescription = tProjDialog.m_strDescription;
                    // The description is stored through SCTL_ChangeProjectName; on failure nothing
                    // is logged and the UI is not refreshed.
                    tSCTL_ERR = m_SctlDll.SCTL_ChangeProjectName(m_tProject, strDescription);
                    if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                    {
                        logMessage(Utilities.eErrorType.Information, Properties.Strings.Description + ": " + strDescription);
                        // UI update / UI akualisieren
                        UpdateProjectInfo(GetProjectFileName());
                        // Only the custom view has the general-device dialog, and it is redrawn
                        // only while it is open and visible.
                        if (m_bParameterCustomView == true)
                        {
                            if(m_tGeneralDevParam != null)
                            {
                                if(!m_tGeneralDevParam.IsDisposed && m_tGeneralDevParam.Visible )
                                {
                                    m_tGeneralDevParam.GeneralDeviceParamShow();
                                }
                            }
                        }
                    }
                }
                tProjDialog.Dispose();
            }
        }



        /// <summary>
        /// Reuses the new-project dialog to enter a serial number of at most 15 characters, with
        /// the description label renamed to SerialNumber.
        /// </summary>
        private void setSerialNumberToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((m_strSelectedDevice != "")
                && (m_strSelectedModule != "")
                && (m_tModuleDesc != null))
            {
                string strSerialNo = m_tProject.m_SerialNumber;
                FormNewProjectYA tProjDialog = new FormNewProjectYA(m_strSelectedDevice, m_tModuleDesc.ModulName, strSerialNo);
                tProjDialog.Text = Properties.Strings.SetSerialNumber;
                // set max length
                tProjDialog.SetMaxLength(15);
                tProjDialog.SetDescriptionLabel(Properties.Strings.SerialNumber);
                DialogResult tDialResult = tProjDialog.ShowDialog();
                // The text is read even when the dialog is cancelled, but the test below applies
                // it only after OK with a non-empty value.
                strSerialNo = tProjDialog.m_strDescription;
                if ((tDialResult == DialogResult.OK) && (strSerialNo.Length > 0))
                {
                    SetSerialNumber(strSerialNo);
                }
                tProjDialog.Dispose();
            }
        }



        /// <summary>
        /// Writes the serial number through GeneralDeviceParam, then copies it into m_tProject and
        /// refreshes the views; if the write fails, the project keeps its old number.
        /// </summary>
        private void SetSerialNumber(string strSerialNo)
        {
            if (GeneralDeviceParam.SetSerialNumber(m_SctlDll, strSerialNo))
            {
                m_tProject.m_SerialNumber = strSerialNo;
                logMessage(Utilities.eErrorType.Information, Properties.Strings.SerialNumber + ": " + strSerialNo);
                // UI update / UI akualisieren
                UpdateProjectInfo(GetProjectFileName());
                if (m_bParameterCustomView == true)
                {
                    if (m_tGeneralDevParam != null)
                    {
                        if (!m_tGeneralDevParam.IsDisposed && m_tGeneralDevParam.Visible)
                        {
                            m_tGeneralDevParam.GeneralDeviceParamShow();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Shows a login dialog with the Windows user name, an expert password of 6 to 16
        /// characters and no dictionary, and returns true only when OK was pressed and the password
        /// was valid.
        /// </summary>
        private bool loginExpert()
        {
            bool bRet = false;
            FormLoginYA tLoginDlg = new FormLoginYA(m_SctlDll, Environment.UserName, m_strManufacturer, "Expert Password", 6, 16, false, 0, false);
            DialogResult tDialResult = tLoginDlg.ShowDialog();
            if (tDialResult == DialogResult.OK)
            {
                bRet = tLoginDlg.IsPasswordValid();
            }
            tLoginDlg.Dispose();
            return bRet;
        }
        


        /// <summary>
        /// Logs the user in as safety operator and sets access to match. m_strSafetyPassword and
        /// m_bSafetyQualifiedUser are reset before the dialog, so a cancel or a failed login leaves
        /// limited access. The same seven export, save and delete controls are then enabled or
        /// disabled together.
        /// </summary>
        private void loginSafety()
        {
            // generate user name
            string strUserName = m_strUserName;

            // With the password dictionary on, the user name field starts empty so the user has to
            // enter the name the dictionary password belongs to.
            if (m_bPwDictionary == true)
            {
                // empty username if pw dictionary feature is enabled
                // otherwise the overall functionality would be compromised
                strUserName = "";
            }

            // Login as safety operator
            FormLoginYA tLoginDlg = new FormLoginYA(m_SctlDll, strUserName, m_strManufacturer, "Safety Password", m_iPwDictMinLen, m_iPwDictMaxLen, (m_iPwDictNumber > 0), m_iPwDictMinNameLen, m_bPwDictionary);
            m_strSafetyPassword = "";
            m_bSafetyQualifiedUser = false;
            DialogResult tDialResult = tLoginDlg.ShowDialog();
            if (tDialResult == DialogResult.OK)
            {
                m_bSafetyQualifiedUser = tLoginDlg.IsPasswordValid();
                m_strUserName = tLoginDlg.GetUserName();
                // The user name is passed to m_SctlDll even when the password is invalid; the
                // password is passed only when it was accepted.
                if (m_SctlDll != null)
                {
                    m_SctlDll.SCTL_SetUserName(m_strUserName);
                    if (tLoginDlg.IsPasswordValid() == true)
                    {
                        m_strSafetyPassword = tLoginDlg.GetPassword();
                        m_SctlDll.SCTL_SetPassword(m_strSafetyPassword);
                    }
                }
            }
            tLoginDlg.Dispose();
            // The qualified flag is false after Cancel as well, so closing the dialog also
            // disables export, save and delete.
            if (m_bSafetyQualifiedUser == true)
            {
                // enable safecontainer export
                exportSafeContainerMenuItem.Enabled = true;
                removeSafeContainerFileMenuItem.Enabled = true;
                tsbDeviceExport.Enabled = true;
                // enable safecontainer save
                saveAsToolStripMenuItem.Enabled = true;
                saveToolStripMenuItem.Enabled = true;
                tsbSaveFile.Enabled = true;
                // enable project delete
                deleteProjectMenuItem.Enabled = true;

                logMessage(Utilities.eErrorType.Information, Properties.Strings.PasswordVerifiedFullAccess);
            }
            else
            {
                // disable safecontainer export
                exportSafeContainerMenuItem.Enabled = false;
                // disable safecontainer file remove
                removeSafeContainerFileMenuItem.Enabled = false;

                // disable safecontainer export
                tsbDeviceExport.Enabled = false;

                // disable safecontainer save
                saveAsToolStripMenuItem.Enabled = false;
                saveToolStripMenuItem.Enabled = false;
                tsbSaveFile.Enabled = false;

                // disable project delete
                deleteProjectMenuItem.Enabled = false;

                logMessage(Utilities.eErrorType.Warning, Properties.Strings.InvalidPasswordAccessLimited);
            }
        }



        /// <summary>
        /// Returns true when the tool is activated. It first checks the stored activation user and
        /// password in the registry under
        /// HKEY_CURRENT_USER\SOFTWARE\&lt;manufacturer&gt;\&lt;assembly name&gt;. If that fails, it
        /// shows an activation login and, on success, stores the user and the encoded password
        /// there. Any exception is logged and leads to false.
        /// </summary>
        private bool checkToolActivation()
        {
            // The user may only use the SCT (ELTAZA) tool when he is successfully activated with a HW 
            // specific login procedure. A password and user dictionary is used for user grant.
            bool bRet = false;
            // a flag is set in registry after successful activation
            string strRegActFlag = "Activation Password";

            try
            {
                // access to registry
                string strRegPath = @"HKEY_CURRENT_USER\SOFTWARE\";
                // The key path depends on m_strManufacturer and the executing assembly's name, so
                // each manufacturer and tool name has its own activation entry.
                strRegPath += m_strManufacturer;
                strRegPath += @"\";
                strRegPath += Assembly.GetExecutingAssembly().GetName().Name;
                // query registry values
                string strActUser = "";
                string strActPassword = "";
                try
                {
                    // Registry.GetValue returns null when the key does not exist; the null checks
                    // turn that into an empty string, and an empty password then skips straight to
                    // the dialog.
                    strActUser = (string)Microsoft.Win32.Registry.GetValue(strRegPath, "Activation User", strActUser);
                    if (strActUser == null) strActUser = "";
                    strActPassword = (string)Microsoft.Win32.Registry.GetValue(strRegPath, strRegActFlag, strActPassword);
                    if (strActPassword == null) strActPassword = "";
                }
                catch (Exception)
                {
                    // ignore exception as we have a fallback mechanism below
                }

                // validate user/password
                if ((m_SctlDll != null) &&
                    (strActPassword.Length > 0))
                {
                    // dictionary password generation
                    string strPassword = "";
                    // avoid clear text password in memory, use ASCII HEX encoding
                    SCTL.E_SCTL_RET tSCTL_ERR;
                    // The stored value is decoded by m_SctlDll and compared with the password
                    // generated from the stored user name and the dictionary length settings; only
                    // an exact match counts as activated.
                    strActPassword = m_SctlDll.SCTL_DecryptFromAsciiHex(strActPassword);
                    // The dictionary call is made through the iASM7SCTL interface, so m_SctlDll
                    // must implement it or the cast throws and the outer catch returns false.
                    tSCTL_ERR = ((SCTL.iASM7SCTL)m_SctlDll).SCTL_GetDictionaryPassword(strActUser, m_iPwDictMinLen, m_iPwDictMaxLen, (m_iPwDictNumber > 0), ref strPassword);
                    if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                    {
                        // compare password values
                        if (strActPassword == strPassword)
                        {
                            // log message
                            logMessage(Utilities.eErrorType.Information, @"Tool is activated for user " + strActUser);
                            bRet = true;
                        }
                    }
                }

                // The activation dialog is shown whenever the registry check did not succeed,
                // including when the stored password is wrong.
                if (bRet == false)
                {
                    // dialog to check login procedure
                    // supplier login is required
                    string strUserName = "";
                    // The dictionary is always on for activation and the registry value name is
                    // passed as the password caption.
                    FormLoginYA tLoginDlg = new FormLoginYA(m_SctlDll, strUserName, m_strManufacturer, strRegActFlag, m_iPwDictMinLen, m_iPwDictMaxLen, (m_iPwDictNumber > 0), m_iPwDictMinNameLen, true);
                    tLoginDlg.Text = "Tool Activation";
                    DialogResult tDialResult = tLoginDlg.ShowDialog();
                    if (tDialResult == DialogResult.OK)
                    {
                        if (tLoginDlg.IsPasswordValid() == true)
                        {
                            bRet = true;
                            logMessage(Utilities.eErrorType.Information, @"Tool successfully activated for user " + tLoginDlg.GetUserName());
                            // store user and password in registry
                            // avoid clear text password in memory, use ASCII HEX encoding
                            if (m_SctlDll != null)
                            {
                                // Registry.SetValue creates the key if it is missing; the password
                                // is written only in m_SctlDll's encoded form.
                                strActPassword = m_SctlDll.SCTL_EncryptToAsciiHex(tLoginDlg.GetPassword());
                                Microsoft.Win32.Registry.SetValue(strRegPath, "Activation User", tLoginDlg.GetUserName());
                                Microsoft.Win32.Registry.SetValue(strRegPath, strRegActFlag, strActPassword);
                            }
                        }
                    }
                    tLoginDlg.Dispose();
                }
            }
            catch (Exception exc)
            {
                // An exception from the registry, the library or the dialog ends up here, and the
                // method returns false.
                logMessage(Utilities.eErrorType.Error, @"Tool activation caused exception: " + exc.Message);
            }
            return bRet;
        }



        /// <summary>
        /// Runs the same safety login used elsewhere, so it can also remove access after a bad
        /// password.
        /// </summary>
        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loginSafety();
        }



        /// <summary>
        /// Colors the group control whose Name matches exactly and marks it in Tag: LightGreen
        /// gives "Committed" and Red gives "Error". Any other color leaves the Tag as it was, and
        /// only the first match is changed.
        /// </summary>
        private void SetParamGroupBackColor(string strGroupName, Color tNewColor)
        {
            foreach (Control ctrl in groupBoxParam.Controls)
            {
                if (ctrl.Name == strGroupName)
                {
                    ctrl.BackColor = tNewColor;
                    if (tNewColor == Color.LightGreen)
                    {
                        ctrl.Tag = "Committed";
                    }
                    else if (tNewColor == Color.Red)
                    {
                        ctrl.Tag = "Error";
                    }
                    break;
                }
            }
        }



        /// <summary>
        /// Resets the first control whose Name contains strGroupName to the group box's color and
        /// returns true. A substring match means "IO" also matches "IO_2". The Tag set by
        /// SetParamGroupBackColor is not cleared.
        /// </summary>
        public bool RestoreParamGroupBackColor(string strGroupName)
        {
            foreach (Control ctrl in groupBoxParam.Controls)
            {
                if (ctrl.Name.Contains(strGroupName))
                {
                    ctrl.BackColor = groupBoxParam.BackColor;
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Enables or disables every control whose Name contains the text, not just the first one.
        /// </summary>
        private void EnableParamGroupButton(string strGroupName, bool bState)
        {
            foreach (Control ctrl in groupBoxParam.Controls)
            {
                if (ctrl.Name.Contains(strGroupName))
                {
                    ctrl.Enabled = bState;
                }
            }
        }



        /// <summary>
        /// Unchecks each radio button in the panel and resets it to the panel's color.
        /// SetGroupButtonBackColor then sets the color again from the group's state, and the
        /// accept-all and lock controls are disabled because no group is selected.
        /// </summary>
        private void UncheckAllGroupButtons(Panel tPanel)
        {
            foreach (Control ctrl in tPanel.Controls)
            {
                if (ctrl.GetType() == typeof(RadioButton))
                {
                    ((RadioButton)ctrl).Checked = false;
                    ctrl.BackColor = tPanel.BackColor;
                    SetGroupButtonBackColor((RadioButton)ctrl);
                }
            }
            if (m_btnAcceptAll != null)
            {
                m_btnAcceptAll.Enabled = false;
            }
            if (m_cbGroupLocked != null)
            {
                m_cbGroupLocked.Enabled = false;
                m_cbGroupLocked.Checked = false;
            }
        }
        #endregion



        #region " Private methods "

        /// <summary>
        /// Sets the checked state and image of all descendant nodes by recursion: image 1 when
        /// checked, 0 when unchecked. When unchecking, it also clears the stored device or module
        /// selection if it points at one of these nodes.
        /// </summary>
        private void CheckAllChildNodes(TreeNode treeNode, bool bChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = bChecked;
                if (bChecked == true)
                {
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 1;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;

                    // UNSELECT device or module in internal variables
                    if (node.ToolTipText == Properties.Strings.Device)
                    {
                        // Node type is told by its ToolTipText. Unchecking the selected device
                        // clears the module as well, because the module belongs to that device.
                        if (node.Name == m_strSelectedDevice)
                        {
                            m_strSelectedDevice = "";
                            m_strSelectedModule = "";
                        }
                    }
                    else if (node.ToolTipText == Properties.Strings.Module)
                    {
                        if (node.Name == m_strSelectedModule)
                        {
                            m_strSelectedModule = "";
                        }
                    }
                }

                // Recursion goes one level per call, so the whole subtree is reached however deep
                // it is.
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, bChecked);
                }
            }
        }



        /// <summary>
        /// Opens the CMIF download dialog modally; any exception from building or showing it is
        /// logged, not thrown.
        /// </summary>
        private void tsbDownloadCMIF_Click(object sender, EventArgs e)
        {
            try
            {
                // argument: Initialisation file
                FormDownloadCMIF tCMIF_Dialog = new FormDownloadCMIF(m_strOutputPath, ref m_IniFile, ref m_SctlDll);
                // m_IniFile and m_SctlDll are passed by reference, so the dialog can replace these
                // fields.
                tCMIF_Dialog.Owner = this;
                tCMIF_Dialog.ShowDialog();
                tCMIF_Dialog.Dispose();
            }
            catch (Exception exc)
            {
                logMessage(Utilities.eErrorType.Error, "CMIF download dialog exception: " + exc.Message);
            }
        }



        /// <summary>
        /// Empties the parameter panel before a new view is built. For the table view this is left
        /// to m_SafeParamViewer. For the custom view the children are hidden and either disposed or
        /// just removed, and the panel's size, border and row and column styles are reset.
        /// </summary>
        private void CleanupParameterView(TableLayoutPanel tlpParent, bool bPrevCustomView, bool bDispose)
        {
            if (!bPrevCustomView)
            {
                m_SafeParamViewer.formatParameterView(tlpParent);
            }
            else
            {
                tlpParent.SuspendLayout();
                // Without bDispose, the children are removed from the panel by Controls.Clear but
                // not disposed, so they can be added again later.
                if (bDispose)
                {
                    foreach (Control ctrl in new System.Collections.ArrayList(tlpParent.Controls))   // a copy: Dispose removes the control from the panel
                    {
                        ctrl.Hide();
                        ctrl.Dispose();
                    }
                }
                else
                {
                    foreach (Control ctrl in tlpParent.Controls)
                    {
                        ctrl.Hide();
                    }
                }
                tlpParent.Controls.Clear();
                tlpParent.AutoSize = true;
                tlpParent.AutoScroll = false;
                tlpParent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                tlpParent.BorderStyle = BorderStyle.None;
                // Old row and column styles would otherwise stay in effect for the next layout put
                // into this panel.
                tlpParent.RowStyles.Clear();
                tlpParent.ColumnStyles.Clear();
                tlpParent.ResumeLayout();
            }
        }



        /// <summary>
        /// Validates through ValidateParameterValues; the result is reported only in the log.
        /// </summary>
        private void validateParameterMenuItem_Click(object sender, EventArgs e)
        {
            // Parameterwerte checken / Validate parameter values

            ValidateParameterValues();
        }



        /// <summary>
        /// Returns SCTL_OK only after the custom-dialog checks, the plausibility check and
        /// parameter-stream generation have all succeeded. Without a valid project it returns the
        /// preset error code and does nothing. The CRC result is logged from the first entry of
        /// m_CrcValues.
        /// </summary>
        private SCTL.E_SCTL_RET ValidateParameterValues()
        {
            SCTL.E_SCTL_RET tSCTL_ERR = (SCTL.E_SCTL_RET)unchecked((int)0xF0000009);
            if (IsProjectValid() == true)
            {
                tSCTL_ERR = SCTL.E_SCTL_RET.SCTL_OK;

                // Values from a safe-container import that have not been applied only trigger a
                // warning; validation still goes on.
                if (m_bSafeContainerImportActive == true)
                {
                    MessageBox.Show(this, Properties.Strings.WarnImportValuesNotApplied, Properties.Strings.Attention, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }

                // In the custom view, the dialog checks and unused-slot commits must pass before
                // the library check runs.
                if (m_bParameterCustomView == true)
                {
                    tSCTL_ERR = ValidateCustomDialogs();
                }
                if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                {
                    // disable form during plausibility check
                    this.Enabled = false;
                    // The form is disabled only for the library steps and enabled again on both
                    // the success and failure branches.
                    tSCTL_ERR = m_SctlDll.SCTL_DoPlausibilityCheck(m_tProject);
                    if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                    {
                        // set user, if valid already then setting is not necessary, if invalid it is necessary
                        m_SctlDll.SCTL_SetUserName(m_strUserName);
                        // The current user and safety password are passed to m_SctlDll again
                        // before the hidden values are committed and the stream is generated.
                        m_SctlDll.SCTL_SetPassword(m_strSafetyPassword);
                        // now all partially commited IO and hidden parameters can be committed
                        CommitHiddenParameterValues();
                        // generate CRC after plausibility check on project, hidden values need to be already commited
                        tSCTL_ERR = m_SctlDll.SCTL_GenerateParameterStream(m_tProject);
                        this.Enabled = true;
                        this.BringToFront();
                        this.Update();
                        // Only a successful stream generation marks the project as modified.
                        if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                        {
                            m_bParameterModified = true;
                        }
                    }
                    else
                    {
                        string strError = "";
                        m_SctlDll.SCTL_GetLastErrorMessage(ref strError);
                        logMessage(Utilities.eErrorType.Error, strError);
                        this.Enabled = true;
                        this.BringToFront();
                        this.Update();
                    }
                }

                if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                {
                    // Both CRC arrays must be non-empty before element 0 is read; the value is
                    // logged as eight hex digits, e.g. 0x1A2B3C4D as 1A2B3C4D.
                    if ((m_tProject.m_CrcValues.Length > 0) && (m_tProject.m_CrcValuesValid.Length > 0))
                    {
                        if (m_tProject.m_CrcValuesValid[0] == true)
                        {
                            logMessage(Utilities.eErrorType.Information, string.Format(Properties.Strings.CRCCalculationSuccessful, m_tProject.m_CrcValues[0].ToString("X8")));
                        }
                        else
                        {
                            logMessage(Utilities.eErrorType.Error, Properties.Strings.CRCValueIsNotValid);
                        }
                    }
                    else
                    {
                        logMessage(Utilities.eErrorType.Error, Properties.Strings.CRCCalculationInternalError);
                    }
                }
                else
                {
                    logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.ParameterPlausibilityCheckFailed, tSCTL_ERR));
                }
            }
            return tSCTL_ERR;
        }



        /// <summary>
        /// Validates the custom view. The general-device dialog runs its own plausibility check if
        /// it exists and is not disposed, then unused slots are committed, then every group
        /// button's color is set again from its current state.
        /// </summary>
        private SCTL.E_SCTL_RET ValidateCustomDialogs()
        {
            // With no general-device dialog, the check is skipped and validation goes on with
            // SCTL_OK.
            SCTL.E_SCTL_RET tSCTL_ERR = SCTL.E_SCTL_RET.SCTL_OK;

            // check if device parameter dialog is visible and valid
            if (m_tGeneralDevParam != null)
            {
                if (!m_tGeneralDevParam.IsDisposed)
                {
                    if (!m_tGeneralDevParam.DoPlausibilityCheck())
                    {
                        tSCTL_ERR = (SCTL.E_SCTL_RET)unchecked((int)0xF00000A2);
                    }
                }
            }
            // CommitUnusedSlots runs only if the device dialog passed, and the buttons are
            // recolored only if that commit also succeeded.
            if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
            {
                // commit "not used / unused" parameters, remove check mark
                tSCTL_ERR = CommitUnusedSlots();

                // recheck errors and warnings, get balloon tooltips
                if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
                {
                    foreach (System.Windows.Forms.Control ctrl in groupBoxParam.Controls)
                    {
                        if (ctrl.GetType() == typeof(System.Windows.Forms.RadioButton))
                        {
                            SetGroupButtonBackColor((System.Windows.Forms.RadioButton)ctrl);
                        }
                    }
                }
            }
            return tSCTL_ERR;
        }


        /// <summary>
		/// Commit the unused slots. Each slot must have all input values committed. The values are set to unused values, 
		/// This function is used to avoid plausibility errors at some other slots which may refer to these input values.
		/// </summary>
		/// <returns>Error code</returns>
		private SCTL.E_SCTL_RET CommitUnusedSlots()
        {
            // strUnusedSlots collects the slot numbers for the question to the user, and
            // tParamCmtList collects each [name, value] pair to commit with formula "auto".
            string strUnusedSlots = "";
            SCTL.E_SCTL_RET tSCTL_ERR = SCTL.E_SCTL_RET.SCTL_OK;
            List<string[]> tSafeTechParamList = null;
            List<string[]> tParamCmtList = new List<string[]>();

            // Go through all slot values
            for (int i = 1; i <= Parameters.sltPrmtr.Length; ++i)
            {
                // Slots are numbered from 1 to Parameters.sltPrmtr.Length; a null list means the
                // slot has no user inputs and is skipped.
                tSafeTechParamList = SlotTemplate.GetUserInputValues(m_tModuleDesc.ModulName, i);
                if (tSafeTechParamList != null)
                {
                    // A slot with no uncommitted inputs is fine as it is and needs no automatic
                    // commit.
                    int iParamCount = SCTLParamView.CConfirmParamList.CountUncommitted(m_tModuleDesc, m_tProject, tSafeTechParamList);
                    if (iParamCount != 0)
                    {
                        // An uncommitted slot with a selected safety function cannot be
                        // auto-filled; validation stops at the first such slot and the rest are
                        // not looked at.
                        int iSF_Select = SlotTemplate.GetSelectedSafetyFunction(i);
                        if (iSF_Select != 0)
                        {
                            string strMsgText = string.Format(Properties.ASM7Strings.SlotX0UsesUncommitedSFX0, i.ToString(), iSF_Select.ToString());
                            MessageBox.Show(this, strMsgText, Properties.Strings.CommitParameters, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                            tSCTL_ERR = (SCTL.E_SCTL_RET)unchecked((int)0xF000004E);
                            break;
                        }
                        else
                        {
                            // Builds a comma-separated list, e.g. slots 2 and 5 give "2, 5".
                            if (strUnusedSlots.Length > 0)
                            {
                                strUnusedSlots += string.Format(", {0}", i);
                            }
                            else
                            {
                                strUnusedSlots += string.Format("{0}", i);
                            }
                            // Go through all parameter values of one slot
                            foreach (string[] ltPrmCmt in tSafeTechParamList)
                            {
                                tParamCmtList.Add(ltPrmCmt);
                            }
                        }
                    }
                }
            }
            // Commits only if no slot with a safety function was found and at least one unused
            // slot collected values.
            if (tSCTL_ERR == SCTL.E_SCTL_RET.SCTL_OK)
            {
                if (tParamCmtList.Count > 0)
                {
                    string strMsgText = string.Format(Properties.Strings.CommitUnusedSlotsX0Question, strUnusedSlots);
                    DialogResult tDialogResult =
                        MessageBox.Show(this,
                                        strMsgText,
                                        Properties.Strings.UnusedSlots,
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button1);
                    // If the user declines, the list is cleared, so the loop below commits nothing
                    // and the error code set here is returned.
                    if (tDialogResult != DialogResult.Yes)
                    {
                        tParamCmtList.Clear();
                        tSCTL_ERR = (SCTL.E_SCTL_RET)unchecked((int)0xF000004E);
                    }

                    // show progress bar
                    SCTLParamView.SplashBusy tSplashBusy = new SCTLParamView.SplashBusy();
                    // The splash window and the disabled form stay up while the values are
                    // committed; finally closes the splash and enables the form again on every
                    // path.
                    tSplashBusy.Show();
                    tSplashBusy.SetInfoText(Properties.Strings.CommittingParameters);

                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        int i = 0;
                        int j = 0;
                        this.Enabled = false;

                        foreach (string[] ltPrmCmt in tParamCmtList)
                        {
                            ++j;
                            // Integer progress percentage: with 3 entries, 1000/3 is 333, so j =
                            // 1, 2, 3 gives 33, 66 and 99. It approaches but may not reach 100.
                            i = (1000 / tParamCmtList.Count) * j / 10;
                            tSplashBusy.SetProgress(i);
                            // Element 0 is the parameter name and element 1 its value, as in the
                            // commit call's argument order.
                            tSCTL_ERR = m_SctlDll.SCTL_CommitParamValue(m_tProject, ltPrmCmt[0], ltPrmCmt[1], "auto");
                            // The first failed commit stops the loop and its error code is
                            // returned; values already committed stay in the project.
                            if (tSCTL_ERR != SCTL.E_SCTL_RET.SCTL_OK)
                            {
                                strMsgText = string.Format(Properties.Strings.CommitFailedForParameter, ltPrmCmt[0], "?", ltPrmCmt[0]);
                                tSplashBusy.Close();
                                Cursor.Current = Cursors.Default;
                                MessageBox.Show(this, strMsgText, Properties.Strings.CommitParameters, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                                break;
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        // An exception replaces the result with the same error code used for an
                        // invalid project.
                        logMessage(Utilities.eErrorType.Error, string.Format(Properties.Strings.ExceptionCommitingParameterValuesX0, exc.Message));
                        tSCTL_ERR = (SCTL.E_SCTL_RET)unchecked((int)0xF0000009);
                    }
                    finally
                    {
                        tSplashBusy.Close();
                        Cursor.Current = Cursors.Default;
                        this.Enabled = true;
                        this.BringToFront();
                    }
                }
            }
            return tSCTL_ERR;
        }
        #endregion
    }
}
