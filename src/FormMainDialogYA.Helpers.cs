/*
 * Loads four lists of encoder entries from an XML file in the input folder, but only after the
 * file's stored hash, decrypted through m_SctlDll, matches a hash calculated over its encoder
 * sections. Static helpers hand those lists, the active language and per-control help to other
 * code through the shared s_mainDlg instance, and return null or defaults while it is unset. Help
 * is shown as a message box, an HTML page in a details dialog, or a picture box, chosen by the
 * help entry's type. A timer tick drains messages queued in CLogger into a text box, colored by
 * message type and filtered by m_nTraceLevel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Utilities;
using SCTLParamViewDll;
using SCTLParamView;
using SCTL;
using System.IO;
using System.Threading;

namespace ELTAZA
{
    public partial class FormMainDialogYA : Form
    {
        /// <summary>
        /// Returns true once the hash matches and all four groups have been walked; parse errors
        /// inside ReadASM7EncoderEntries are reported there and do not turn the result false.
        /// </summary>
        bool ReadASM7EncoderFile(string strFileName)
        {
            bool bOk = false;
            string strFileNamePath = GetInputPath() + "\\" + strFileName;

            try
            {
                // The four fields get new lists before anything is read, so after a failed load
                // they hold empty or partly filled lists, never the previous contents.
                m_lstRotaryMotorEncoder = new List<MotorEncEntry>();
                m_lstLinearMotorEncoder = new List<MotorEncEntry>();
                m_lstRotaryExternalEncoder = new List<MotorEncEntry>();
                m_lstLinearExternalEncoder = new List<MotorEncEntry>();
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, the load does not fetch external DTDs or entities named in the
                // file.
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(strFileNamePath);
                logMessage(eErrorType.INFO, Properties.ASM7Strings.CheckingEncoderFile + strFileNamePath);

                // Verify Signature
                XmlNode SigValue = xmlDoc.SelectSingleNode("/EncodersAndSerialConverterUnits/Hash");
                // A missing Hash element or value attribute throws a NullReferenceException, which
                // the catch below reports as a read failure.
                string encryptedHash = SigValue.Attributes.GetNamedItem("value").Value;
                string decryptedHash = m_SctlDll.SCTL_DecryptFromAsciiHex(encryptedHash);
                string calcHash = m_SctlDll.SCTL_CalculateXmlFileHash(strFileNamePath, "<RotaryMotorEncoders>", "</LinearExternalEncoders>");
                // The hashes are compared as exact strings, so any difference, even letter case,
                // counts as a modified file.
                if (calcHash != decryptedHash)
                {
                    string strMsg = string.Format(Properties.ASM7Strings.TheASM7EncoderFileX0WasModified, strFileNamePath);
                    MessageBox.Show(this, strMsg, Properties.ASM7Strings.ReadingEncoderFile, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    // Returns false with all four lists still empty.
                    return bOk;
                }

                // Rotary motors sit under Motor elements, linear motor units under SCU elements,
                // and both external groups under Encoder elements.
                ReadASM7EncoderEntries(xmlDoc, m_lstRotaryMotorEncoder, "/EncodersAndSerialConverterUnits/RotaryMotorEncoders/Motor");
                ReadASM7EncoderEntries(xmlDoc, m_lstLinearMotorEncoder, "/EncodersAndSerialConverterUnits/LinearMotorEncoderSCUs/SCU");
                ReadASM7EncoderEntries(xmlDoc, m_lstRotaryExternalEncoder, "/EncodersAndSerialConverterUnits/RotaryExternalEncoders/Encoder");
                ReadASM7EncoderEntries(xmlDoc, m_lstLinearExternalEncoder, "/EncodersAndSerialConverterUnits/LinearExternalEncoders/Encoder");
                bOk = true;
            }
            catch (Exception exc)
            {
                string msg = string.Format(Properties.ASM7Strings.ReadingASM7EncoderFileX0FailedWithErrorX1, strFileNamePath, exc.Message);
                MessageBox.Show(this, msg, Properties.ASM7Strings.ReadingEncoderFile, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }

            return bOk;
        }

        /// <summary>
        /// Appends one MotorEncEntry per node matched by strNodeName. A missing name attribute,
        /// Parameters element or parameter field throws, which stops the whole group. Entries added
        /// before the failure stay in the list, and a message box names the node path.
        /// </summary>
        void ReadASM7EncoderEntries(XmlDocument xmlDoc, List<MotorEncEntry> lstEntries, string strNodeName)
        {
            try
            {

                XmlNodeList xmlMotors = xmlDoc.SelectNodes(strNodeName);
                foreach (XmlNode node in xmlMotors)
                {
                    MotorEncEntry entry = new MotorEncEntry();
                    entry.Name = node.Attributes.GetNamedItem("name").Value;
                    try
                    {
                        entry.MultiTurn = node.Attributes.GetNamedItem("multiturn").Value;
                    }
                    catch (Exception)
                    {
                        // A missing multiturn attribute throws on .Value and falls back to "no".
                        entry.MultiTurn = "no";
                    }
                    try
                    {
                        entry.Resolution = Convert.ToInt32(node.Attributes.GetNamedItem("resolution").Value);
                    }
                    catch (Exception)
                    {
                        // A missing resolution attribute and text that is not a number both land
                        // here, so resolution="abc" gives 0 rather than aborting the entry.
                        entry.Resolution = 0;
                    }
                    // Each node needs a Parameters child, and each Parameter element inside it
                    // needs id and digits attributes and a Value child.
                    XmlNode xmlParameters = node.SelectSingleNode("Parameters");
                    XmlNodeList xmlParList = xmlParameters.SelectNodes("Parameter");
                    foreach (XmlNode nodePar in xmlParList)
                    {
                        Parameter par = new Parameter();
                        par.ParamId = nodePar.Attributes.GetNamedItem("id").Value;
                        par.Digits = nodePar.Attributes.GetNamedItem("digits").Value;
                        XmlNode xmlParValue = nodePar.SelectSingleNode("Value");
                        // The Value text is converted with FormMainDialog.HexDecValue2Uint, so
                        // both parsing rules and errors follow that method.
                        par.Value = FormMainDialog.HexDecValue2Uint(xmlParValue.InnerText);
                        entry.lstParameters.Add(par);
                    }
                    // An entry is added only after all of its parameters parsed, so the node that
                    // failed is never half added.
                    lstEntries.Add(entry);
                }
            }
            catch (Exception exc)
            {
                string msg = string.Format("Parsing encoder XML node {0} failed with {1}", strNodeName, exc.Message);
                MessageBox.Show(this, msg, "Parsing Encoder XML Node", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #region Helper Methods

        /// <summary>
        /// Returns the dialog's own list field, not a copy. A later ReadASM7EncoderFile replaces
        /// the fields, so a list fetched earlier keeps the old entries. Null comes back when
        /// s_mainDlg is unset or the group is not one of the four handled.
        /// </summary>
        public static List<MotorEncEntry> GetEncoderList(eEncoderGroup eEncGroup)
        {
            List<MotorEncEntry> lstEntry = null;
            if (s_mainDlg != null)
            {
                if (eEncGroup == eEncoderGroup.eRotaryMotor)
                {
                    lstEntry = s_mainDlg.m_lstRotaryMotorEncoder;
                }
                else if (eEncGroup == eEncoderGroup.eLinearMotor)
                {
                    lstEntry = s_mainDlg.m_lstLinearMotorEncoder;
                }
                else if (eEncGroup == eEncoderGroup.eRotaryExternal)
                {
                    lstEntry = s_mainDlg.m_lstRotaryExternalEncoder;
                }
                else if (eEncGroup == eEncoderGroup.eLinearExternal)
                {
                    lstEntry = s_mainDlg.m_lstLinearExternalEncoder;
                }
            }
            return lstEntry;
        }

        /// <summary>
        /// "en" is used only when there is no dialog; otherwise the stored field is returned even
        /// if it is null.
        /// </summary>
        public static string GetActiveLanguage()
        {
            string lang = "en";
            if (s_mainDlg != null)
            {
                lang = s_mainDlg.m_strActiveLanguage;
            }
            return lang;
        }

        #endregion


        //
        // Help Display
        public HelpOption GetControlHelpDisplay(string strCtrlName)
        {
            HelpOption hlpOpt = null;
            if (s_mainDlg != null)
            {
                if (s_mainDlg.m_dictHelpDisplay != null)
                {
                    try
                    {
                        // A missing control name or missing language entry throws inside the
                        // lookup. The exception is swallowed and leaves hlpOpt null.
                        hlpOpt = s_mainDlg.m_dictHelpDisplay[strCtrlName].dictLanguage[s_mainDlg.m_strActiveLanguage];
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }

            // Falls back to a text entry, so callers always get a non-null option with a known
            // type.
            if (hlpOpt == null)
            {
                hlpOpt = new HelpOption();
                hlpOpt.Display = "No help for control " + strCtrlName;
                hlpOpt.Type = "text";
            }

            return hlpOpt;
        }

        public static void ShowParameterHelp(string strCtrlName)
        {
            if (s_mainDlg != null)
            {
                HelpOption hlpOpt = s_mainDlg.GetControlHelpDisplay(strCtrlName);
                // Type names are compared case-sensitively, so "HTML" ends in the unsupported-type
                // message.
                if (hlpOpt.Type == "text")
                {
                    MessageBox.Show(s_mainDlg, hlpOpt.Display, Properties.ASM7Strings.Info, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else if (hlpOpt.Type == "html")
                {
                    try
                    {
                        // HTML help lives in an html folder under the input path, named by the
                        // Display value.
                        string fullHtmlFile = string.Format("{0}\\html\\{1}", s_mainDlg.GetInputPath(), hlpOpt.Display);
                        FormParamDetails formParam = new FormParamDetails(s_mainDlg);
                        if (File.Exists(fullHtmlFile))
                        {
                            // A relative input path is made absolute because the details form is
                            // given a URL. Every ".\" in the string is replaced, so with current
                            // directory C:\app, ".\data\html\a.htm" becomes
                            // "C:\app\data\html\a.htm".
                            if (fullHtmlFile[0] == '.')
                            {
                                string strPath = Directory.GetCurrentDirectory();
                                strPath += "\\";
                                fullHtmlFile = fullHtmlFile.Replace(".\\", strPath);
                            }
                            formParam.SetParamURL(fullHtmlFile);
                            formParam.UpdateDialog(Properties.Strings.Description);
                            formParam.StartPosition = FormStartPosition.CenterParent;
                            formParam.ShowHideState(false);
                            formParam.ShowDialog();
                        }
                        else
                        {
                            // A missing file is only logged; no dialog appears.
                            CLogger.logMessageExt(eErrorType.ERROR, string.Format(Properties.Strings.FileNotFound, fullHtmlFile));
                        }
                        // The form is built before the existence check, so it is disposed on both
                        // branches.
                        formParam.Dispose();
                        formParam = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(s_mainDlg, ex.Message, Properties.ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else if (hlpOpt.Type == "picture")
                {
                    try
                    {
                        // Pictures come from an Images folder under the input path. An exception
                        // while building or showing the box is reported in a message box.
                        string fullImagePath = s_mainDlg.GetInputPath() + "\\Images\\" + hlpOpt.Display;

                        PictureInfoBox dispPicure = new PictureInfoBox(fullImagePath);
                        dispPicure.ShowDialog();
                        dispPicure.Dispose();
                        dispPicure = null;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(s_mainDlg, ex.Message, Properties.ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    MessageBox.Show(s_mainDlg, string.Format(Properties.ASM7Strings.HelpTypeNotSupported, hlpOpt.Type), Properties.ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Layout of the parameter table is paused while the user drags the border and resumed at
        /// ResizeEnd, in custom view neither happens.
        /// </summary>
        private void FormMainDialog_ResizeBegin(object sender, EventArgs e)
        {
            if (!m_bParameterCustomView)
            {
                this.tableLayoutPanelParameter.SuspendLayout();
            }
        }

        private void FormMainDialog_ResizeEnd(object sender, EventArgs e)
        {
            if (!m_bParameterCustomView)
            {
                this.tableLayoutPanelParameter.ResumeLayout();
            }

        }

        /// <summary>
        /// Each tick empties the whole CLogger queue, not a single message, so a burst of log calls
        /// appears together on the next tick.
        /// </summary>
        private void timerMainDlg_Tick(object sender, EventArgs e)
        {
            // Thread Running
            this.m_ulTickCount++;

            // Update DIspaly with Messages
            LogMessage msg = null;
            do
            {
                msg = CLogger.dequeNextMessage();
                if (msg != null)
                {
                    printMessage(msg.m_type, msg.m_msg);
                }
            } while (msg != null);

        }

        #region "Messages IO"

        /// <summary>
        /// Does not touch the text box; on-screen output comes only from timerMainDlg_Tick reading
        /// messages back from CLogger.
        /// </summary>
        public void logMessage(eErrorType type, string msg)
        {
            CLogger.logMessageExt(type, msg);
        }

        private void printMessage(eErrorType type, string msg)
        {

            // Display Color and Ketword based on mesage type
            Color logClr = Color.Green;
            string strMsg = "";

            // FATAL, EXCEPTION and EXTERNAL are always shown, ERROR needs level 2, WARNING 3, INFO
            // 4 and TEST 5. At level 3, for example, WARN, ERR, FAT and EXP lines appear and INFO
            // and TEST are dropped. Any other type prints with no prefix in green.
            switch (type)
            {
                case eErrorType.TEST:
                    if (m_nTraceLevel < 5) return;       // skip if not enough level
                    strMsg = "TEST ";
                    logClr = Color.Black;
                    break;
                case eErrorType.INFO:
                    if (m_nTraceLevel < 4) return;       // skip if not enough level
                    strMsg = "INFO ";
                    logClr = Color.Green;
                    break;
                case eErrorType.WARNING:
                    if (m_nTraceLevel < 3) return;       // skip if not enough level
                    strMsg = "WARN ";
                    logClr = Color.Blue;
                    break;
                case eErrorType.ERROR:
                    if (m_nTraceLevel < 2) return;       // skip if not enough level
                    strMsg = "ERR ";
                    logClr = Color.Red;
                    break;
                case eErrorType.FATAL:
                    strMsg = "FAT ";
                    logClr = Color.DarkRed;
                    break;
                case eErrorType.EXCEPTION:
                case eErrorType.EXTERNAL:
                    strMsg = "EXP ";
                    logClr = Color.Purple;
                    break;
            }

            DateTime dtNow = DateTime.Now;
            // Month and day carry no leading zeros, and the clock runs in 24-hour time.
            strMsg += string.Format("{0:yyyy-M-d HH:mm:ss} ", dtNow);
            // Embedded newlines become spaces so each message occupies one line and one color run.
            strMsg += msg.Replace('\n', ' ');       // NO return characters
            strMsg += "\n";

            txtErrorMessages.SuspendLayout();
            // The start offset is taken before appending so the selection colors only the new
            // line.
            int startPos = txtErrorMessages.TextLength;
            txtErrorMessages.AppendText(strMsg);
            txtErrorMessages.Select(startPos, strMsg.Length);
            txtErrorMessages.SelectionColor = logClr;

            // Scrolling to the caret, which sits on the just-selected text, keeps the newest
            // message in view.
            txtErrorMessages.ScrollToCaret();
            txtErrorMessages.ResumeLayout();
        }

        public void setTraceLevel(int traceLevel)
        {
            // Applies to every message printed afterwards, including ones already waiting in the
            // CLogger queue.
            m_nTraceLevel = traceLevel;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the components container before the base form disposes its controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
