/*
 * Moves a safety-module parameter container between disk and a connected device through the CMIF
 * library, and runs a few service operations on that device. A container file is loaded and
 * inspected through the SCTL library, can be given a new serial number and saved again, and is
 * written to the device once the device serial and any container password check out. The reverse
 * path reads the device's container into memory so it can be saved. m_bConnected gates every
 * device handler, while the CMIF instance and its server-started flag are static, so all instances
 * of the form share them. Initialize, alarm clear and confirmation each switch the device into an
 * authenticated access mode, run one request and then switch it back.
 */
using ASM7CMIF;
using SCTL;
using SCTLParamView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace ELTAZA
{
    /// <summary>
    /// Holds the container and connection state for one instance. Device access goes through the
    /// static m_CmifDll, so a second instance reuses the same CMIF object and skips a server
    /// startup that already succeeded.
    /// </summary>
    public class FormDownloadCMIF : Form
    {
        public const int CPC_USB_LOGIC_S = 10;

        /// <summary>
        /// Bare file name of the loaded container, without its folder, or empty when nothing is
        /// loaded. It is the name passed to the device write and the base of the suggested "_2"
        /// save name.
        /// </summary>
        private string m_strBinaryFileName = string.Empty;
        /// <summary>
        /// Serial number of the loaded container with its password part removed by
        /// UpdateSafeContainerInfo. The alarm-clear and confirmation handlers overwrite it with
        /// text typed in textBoxSerialNumber. btnSendBytestream requires it to equal the device's
        /// serial exactly.
        /// </summary>
        private string m_strSerialNumber = string.Empty;
        /// <summary>
        /// Folder where both file dialogs open. It is replaced by the folder of the last container
        /// loaded from elsewhere.
        /// </summary>
        public string m_strOutputPath;
        /// <summary>
        /// INI file handed in by the caller and passed on to the configuration dialog.
        /// </summary>
        public Utilities.IniFile m_IniFile = null;
        /// <summary>
        /// Static, so a successful server startup happens once per process. A failed startup leaves
        /// this false, and the next constructor tries again.
        /// </summary>
        private static bool m_bCmifServerStartup = false;
        /// <summary>
        /// Static CMIF instance created by the first constructor and reused by later instances and
        /// by the static GetErrorString.
        /// </summary>
        private static ASM7CMIF.iCMIF m_CmifDll = null;
        /// <summary>
        /// Container bytes read from disk by loadBinaryFileDialog_FileOk. It is null when no file
        /// is loaded or when the read failed or the password was refused.
        /// </summary>
        private byte[] m_bySafeContainer = null;
        /// <summary>
        /// Restarted by each device write or read so the log can report the transfer time.
        /// </summary>
        private Stopwatch m_tStopWatch = null;
        /// <summary>
        /// True only from a successful CMIF_PortOpen until the form closes. Every device handler
        /// checks it first.
        /// </summary>
        private bool m_bConnected = false;
        /// <summary>
        /// SCTL instance supplied by the caller. File loading and container inspection are skipped
        /// while it is null.
        /// </summary>
        private SCTL.iSCTL m_SctlDll = null;
        /// <summary>
        /// Container last read from the device. It is cleared before each read and after a refused
        /// password, and it is what the save dialog writes for "save received file".
        /// </summary>
        private byte[] m_abyReceivedFile = null;
        /// <summary>
        /// Byte count reported after a container write. It is reset to 0 at the start of each send.
        /// </summary>
        private int m_iBytesSendStream;
        /// <summary>
        /// Configuration dialog that supplies the adapter name, port number, timeouts, unit, servo,
        /// IP and slave/ext addresses for every CMIF call made here.
        /// </summary>
        private FormConfigureCMIF m_dlgConfigCMIF = null;
        private ToolTip toolTipCmif;
        private Button btnSendBytestream;
        private Button btnCmifConnect;
        private RichTextBox rtbIncoming;
        private ContextMenuStrip contextMenuStripFeedback;
        private ToolStripMenuItem toolStripCopyReceived;
        private ToolStripMenuItem toolStripClearReceived;
        private Button btnReadSystemInfo;
        private Button btnReadFile;
        private Button btnSaveReceivedFile;
        private SaveFileDialog saveBinaryFileDialog;
        private Button btnLoadSafeContainer;
        private OpenFileDialog loadBinaryFileDialog;
        private GroupBox groupBoxFile;
        private RichTextBox richTextBoxBinary;
        private GroupBox groupBoxConnect;
        private Label label9;
        private Button btnDone;
        private StatusStrip statusStripDownload;
        private ToolStripStatusLabel toolStripStatusLabelDownload;
        private Label label1;
        private TextBox textBoxSerialNumber;
        private Button btnUpdateSerialNo;
        private GroupBox groupBoxExchange;
        private Button btnWriteSafeContainer;
        private Button btnInitialize;
        private Button btnAlarmClear;
        private Button btnConfirmation;
        private Button btnConfigureCMIF;
        private TextBox textBoxInterface;
        private Label label7;
        private IContainer components = null;

        /// <summary>
        /// The ref parameters are stored as ordinary references. The constructor disables
        /// everything that needs a loaded file or an open port, and starts the CMIF server if no
        /// earlier instance managed to. It then asks the configuration dialog for ports to decide
        /// whether Connect can be enabled.
        /// </summary>
        public FormDownloadCMIF(string strOutputPath, ref IniFile tIniFile, ref SCTL.iSCTL tSctlDll)
        {
            // This must run first because every line below touches controls the designer creates.
            InitializeComponent();  
            m_strOutputPath = strOutputPath;
            m_IniFile = tIniFile;
            m_SctlDll = tSctlDll;
            //リッチテキストボックスのクリア
            richTextBoxBinary.Clear();

            //無効化
            btnCmifConnect.Enabled = false;
            // Serial editing stays off until btnLoadSafeContainer_Click has a loaded container to
            // work on.
            btnUpdateSerialNo.Enabled = false;
            textBoxSerialNumber.Enabled = false;
            // Saving a modified container is enabled only after btnUpdateSerialNo_Click applies a
            // serial.
            btnWriteSafeContainer.Enabled = false;
            // Sending is enabled only after btnCmifConnect_Click opens the port.
            btnSendBytestream.Enabled = false;

            //カスタムビューの場合は機能しないボタンを隠す
            if(FormMainDialogYA.IsCustomViewActive())
            {
                //なし
            }

            // The static instance is created once; later forms reuse it.
            if (m_CmifDll == null)
            {
                m_CmifDll = new ASM7CMIF.iCMIF();
            }

            //CMIF設定ダイアログの作成
            m_dlgConfigCMIF = new FormConfigureCMIF(m_strOutputPath, ref tIniFile, ref m_CmifDll);

            //CMIFサーバプラットフォーム操作、起動
            if(!m_bCmifServerStartup)
            {
                //cmifdll ok
                Cursor.Current = Cursors.WaitCursor;

                // A busy splash, parented to the main form, stays up while the blocking startup
                // call runs.
                SplashBusy dlgSplash = new SplashBusy();
                dlgSplash.Show(FormMainDialogYA.GetMainForm());
                dlgSplash.SetInfoText(Properties.ASM7Strings.StartingUpTheCmServer);

                // Startup receives 10000 as its argument. Any result other than CMIF_ERR_NONE is
                // logged, shown in red in the status bar, and leaves m_bCmifServerStartup false.
                ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_StartUp(10000);
                if (eCret != ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                {
                    string strErr = string.Format(Properties.ASM7Strings.CMIFStartupFailedWithErrorX0, eCret);
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strErr);
                    toolStripStatusLabelDownload.Text = strErr;
                    toolStripStatusLabelDownload.ForeColor = Color.Red;
                }
                else
                {
                    dlgSplash.SetProgress(100);
                    // Set only on success, so the port refresh below and every later instance
                    // depend on this first startup succeeding.
                    m_bCmifServerStartup = true;
                }
                // The splash is closed and the cursor restored on both the success and the failure
                // path.
                dlgSplash.Close();
                Cursor.Current = Cursors.Default;
            }

            // Ports are refreshed whenever the server is running, whether it started just now or
            // in an earlier instance.
            if (m_bCmifServerStartup)
            {
                // Filled by UpdateVirtualPortSettings when it reports an error.
                string strErrMessage = "";
                // ポート情報更新
                int iPortNum = m_dlgConfigCMIF.UpdateVirtualPortSettings(ref strErrMessage);
                // A count above 0 means ports exist. Exactly 0 means none are defined, which gives
                // a blue warning. A negative value is an error whose text came back in
                // strErrMessage, which is shown in red.
                if (iPortNum > 0)
                {
                    // 選択済みネットワークデバイス名をインスタンス内で保持
                    string strCurrentAdapterName = m_dlgConfigCMIF.GetCurrentAdapterName();
                    this.textBoxInterface.Text = strCurrentAdapterName;
                    // Connect becomes usable only when an adapter is selected. An empty name
                    // leaves it disabled until btnConfigureCMIF_Click picks one.
                    if (strCurrentAdapterName.Length > 0)
                    {
                        btnCmifConnect.Enabled = true;
                    }
                }
                else if (iPortNum == 0)
                {
                    //定義されていないので検索も不要
                    strErrMessage = Properties.ASM7Strings.CMIFNoPortsAvailable;
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_WARNING, strErrMessage);
                    toolStripStatusLabelDownload.Text = strErrMessage;
                    toolStripStatusLabelDownload.ForeColor = Color.Blue;
                }
                else
                {   // ERROR
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strErrMessage);
                    toolStripStatusLabelDownload.Text = strErrMessage;
                    toolStripStatusLabelDownload.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Writes the loaded container to the device only after four gates pass: an open port, a
        /// non-empty loaded container, a device serial equal to m_strSerialNumber, and the correct
        /// password if the container now on the device is protected. Each early return resets the
        /// cursor and re-enables the button itself, because returning from inside the try skips the
        /// common reset at the end.
        /// </summary>
        private void btnSendBytestream_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            // If the port is not open, only a blue status note is shown; no dialog appears.
            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;                
                // The button is disabled during the blocking calls so a second click cannot start
                // another send.
                btnSendBytestream.Enabled = false;

                try
                {
                    // The counter is reset so a failed send reports no bytes from an earlier one.
                    m_iBytesSendStream = 0;

                    if (m_bySafeContainer != null)
                    {
                        // An empty container falls through without any message or status change.
                        if (m_bySafeContainer.Length > 0)
                        {
                            string strRetSerialNumber = null;

                            //シリアルナンバーチェック(現在デバイスのシリアルナンバーとコンテナのシリアルナンバーを比較)
                            uint uiRet=m_CmifDll.CMIF_ReadSafetyModuleSerialNumber(ref strRetSerialNumber);
                            // A non-zero code or a null serial aborts the send, with the library's
                            // last error text appended as details. Otherwise the exact,
                            // case-sensitive comparison with m_strSerialNumber below must also
                            // pass. Example: device "ABC123" against file "abc123" is refused.
                            if (uiRet != 0 || strRetSerialNumber == null)
                            {
                                //alert
                                string strMessage = string.Format("CMIF ReadSafetyModuleSerialNumber failed with 0x{0:X8}", uiRet);
                                string strErrorMessage = null;
                                m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                                strMessage += Properties.ASM7Strings.NDetails;
                                strMessage += strErrorMessage;
                                Cursor.Current = Cursors.Default;
                                btnSendBytestream.Enabled = true;
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            else if (strRetSerialNumber != m_strSerialNumber)
                            {
                                //alert
                                string strMessage = "Serial numbers do not match.";
                                Cursor.Current = Cursors.Default;
                                btnSendBytestream.Enabled = true;
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFFileWriteError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }

                            // バイトストリームが渡された場合コンテナを読み込み、シリアルナンバーが一致することを確認するため、コンテナ読み込み処理を行う。
                            // ※現状読み込みは実施するがCRCチェック等は行っていない。動作に影響はない。           
                            byte[] containerReadIn = null;
                            // The device's current container is read back so that its password is
                            // checked, not the password of the file being sent, which was checked
                            // at load. The read uses the same name and slave/ext addresses as
                            // btnReadFile_Click.
                            ASM7CMIF.E_CMIF_RET containerReadRet = m_CmifDll.CMIF_ReadSafeContainer("RECEIVED.bin", m_dlgConfigCMIF.GetSlaveAddr(), m_dlgConfigCMIF.GetExtAddr(), ref containerReadIn);
                            // A failed read-back aborts the send, so nothing is written when the
                            // device's container cannot be read.
                            if (containerReadRet != E_CMIF_RET.CMIF_ERR_NONE)
                            {
                                string strErrorMessage = null;
                                m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                                // アラート
                                string strErrMessage = string.Format(Properties.ASM7Strings.CMIFReadFileFailedWithX0X1, containerReadRet, strErrorMessage);
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strErrMessage);
                                Cursor.Current = Cursors.Default;
                                btnSendBytestream.Enabled = true;
                                MessageBox.Show(this, strErrMessage, Properties.ASM7Strings.CMIFFileReadError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                return;
                            }
                            // Only a protected container prompts. Cancelling the dialog and
                            // entering a wrong password both abort the send with the same message.
                            if (ContainerPasswordUtil.IsNotEmptyAndIsProtected(containerReadIn))
                            {
                                FormEnterContainerPassword dlg = new FormEnterContainerPassword();
                                dlg.Text = "Enter ASM7 container password";
                                DialogResult dlgResult = dlg.ShowDialog();
                                if (dlgResult != System.Windows.Forms.DialogResult.OK || !ContainerPasswordUtil.CheckPasswordInContainer(containerReadIn, dlg.GetPassword()))
                                {
                                    // アラート
                                    string strErrMessage = "Invalid file password. Download canceled.";
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strErrMessage);
                                    Cursor.Current = Cursors.Default;
                                    btnSendBytestream.Enabled = true;
                                    MessageBox.Show(this, strErrMessage, Properties.ASM7Strings.CMIFFileWriteError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    return;
                                }
                            }

                            // The timing covers only the write call, not the serial check or the
                            // read-back.
                            m_tStopWatch = Stopwatch.StartNew();
                            // m_strBinaryFileName is the bare name from the load dialog, and the
                            // addresses come from the configuration dialog.
                            ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_WriteSafeContainer(
                                m_strBinaryFileName, m_dlgConfigCMIF.GetSlaveAddr(),
                                m_dlgConfigCMIF.GetExtAddr(), m_bySafeContainer);
                            if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                            {
                                // Example: a 4096-byte container leaves m_iBytesSendStream at
                                // 4096. That count feeds the completion text, the status bar and
                                // the log line that also gives the elapsed milliseconds.
                                m_iBytesSendStream += m_bySafeContainer.Length;
                                m_tStopWatch.Stop();
                                string strCmd = string.Format(Properties.ASM7Strings.DownloadSafeContainerComplete, m_iBytesSendStream);
                                // The feedback box tells the user to cycle control voltage after
                                // the write.
                                rtbIncoming.Text = strCmd + Environment.NewLine + Environment.NewLine + Properties.ASM7Strings.TurnOffAndOnControlVoltage;
                                string strInfo = string.Format(Properties.ASM7Strings.WriteSuccessX0BytesSentInX1Ms, m_iBytesSendStream, (int)(m_tStopWatch.Elapsed.TotalMilliseconds));
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, strInfo);
                                toolStripStatusLabelDownload.Text = strCmd;
                                toolStripStatusLabelDownload.ForeColor = Color.Black;
                            }
                            else
                            {
                                // On a failed write the button is not re-enabled here; the common
                                // reset after the catch does it.
                                m_tStopWatch.Stop();
                                string strErrorMessage = null;
                                m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                                string strMessage = string.Format(Properties.ASM7Strings.CMIFWriteFileFailedWithX0X1, eCret, strErrorMessage);
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                                Cursor.Current = Cursors.Default;
                                // The error dialog shows the CMIF result together with the
                                // library's last error message.
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFFileWriteError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                        }
                    }
                }
                catch (SystemException ex)
                {
                    // Exceptions derived from SystemException are logged, and control continues to
                    // the reset below.
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message));
                }


                Cursor.Current = Cursors.Default;
                btnSendBytestream.Enabled = true;
            }
            else
            {
                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.NotConnected;
                toolStripStatusLabelDownload.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Reads the device's container into m_abyReceivedFile, asks for its password if it is
        /// protected, and shows the checksum held in its last four bytes. The save button is
        /// enabled only when all of that succeeds. When the port is not open, the handler only
        /// clears the feedback box.
        /// </summary>
        private void btnReadFile_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The button is disabled for the duration of the read. The end of the handler, or
                // ClearReceivedFile on the password paths, turns it back on.
                btnReadFile.Enabled = false;
                
                try
                {
                    m_tStopWatch = Stopwatch.StartNew();
                    // Clearing first means a failed or empty read leaves nothing for
                    // btnSaveReceivedFile_Click to save.
                    m_abyReceivedFile = null;
                    btnSaveReceivedFile.Enabled = false;

                    ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_ReadSafeContainer("RECEIVED.bin", m_dlgConfigCMIF.GetSlaveAddr(), m_dlgConfigCMIF.GetExtAddr(), ref m_abyReceivedFile);
                    m_tStopWatch.Stop();
                    if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                    {
                        // A read that succeeds but returns null or no bytes only gets a blue
                        // warning, and Save stays disabled.
                        if (m_abyReceivedFile != null && m_abyReceivedFile.Length > 0)
                        {
                            // Cancelling and a wrong password are reported with different texts;
                            // both discard the received bytes through ClearReceivedFile.
                            if (ContainerPasswordUtil.IsNotEmptyAndIsProtected(m_abyReceivedFile))
                            {
                                FormEnterContainerPassword dlg = new FormEnterContainerPassword();
                                DialogResult dlgResult = dlg.ShowDialog();
                                if (dlgResult != System.Windows.Forms.DialogResult.OK)
                                {
                                    string strMessage = "No file password. Upload canceled.";
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                                    MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFFileReadError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    // ClearReceivedFile restores the cursor and the read button
                                    // because this return skips the reset at the end of the
                                    // handler.
                                    ClearReceivedFile();
                                    return;
                                }
                                string containerPassword = dlg.GetPassword();
                                if (!ContainerPasswordUtil.CheckPasswordInContainer(m_abyReceivedFile, containerPassword))
                                {
                                    string strMessage = "Invalid file password. Upload canceled.";
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                                    MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFFileReadError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                    ClearReceivedFile();
                                    return;
                                }
                            }

                            // Example: a container ending in bytes 78 56 34 12 is shown as
                            // "Checksum: 0x12345678".
                            uint ucCrcChkSum = ExtractCrc32(m_abyReceivedFile);

                            CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, string.Format(Properties.ASM7Strings.TotalX0BytesReveivedInX1Ms, m_abyReceivedFile.Length, m_tStopWatch.Elapsed.TotalMilliseconds));
                            // Success is reported both in the feedback box and in the status bar,
                            // and the checksum line replaces whatever the file panel showed
                            // before.
                            rtbIncoming.Text = Properties.ASM7Strings.ReceiveFileFinished;
                            richTextBoxBinary.Clear();
                            richTextBoxBinary.AppendText(Properties.Strings.Checksum);
                            richTextBoxBinary.AppendText(": ");
                            richTextBoxBinary.AppendText("0x" + ucCrcChkSum.ToString("X8"));
                            //SaveReceivedFileを押下できるようにする
                            btnSaveReceivedFile.Enabled = true;
                            toolStripStatusLabelDownload.Text = Properties.ASM7Strings.ReceiveFileFinished;
                            toolStripStatusLabelDownload.ForeColor = Color.Black;
                        }
                        else
                        {
                            m_tStopWatch.Stop();
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_WARNING, Properties.ASM7Strings.CMIFReadSuccessfulButNothingReceived);
                            toolStripStatusLabelDownload.Text = Properties.ASM7Strings.NothingReceived;
                            toolStripStatusLabelDownload.ForeColor = Color.Blue;
                        }
                    }
                    else
                    {
                        m_tStopWatch.Stop();
                        string strErrorMessage = null;
                        // The library's own error text is fetched right after the failure and
                        // placed in both the dialog and the log.
                        m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                        // アラート
                        string strMessage = string.Format(Properties.ASM7Strings.CMIFReadFileFailedWithX0X1, eCret, strErrorMessage);
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFFileReadError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        // The status bar also turns red, so the failure stays visible after the
                        // dialog closes.
                        toolStripStatusLabelDownload.Text = Properties.ASM7Strings.ReceiveFileFailed;
                        toolStripStatusLabelDownload.ForeColor = Color.Red;
                    }
                }
                catch (SystemException ex)
                {
                    // Exceptions are shown in red in the status bar as well as being logged.
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message));
                    toolStripStatusLabelDownload.Text = string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message);
                    toolStripStatusLabelDownload.ForeColor = Color.Red;
                }              

                Cursor.Current = Cursors.Default;
                // This re-enables Read on every path that does not return early.
                btnReadFile.Enabled = true;
            }
        }

        /// <summary>
        /// Undoes a cancelled upload by dropping the received buffer, keeping Save disabled and
        /// re-enabling Read. It stands in for the end-of-handler reset that the early return
        /// skipped.
        /// </summary>
        void ClearReceivedFile()
        {
            m_abyReceivedFile = null;
            Cursor.Current = Cursors.Default;
            btnReadFile.Enabled = true;
            btnSaveReceivedFile.Enabled = false;
        }

        /// <summary>
        /// Parses hex text into bytes by looking up each two-character pair in a table of "00" to
        /// "FF". Whitespace is removed first and pairs are upper-cased, so lower-case digits work.
        /// Pairs that are not hex are skipped without error, and an odd last character is dropped.
        /// Example: "0a 1F zz 3" becomes "0a1Fzz3", which gives the pairs "0a", "1F" and "zz" and
        /// the result {0x0A, 0x1F}.
        /// </summary>
        public static byte[] HexString2ByteArray(string strHex)
        {
            // 半角スペースと全角スペース，\r\n\tを削除
            var hex = new string((strHex.Where(c => char.IsWhiteSpace(c) == false)).ToArray());

            var map = new Dictionary<string, byte>();
            // The table holds all 256 two-digit upper-case keys and is rebuilt on every call.
            for (int i = 0; i <= 0xff; i++) map.Add(i.ToString("X2"), (byte)i);

            byte b;
            string sh;
            var list = new List<byte>();
            // The condition i + 1 < length stops before a lone trailing character.
            for (int i = 0; i + 1 < hex.Length; i += 2)
            {
                sh = hex.Substring(i, 2);
                // A pair missing from the table, such as "G1", adds nothing, so the output can be
                // shorter than half the input.
                if (map.TryGetValue(sh.ToUpper(), out b))
                {
                    list.Add(b);
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Formats each byte as two upper-case hex digits followed by a space. Example: {0x0A,
        /// 0xFF} gives "0A FF " with a trailing space, and an empty array gives "".
        /// </summary>
        public static string ByteArray2HexString(byte[] aucBuffer)
        {
            var map = new Dictionary<byte, string>();
            // The byte-to-text table is rebuilt on each call, with one entry for every byte value.
            for (int i = 0; i <= 0xff; i++) map.Add((byte)i, i.ToString("X2"));

            string strBuffer = "";
            for (int i = 0; i < aucBuffer.Length; i++)
            {
                strBuffer += map[aucBuffer[i]];
                strBuffer += " ";
            }
            return strBuffer;
        }

        /// <summary>
        /// On close, closes the CMIF port if this form opened it, logs the result and disposes the
        /// configuration dialog. The CMIF server and the static instance are left running, so a
        /// later form skips startup.
        /// </summary>
        private void FormDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The port is closed only if the server is running and this form connected.
                if (m_bCmifServerStartup)
                {
                    if (m_CmifDll != null)
                    {
                        if (m_bConnected)
                        {
                            uint ucCret = m_CmifDll.CMIF_PortClose();
                            // The flag is cleared before the result is checked, so even a failed
                            // close counts as disconnected.
                            m_bConnected = false;
                            if (ucCret == 0)
                            {
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, Properties.ASM7Strings.CMIFPortClosed);
                            }
                            else
                            {
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.CMIFPortCloseError0xX0X8, ucCret));
                            }
                        }
                    }
                }

                // The configuration dialog is created per instance and disposed here. The
                // IsDisposed test avoids disposing it twice.
                if (m_dlgConfigCMIF != null && !m_dlgConfigCMIF.IsDisposed)
                {
                    m_dlgConfigCMIF.Dispose();
                }
            }
            catch (SystemException ex)
            {
                // Exceptions from closing the port or disposing the dialog are logged and do not
                // stop the form from closing.
                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.DisconnectExceptionX0, ex.Message));
            }
        }

        /// <summary>
        /// Clears only the feedback box, not the file panel.
        /// </summary>
        private void toolStripClearReceived_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();
        }

        private void toolStripCopyReceived_Click(object sender, EventArgs e)
        {
            // Copies to the clipboard only when SelectedRtf is non-empty.
            if (rtbIncoming.SelectedRtf.Length > 0)
                rtbIncoming.Copy();
        }

        /// <summary>
        /// Shows the configuration dialog modally and passes it whether the server is running.
        /// Afterwards it mirrors the adapter name into textBoxInterface and enables Connect exactly
        /// when that name is non-empty.
        /// </summary>
        private void btnConfigureCMIF_Click(object sender, EventArgs e)
        {
            if (m_dlgConfigCMIF != null)
            {
                m_dlgConfigCMIF.ShowDialog(m_bCmifServerStartup);
                string strCurrentAdapterName = m_dlgConfigCMIF.GetCurrentAdapterName();
                this.textBoxInterface.Text = strCurrentAdapterName;
                if (strCurrentAdapterName.Length > 0)
                {
                    btnCmifConnect.Enabled = true;
                }
                else
                {
                    btnCmifConnect.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Opens the CMIF port with the configuration dialog's settings, after closing any port
        /// already open and ignoring the result and exceptions of that close. On success it sets
        /// m_bConnected, enables the device buttons and disables Connect, because an open port
        /// cannot be opened again. On failure it reverses those states and re-enables Connect. If
        /// the server never started, it only shows a message.
        /// </summary>
        private void btnCmifConnect_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bCmifServerStartup)
            {
                if (m_CmifDll != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // Connect is disabled during the call and re-enabled on an open failure or an
                    // exception. With an empty adapter name nothing is tried, and the button stays
                    // disabled until btnConfigureCMIF_Click finds a name.
                    btnCmifConnect.Enabled = false;

                    try
                    {
                        string strPortName = m_dlgConfigCMIF.GetCurrentAdapterName();
                        if (strPortName.Length > 0)
                        {
                            // ポートが開いているときは（昔ごみ処理用に開いた可能性もあるので）閉じる
                            try
                            {
                                // ポート数を設定値から変更した場合エラーは出力しない
                                uint ucCret = m_CmifDll.CMIF_PortClose();
                                // Only a successful close is logged. A failed close or an
                                // exception is ignored so the open below still runs.
                                if (ucCret == 0)
                                {
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, Properties.ASM7Strings.CMIFPortClosed);
                                }
                            }
                            catch (Exception)
                            {
                                // NOP
                            }

                            // The NIC type argument goes to CMIF_PortOpen as 0, together with the
                            // dialog's port settings.
                            byte iNicType = 0;

                            // ポートオープン
                            uint ucPortCret = m_CmifDll.CMIF_PortOpen(
                                m_dlgConfigCMIF.GetPortNo(),
                                m_dlgConfigCMIF.GetComTimeout(),
                                m_dlgConfigCMIF.GetLogonTimeout(),
                                m_dlgConfigCMIF.GetUnitNo(),
                                m_dlgConfigCMIF.GetServoNo(),
                                iNicType,
                                m_dlgConfigCMIF.GetIpAddr());
                            // OPEN OK ?
                            if (ucPortCret == 0)
                            {
                                //CMIF OK
                                m_bConnected = true;
                                // These six buttons are enabled together here and disabled
                                // together on failure, so all device handlers become reachable at
                                // the same moment.
                                btnSendBytestream.Enabled = true;
                                btnReadFile.Enabled = true;
                                btnReadSystemInfo.Enabled = true;
                                btnInitialize.Enabled = true;
                                btnAlarmClear.Enabled = true;
                                btnConfirmation.Enabled = true;
                                // 既にオープン済みのポートは再オープンできないため接続ボタンは無効化
                                btnCmifConnect.Enabled = false;
                                // The status shows the configured port number, taken again from
                                // the dialog.
                                toolStripStatusLabelDownload.Text = string.Format(Properties.ASM7Strings.ConnectedToPortX0, m_dlgConfigCMIF.GetPortNo());
                                toolStripStatusLabelDownload.ForeColor = Color.Black;
                            }
                            else
                            {
                                string strMessage = string.Format(Properties.ASM7Strings.CMIFPortOpenFailedWith0xX0X8, ucPortCret);
                                strMessage += Properties.ASM7Strings.NPleaseCheckIfTheDeviceIsAvailable;
                                Cursor.Current = Cursors.Default;
                                //Alert
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CmServerConnect, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                m_bConnected = false;
                                btnSendBytestream.Enabled = false;
                                btnReadFile.Enabled = false;
                                btnReadSystemInfo.Enabled = false;
                                btnInitialize.Enabled = false;
                                btnAlarmClear.Enabled = false;
                                btnConfirmation.Enabled = false;
                                // Connect is re-enabled only on failure, which allows a retry.
                                btnCmifConnect.Enabled = true;
                                strMessage = string.Format(Properties.ASM7Strings.ConnectToPortX0FailedWith0xX1X8, m_dlgConfigCMIF.GetPortNo(), ucPortCret);
                                toolStripStatusLabelDownload.Text = strMessage;
                                toolStripStatusLabelDownload.ForeColor = Color.Red;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception leaves m_bConnected as it was and only re-enables Connect.
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.ExceptionX0, ex.Message));
                        btnCmifConnect.Enabled = true;
                    }

                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                //Alert
                MessageBox.Show(this, Properties.ASM7Strings.TheCmServerPlatformIsNotRunning, Properties.ASM7Strings.CmServerConnect, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                // The status note is blue and a dialog is shown as well, unlike the plain
                // not-connected case in the other handlers.
                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.CmServerNotRunning;
                toolStripStatusLabelDownload.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Fetches the device's system information text and shows it in rtbIncoming. A non-zero
        /// code or a null text instead shows the code together with the library's last error
        /// message. When the port is not open, nothing happens beyond clearing the box.
        /// </summary>
        private void btnReadSystemInfo_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    string strRetSystemInfo = null;
                    uint uiRet = m_CmifDll.CMIF_ReadSystemInfo(ref strRetSystemInfo);
                    if (uiRet == 0 && strRetSystemInfo != null)
                    {
                        // Display system information.
                        rtbIncoming.Text = strRetSystemInfo;
                        // Scrolls the box to the caret position after the text is replaced.
                        rtbIncoming.ScrollToCaret();
                    }
                    else
                    {
                        string strMessage = string.Format(Properties.ASM7Strings.CMIFReadSystemInfoFailedWith0xX0X8, uiRet);
                        string strErrorMessage = null;
                        m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                        strMessage += Properties.ASM7Strings.NDetails;
                        strMessage += strErrorMessage;
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(this, strMessage, Properties.ASM7Strings.CmServerConnect1, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                }
                catch (SystemException ex)
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.ExceptionX0, ex.Message));
                    // Exceptions go to both the log and a red status message.
                    toolStripStatusLabelDownload.Text = string.Format(Properties.ASM7Strings.ExceptionX0, ex.Message);
                    toolStripStatusLabelDownload.ForeColor = Color.Red;
                }

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Only prepares and shows the save dialog. The write happens in
        /// saveBinaryFileDialog_FileOk, which recognises this case by the Title set here.
        /// </summary>
        private void btnSaveReceivedFile_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            // This is null after a failed, empty or password-refused read, so no dialog appears.
            if (m_abyReceivedFile != null)
            {
                saveBinaryFileDialog.InitialDirectory = m_strOutputPath;
                saveBinaryFileDialog.Title = Properties.ASM7Strings.SaveReceivedFile;
                // The suggested name matches the name under which the device read was requested.
                saveBinaryFileDialog.FileName = "RECEIVED.bin";
                saveBinaryFileDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Suggests the loaded file's name with "_2" before the extension, so "a.bin" becomes
        /// "a_2.bin". It then shows the save dialog titled WriteSafeContainerFile, which makes
        /// saveBinaryFileDialog_FileOk write m_bySafeContainer.
        /// </summary>
        private void btnWriteSafeContainer_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();
            if(m_bySafeContainer != null)
            {
               saveBinaryFileDialog.FileName = System.IO.Path.GetFileNameWithoutExtension(m_strBinaryFileName);
               saveBinaryFileDialog.FileName += "_2";
               saveBinaryFileDialog.FileName += System.IO.Path.GetExtension(m_strBinaryFileName);
                saveBinaryFileDialog.InitialDirectory = m_strOutputPath;
                saveBinaryFileDialog.Title = Properties.ASM7Strings.WriteSafeContainerFile;
                saveBinaryFileDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the buffer chosen by the dialog's Title: the received file for SaveReceivedFile,
        /// otherwise the loaded container. A FileName of four characters or fewer skips the write
        /// and lets the dialog close.
        /// </summary>
        private void saveBinaryFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (saveBinaryFileDialog.FileName.Length > 4)
            {
                try
                {
                    // The Title comparison is the only thing that tells the two callers apart, so
                    // both must keep setting distinct titles.
                    if (saveBinaryFileDialog.Title == Properties.ASM7Strings.SaveReceivedFile)
                    {
                        File.WriteAllBytes(saveBinaryFileDialog.FileName, m_abyReceivedFile);
                    }
                    else
                    {
                        File.WriteAllBytes(saveBinaryFileDialog.FileName, m_bySafeContainer);
                    }

                    // The same log line is used for both buffers, with the chosen path.
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, string.Format(Properties.ASM7Strings.ByteStreamWrittenToX0, saveBinaryFileDialog.FileName));
                }
                catch (Exception ex)
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.ExceptionX0, ex.Message));
                    e.Cancel = true;    // not written: the file dialog stays open
                }
            }
        }

        /// <summary>
        /// Shows the open dialog. The file is read in loadBinaryFileDialog_FileOk, which runs
        /// before ShowDialog returns, so m_bySafeContainer already reflects the load when dr is OK.
        /// </summary>
        private void btnLoadSafeContainer_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();
            // Single selection keeps SafeFileName and FileName referring to one file.
            loadBinaryFileDialog.Multiselect = false;
            loadBinaryFileDialog.InitialDirectory = m_strOutputPath;
            loadBinaryFileDialog.Title = Properties.ASM7Strings.LoadSafeContainerFile;
            loadBinaryFileDialog.FileName = "";
            DialogResult dr = loadBinaryFileDialog.ShowDialog();

            if (dr == DialogResult.OK)
            {
                // Null here means FileOk rejected the name, could not read the file, or the
                // password was refused, so the serial controls stay disabled.
                if (m_bySafeContainer != null)
                {
                    btnUpdateSerialNo.Enabled = true;
                    textBoxSerialNumber.Enabled = true;
                    // The panel is filled only after a successful load; a cancelled dialog leaves
                    // the old text.
                    UpdateSafeContainerInfo();
                }
            }
        }

        /// <summary>
        /// Rebuilds the file panel from m_bySafeContainer. The name is always shown, and the length
        /// whenever a container and an SCTL instance exist. Version, parameter count, user, serial,
        /// UUID and checksum are added only when SCTL_GetSafeContainerInfo succeeds. Because it
        /// also refreshes m_strSerialNumber from the container, it is called again after a serial
        /// update.
        /// </summary>
        void UpdateSafeContainerInfo()
        {
            richTextBoxBinary.Clear();
            richTextBoxBinary.AppendText(Properties.ASM7Strings.FileName);
            richTextBoxBinary.AppendText(this.m_strBinaryFileName);

            if (m_bySafeContainer != null)
            {
                if (m_SctlDll != null)
                {
                    uint uiContainerVersion=0;
                    uint uiParameterCnt=0;
                    string strContainerUser = null;
                    string strContainerInfo = null;
                    string strContainerUuid = null;
                    richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.NFileLengthX0Bytes, this.m_bySafeContainer.Length));
                    // The serial is written straight into m_strSerialNumber, and its password part
                    // is removed below before it is displayed or compared.
                    E_SCTL_RET eCret = m_SctlDll.SCTL_GetSafeContainerInfo(
                        m_bySafeContainer,
                        ref uiContainerVersion,
                        ref uiParameterCnt,
                        ref strContainerUser,
                        ref strContainerInfo,
                        ref m_strSerialNumber,
                        ref strContainerUuid);

                    if (eCret == E_SCTL_RET.SCTL_ERR_NONE)
                    {
                        // The checksum is taken from the container's last four bytes, in the same
                        // way as for a received file.
                        uint ucCrcChkSum = ExtractCrc32(m_bySafeContainer);
                        m_strSerialNumber = ContainerPasswordUtil.RemovePasswordFromSerialNumber((m_strSerialNumber));
                        richTextBoxBinary.AppendText("\n");
                        richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.VersionX0, uiContainerVersion));
                        richTextBoxBinary.AppendText("\n");
                        richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.NoParametersX0, uiParameterCnt));
                        richTextBoxBinary.AppendText("\n");
                        richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.UserX0, strContainerUser));
                        richTextBoxBinary.AppendText("\n");
                        //ここでシリアル取得してViewを更新
                        richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.SerialNoX0, m_strSerialNumber));
                        richTextBoxBinary.AppendText("\n");
                        richTextBoxBinary.AppendText(string.Format(Properties.ASM7Strings.UUIDX0, strContainerUuid));
                        richTextBoxBinary.AppendText("\n");
                        richTextBoxBinary.AppendText(Properties.Strings.Checksum);
                        richTextBoxBinary.AppendText(": ");
                        richTextBoxBinary.AppendText("0x" + ucCrcChkSum.ToString("X8"));
                        // An empty serial leaves whatever text the serial box already held.
                        if (m_strSerialNumber.Length > 0)
                        {
                            textBoxSerialNumber.Text = m_strSerialNumber;
                        }
                    }
                    else
                    {
                        // On failure only the name and length stay in the panel, and
                        // m_strSerialNumber holds whatever the failed call left in it.
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, Properties.ASM7Strings.ReadingSafeContainerInformationFailed);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the last four bytes as a little-endian 32-bit value, so the array needs at least
        /// four bytes. Example: a file ending in 0x78 0x56 0x34 0x12 gives 0x12345678. A top byte
        /// of 0xFF makes the int negative, and the cast back to uint restores 0xFF in the hex
        /// output.
        /// </summary>
        uint ExtractCrc32(byte[] fileContent)
        {
            int index = fileContent.Length - 4;
            int iCrcChkSum = fileContent[index] | fileContent[index + 1] << 8 | fileContent[index + 2] << 16 | fileContent[index + 3] << 24;
            return (uint)iCrcChkSum;
        }

        /// <summary>
        /// FileOk handler for the open dialog. It clears any previous container, reads the chosen
        /// file through SCTL, asks for the password if the file is protected and logs the size.
        /// Every failure leaves m_bySafeContainer null, which btnLoadSafeContainer_Click treats as
        /// nothing loaded. The dialog is never cancelled here, so it closes in every case.
        /// </summary>
        private void loadBinaryFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            m_bySafeContainer = null;
            btnUpdateSerialNo.Enabled = false;
            textBoxSerialNumber.Enabled = false;

            // A SafeFileName of four characters or fewer, or a missing SCTL instance, skips
            // loading altogether.
            if (loadBinaryFileDialog.SafeFileName.Length > 4 && m_SctlDll != null)
            {
                if (File.Exists(loadBinaryFileDialog.FileName))
                {
                    // Only the bare name is kept; the folder is handled through the output path
                    // below.
                    m_strBinaryFileName = loadBinaryFileDialog.SafeFileName;

                    E_SCTL_RET eCret;
                    // The folder comparison ignores case. When the folder differs, both the SCTL
                    // output path and m_strOutputPath move to it, and the read below is passed
                    // only the bare file name.
                    string strFileDir = Path.GetDirectoryName(loadBinaryFileDialog.FileName);
                    if (strFileDir.ToLower() != m_strOutputPath.ToLower())
                    {
                        m_SctlDll.SCTL_SetOutputPath(strFileDir);
                        m_strOutputPath = strFileDir;
                    }

                    eCret = m_SctlDll.SCTL_ReadSafeContainer(m_strBinaryFileName, ref m_bySafeContainer);
                    // An error code or a zero length counts as failure, and ClearBinaryInformation
                    // then also blanks the stored name.
                    if (eCret != E_SCTL_RET.SCTL_ERR_NONE || m_bySafeContainer.Length <= 0)
                    {
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.ReadingBinaryFileX0Failed, m_strBinaryFileName));
                        ClearBinaryInformation();
                        return;
                    }

                    // Cancelling and a wrong password both unload the file and show a dialog
                    // titled like the load dialog.
                    if (ContainerPasswordUtil.IsContainerProtectedByPassword(m_bySafeContainer))
                    {
                        FormEnterContainerPassword dlg = new FormEnterContainerPassword();
                        DialogResult dlgResult = dlg.ShowDialog();
                        if (dlgResult != System.Windows.Forms.DialogResult.OK)
                        {
                            string strMessage = "No file password. File not loaded.";
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                            MessageBox.Show(this, strMessage, Properties.ASM7Strings.LoadSafeContainerFile, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            ClearBinaryInformation();
                            return;
                        }
                        string containerPassword = dlg.GetPassword();
                        if (!ContainerPasswordUtil.CheckPasswordInContainer(m_bySafeContainer, containerPassword))
                        {
                            string strMessage = "Invalid file password. File not loaded.";
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                            MessageBox.Show(this, strMessage, Properties.ASM7Strings.LoadSafeContainerFile, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            ClearBinaryInformation();
                            return;
                        }
                    }

                    CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, string.Format(Properties.ASM7Strings.ReadingBinaryFileX0OfSizeX1ByteDone, m_strBinaryFileName, m_bySafeContainer.Length));
                }
                else
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.FileNotFoundX0, loadBinaryFileDialog.SafeFileName));
                    // A missing file only logs an error; the stored name from an earlier load
                    // stays as it was.
                    m_bySafeContainer = null;
                }
            }
        }

        /// <summary>
        /// Resets the loaded-file state so the send path and the serial controls see no container.
        /// </summary>
        void ClearBinaryInformation()
        {
            m_strBinaryFileName = "";
            m_bySafeContainer = null;
        }

        /// <summary>
        /// Applies the typed serial to the loaded container only when it is exactly 15 ASCII
        /// letters or digits, then refreshes the panel from the container and enables saving it.
        /// Any other length, shorter or longer, gets the too-short warning. The right length with
        /// other characters gets the invalid-serial warning.
        /// </summary>
        private void btnUpdateSerialNo_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();
            string aucSerialNumber = textBoxSerialNumber.Text;

            if (aucSerialNumber.Length == 15) {
                // The pattern accepts only A-Z, a-z and 0-9, so spaces or hyphens fail.
                if(System.Text.RegularExpressions.Regex.IsMatch(aucSerialNumber, @"^[a-zA-Z0-9]+$"))
                {
                    if (m_bySafeContainer != null)
                    {
                        if (m_SctlDll != null)
                        {
                            // The serial is handed to ContainerPasswordUtil together with the
                            // loaded container bytes.
                            ContainerPasswordUtil.UpdateSerialNumberInContainer(m_bySafeContainer, aucSerialNumber);
                            toolStripStatusLabelDownload.Text = string.Format(Properties.ASM7Strings.SerialNumberX0Applied, aucSerialNumber);
                            toolStripStatusLabelDownload.ForeColor = Color.Black;

                            // Re-reading the container refreshes m_strSerialNumber, the value
                            // btnSendBytestream later compares with the device.
                            UpdateSafeContainerInfo();
                            btnWriteSafeContainer.Enabled = true;

                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Properties.ASM7Strings.InvalidSerialNumberX0, aucSerialNumber), Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(string.Format(Properties.ASM7Strings.InvalidSerialNumberTooShortX0, aucSerialNumber), Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs parameter initialisation on the device, allowed only after the device serial is
        /// read and a password is checked against it. The sequence is an authenticated access mode
        /// using the device serial as ASCII bytes, the operation request, then a switch back to
        /// normal mode whatever the request returned.
        /// </summary>
        private void btnInitialize_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    // シリアル番号取得
                    string strRetSerialNumber = null;

                    //シリアルナンバーチェック(現在デバイスのシリアルナンバー)
                    uint uiRet = m_CmifDll.CMIF_ReadSafetyModuleSerialNumber(ref strRetSerialNumber);
                    // A failed serial read stops here, before the password dialog is shown.
                    if (uiRet != 0 || strRetSerialNumber == null)
                    {
                        // Alert
                        string strMessage = string.Format("CMIF ReadSafetyModuleSerialNumber failed with 0x{0:X8}", uiRet);
                        string strErrorMessage = null;
                        m_CmifDll.CMIF_GetLastErrorMessage(ref strErrorMessage);
                        strMessage += Properties.ASM7Strings.NDetails;
                        strMessage += strErrorMessage;
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }

                    // 工場入力用パスワード入力ダイアログ表示
                    FormEnterInitizalizePassword dlg = new FormEnterInitizalizePassword();
                    DialogResult dlgResult = dlg.ShowDialog();
                    // The password is checked against the serial read from the device, not against
                    // the loaded file or the text box.
                    if (dlgResult != System.Windows.Forms.DialogResult.OK || !InitializationPasswordUtil.IsCorrectPassword(dlg.GetPassword(), strRetSerialNumber))
                    {
                        string strMessage = "Invalid password. Init function not executed.";
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                        MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        Cursor.Current = Cursors.Default;
                        return;
                    }

                    // The configured communication timeout is narrowed to int for the CMIF calls.
                    int iTimeOut = (int)(m_dlgConfigCMIF.GetComTimeout());
                    byte[] aucSerialNumber = null;
                    // アクセスモード変更:PARAM_CHG_AUTH
                    aucSerialNumber = System.Text.Encoding.ASCII.GetBytes(strRetSerialNumber);

                    // Mode 0x0000 with the serial's ASCII bytes is the switch all three service
                    // handlers use. If it fails, nothing else runs, and GetErrorString reports it
                    // with operation code 4170.
                    ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_ChangeAccessMode(0x0000, aucSerialNumber, iTimeOut);
                    if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                    {
                        // パラメータ初期化
                        eCret = m_CmifDll.CMIF_ExecuteOperationRequest(4173, 0x2607, iTimeOut);
                        string strMessage;
                        string strInfo;
                        if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                        {
                            // アラート
                            strMessage = Properties.ASM7Strings.InfoParamInitSuccess;
                            strInfo = Properties.ASM7Strings.InfoPowerOffOn;
                            Cursor.Current = Cursors.Default;
                            // Success shows an information dialog telling the user to switch power
                            // off and on, and also logs and shows the message in the status bar.
                            MessageBox.Show(this, strInfo, strMessage, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, strMessage);
                            // ステータス表示
                            toolStripStatusLabelDownload.Text = strMessage;
                            toolStripStatusLabelDownload.ForeColor = Color.Black;
                        }
                        else
                        {
                            // Passing 4173, which is 0x104D, makes GetErrorString pick the
                            // initialisation texts for aborted or failed results.
                            strMessage = GetErrorString(eCret, 4173);
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                        // アクセスモード変更:NORMAL_OPE
                        ushort usAccessMode = 1;
                        // Mode 0x0001 is sent with the two bytes of the ushort 1 in machine byte
                        // order, {0x01, 0x00} on little-endian hardware. It runs after both
                        // outcomes of the request, and its result is not checked.
                        aucSerialNumber = System.BitConverter.GetBytes(usAccessMode);
                        m_CmifDll.CMIF_ChangeAccessMode(0x0001, aucSerialNumber, iTimeOut);
                        // アクセスモード変更エラーは無視する
                    }
                    else
                    {
                        // This branch is reached only when the first mode switch failed, so no
                        // switch back is attempted.
                        string strMessage = GetErrorString(eCret, 4170);
                        CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                        MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }

                }
                catch (SystemException ex)
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message));
                }                

                Cursor.Current = Cursors.Default;
            }
            else
            {
                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.NotConnected;
                toolStripStatusLabelDownload.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Clears alarms on the device. It takes the serial from the text box when that holds
        /// non-blank text and otherwise keeps m_strSerialNumber, and it needs at least 15
        /// characters because the serial serves as the access-mode password. The mode switch,
        /// request and switch back then follow the same pattern as btnInitialize_Click, without a
        /// password dialog.
        /// </summary>
        private void btnAlarmClear_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    if (textBoxSerialNumber.Text.Trim().Length > 0)
                    {
                        // The untrimmed text is stored, and it replaces the container's serial for
                        // later sends as well.
                        m_strSerialNumber = textBoxSerialNumber.Text;
                    }

                    // Example: a 14-character entry shows the SerialNumberAsPassword message and
                    // selects the box text for retyping.
                    if (m_strSerialNumber.Length >= 15)
                    {
                        int iTimeOut = (int)(m_dlgConfigCMIF.GetComTimeout());
                        byte[] aucSerialNumber = null;
                        // アクセスモード変更:PARAM_CHG_AUTH
                        aucSerialNumber = System.Text.Encoding.ASCII.GetBytes(m_strSerialNumber);

                        ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_ChangeAccessMode(0x0000, aucSerialNumber, iTimeOut);
                        if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                        {
                            // アラームクリア実施
                            eCret = m_CmifDll.CMIF_ExecuteOperationRequest(4174, 0x2608, iTimeOut);
                            string strMessage;
                            if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                            {
                                strMessage = Properties.ASM7Strings.AlarmClearSuccess;
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, strMessage);
                                // ステータス表示
                                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.AlarmClearSuccess;
                                toolStripStatusLabelDownload.ForeColor = Color.Black;
                            }
                            else
                            {
                                // Passing 4174, which is 0x104E, selects the alarm-clear texts in
                                // GetErrorString.
                                strMessage = GetErrorString(eCret, 4174);
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                                Cursor.Current = Cursors.Default;
                                // アラート
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            // アクセスモード変更:NORMAL_OPE
                            ushort usAccessMode = 1;
                            aucSerialNumber = System.BitConverter.GetBytes(usAccessMode);
                            // The switch back runs after both outcomes of the request, and its
                            // result is ignored.
                            m_CmifDll.CMIF_ChangeAccessMode(0x0001, aucSerialNumber, iTimeOut);
                            // アクセスモード変更エラーは無視する
                        }
                        else
                        {
                            string strMessage = GetErrorString(eCret, 4170);
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                            // アラート
                            MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        //Alert
                        MessageBox.Show(this, Properties.ASM7Strings.SerialNumberAsPassword, Properties.ASM7Strings.SerialNumber, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        textBoxSerialNumber.SelectAll();
                    }
                }
                catch (SystemException ex)
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message));
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.NotConnected;
                toolStripStatusLabelDownload.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Confirms the device's safety parameters, with the same serial handling and mode
        /// switching as btnAlarmClear_Click. The request returns how many safety parameters
        /// disagree, plus their indices and both sets of values.
        /// </summary>
        private void btnConfirmation_Click(object sender, EventArgs e)
        {
            rtbIncoming.Clear();

            if (m_bConnected)
            {
                Cursor.Current = Cursors.WaitCursor;

                try
                {
                    if (textBoxSerialNumber.Text.Trim().Length > 0)
                    {
                        m_strSerialNumber = textBoxSerialNumber.Text;
                    }

                    if (m_strSerialNumber.Length >= 15)
                    {
                        // アクセスモード変更:PARAM_CHG_AUTH
                        int iTimeOut = (int)(m_dlgConfigCMIF.GetComTimeout());
                        // The serial's ASCII bytes are the authentication data; a 15-character
                        // serial gives 15 bytes.
                        byte[] aucSerialNumber = System.Text.Encoding.ASCII.GetBytes(m_strSerialNumber);
                        ASM7CMIF.E_CMIF_RET eCret = m_CmifDll.CMIF_ChangeAccessMode(0x0000, aucSerialNumber, iTimeOut);
                        if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                        {
                            // パラメータ確認実施
                            ushort usUnmatchedSafetyPrmNum = 0;
                            ushort[] usUnmatchedIndices = null;
                            uint[] ucDrvPrmVal = null;
                            uint[] ucSafePrmVal = null;
                            eCret = m_CmifDll.CMIF_SafetyParameterConfirmation(
                                iTimeOut,
                                ref usUnmatchedSafetyPrmNum,
                                ref usUnmatchedIndices,
                                ref ucDrvPrmVal,
                                ref ucSafePrmVal
                                );
                            string strMessage;
                            if (eCret == ASM7CMIF.E_CMIF_RET.CMIF_ERR_NONE)
                            {
                                // Zero mismatches only logs success; this path shows no status-bar
                                // text or dialog.
                                if (usUnmatchedSafetyPrmNum == 0)
                                {
                                    // OK
                                    strMessage = Properties.ASM7Strings.ParamConfirmationSuccess;
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_INFO, strMessage);
                                }
                                else
                                {
                                    strMessage = string.Format(Properties.ASM7Strings.ParamConfirmationFailed, usUnmatchedSafetyPrmNum);
                                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);

                                    // The count, indices and both value arrays are passed
                                    // unchanged to FormParamUnmatch for display.
                                    FormParamUnmatch dlg = new FormParamUnmatch(usUnmatchedSafetyPrmNum, usUnmatchedIndices, ucDrvPrmVal, ucSafePrmVal);
                                    dlg.ShowDialog();
                                }
                            }
                            else
                            {
                                // 4172 is 0x104C, which neither operation-code branch in
                                // GetErrorString matches. Aborted or failed results here therefore
                                // fall back to UnknownErrorCode plus the library's text.
                                strMessage = GetErrorString(eCret, 4172);
                                CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                                Cursor.Current = Cursors.Default;
                                // アラート
                                MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            }
                            // アクセスモード変更:NORMAL_OPE
                            ushort usAccessMode = 1;
                            aucSerialNumber = System.BitConverter.GetBytes(usAccessMode);
                            // The switch back runs whatever the confirmation returned, and its
                            // result is ignored.
                            m_CmifDll.CMIF_ChangeAccessMode(0x0001, aucSerialNumber, iTimeOut);
                            // アクセスモード変更エラーは無視する
                        }
                        else
                        {
                            string strMessage = GetErrorString(eCret, 4170);
                            CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, strMessage);
                            // アラート
                            MessageBox.Show(this, strMessage, Properties.ASM7Strings.CMIFError, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        //Alert
                        MessageBox.Show(this, Properties.ASM7Strings.SerialNumberAsPassword, Properties.ASM7Strings.SerialNumber, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        textBoxSerialNumber.SelectAll();
                    }
                }
                catch (SystemException ex)
                {
                    CLogger.logMessageExt(Utilities.eErrorType.LOG_ERROR, string.Format(Properties.ASM7Strings.UnknownExceptionX0, ex.Message));
                }

                Cursor.Current = Cursors.Default;
            }
            else
            {
                toolStripStatusLabelDownload.Text = Properties.ASM7Strings.NotConnected;
                toolStripStatusLabelDownload.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Maps a CMIF result to a localized message and appends the library's last error text in
        /// parentheses when it differs from string.Empty. For OPE_ABORTED and OPE_FAILED the text
        /// depends on the operation code: 0x104A (4170) for the access-mode change, 0x104D (4173)
        /// for initialisation and 0x104E (4174) for alarm clear. Any other code keeps
        /// UnknownErrorCode. Example: OPE_FAILED with 4173 gives ParamInitFailed.
        /// </summary>
        private static string GetErrorString(ASM7CMIF.E_CMIF_RET eRet, ushort usOperationCode)
        {
            string strMessage = Properties.ASM7Strings.UnknownErrorCode;
            string strLastError = string.Empty;

            switch (eRet)
            {
                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_UNDEFINED:
                    strMessage = Properties.ASM7Strings.UndefinedError;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_FUNC_PARAM:
                    strMessage = Properties.ASM7Strings.CMIFErrorFuncParam;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_NOT_CONNECT:
                    strMessage = Properties.ASM7Strings.CMIFNotConnected;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_REG_READ:
                    strMessage = Properties.ASM7Strings.CMIFReadRegisterFailed;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_REG_WRITE:
                    strMessage = Properties.ASM7Strings.CMIFWriteRegisterFailed;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_OPE_MODE:
                    strMessage = Properties.ASM7Strings.OperationModerError;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_ACCESS_MODE:
                    strMessage = Properties.ASM7Strings.CMIFWrongAccessMode;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_ROK_UNKNOWN:
                    strMessage = Properties.ASM7Strings.UnknownExecutionResult;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_OPE_TIMEOUT:
                    strMessage = Properties.ASM7Strings.ProcessingTimeout;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_OPE_UNEXPECTED:
                    strMessage = Properties.ASM7Strings.UnexpectedProcessingStatus;
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_OPE_ABORTED:
                    // No else branch follows, so an unmatched code keeps the UnknownErrorCode text
                    // set at the top.
                    if (usOperationCode == 0x104A)
                    {
                        strMessage = Properties.ASM7Strings.ASM7ChangeAccessModeAbort;
                    }
                    else if (usOperationCode == 0x104D)
                    {
                        strMessage = Properties.ASM7Strings.ParamInitAbort;
                    }
                    else if (usOperationCode == 0x104E)
                    {
                        strMessage = Properties.ASM7Strings.ASM7AlarmClearAbort;
                    }
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_ERR_OPE_FAILED:
                    if (usOperationCode == 0x104A)
                    {
                        strMessage = Properties.ASM7Strings.ASM7ChangeAccessModeFailed;
                    }
                    else if (usOperationCode == 0x104D)
                    {
                        strMessage = Properties.ASM7Strings.ParamInitFailed;
                    }
                    else if (usOperationCode == 0x104E)
                    {
                        strMessage = Properties.ASM7Strings.ASM7AlarmClearFailed;
                    }
                    break;

                case ASM7CMIF.E_CMIF_RET.CMIF_EXCEPTION:
                    strMessage = Properties.ASM7Strings.UnknownException;
                    break;

                // Results not listed above, including CMIF_ERR_NONE, give UnknownErrorCode.
                default:
                    strMessage = Properties.ASM7Strings.UnknownErrorCode;
                    break;
            }

            // Because this method is static, it relies on a constructor having already set the
            // static m_CmifDll.
            m_CmifDll.CMIF_GetLastErrorMessage(ref strLastError);
            if (strLastError != string.Empty)
            {
                strMessage += " (";
                strMessage += strLastError;
                strMessage += ")";
            }

            return strMessage;
        }

        /// <summary>
        /// Disposes the designer components. The configuration dialog is disposed in the closing
        /// handler instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three group boxes, the status strip and the two file dialogs from resources,
        /// and wires every handler used above. This includes both dialogs' FileOk handlers and
        /// FormClosing, so a renamed handler must be renamed here too. btnDone carries
        /// DialogResult.OK and is the AcceptButton, so clicking it or pressing Enter ends a modal
        /// ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDownloadCMIF));
            this.toolTipCmif = new System.Windows.Forms.ToolTip(this.components);
            this.btnSendBytestream = new System.Windows.Forms.Button();
            this.btnCmifConnect = new System.Windows.Forms.Button();
            this.rtbIncoming = new System.Windows.Forms.RichTextBox();
            this.contextMenuStripFeedback = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripCopyReceived = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripClearReceived = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReadSystemInfo = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.btnSaveReceivedFile = new System.Windows.Forms.Button();
            this.btnLoadSafeContainer = new System.Windows.Forms.Button();
            this.richTextBoxBinary = new System.Windows.Forms.RichTextBox();
            this.btnDone = new System.Windows.Forms.Button();
            this.textBoxSerialNumber = new System.Windows.Forms.TextBox();
            this.btnUpdateSerialNo = new System.Windows.Forms.Button();
            this.btnWriteSafeContainer = new System.Windows.Forms.Button();
            this.btnInitialize = new System.Windows.Forms.Button();
            this.btnAlarmClear = new System.Windows.Forms.Button();
            this.btnConfirmation = new System.Windows.Forms.Button();
            this.textBoxInterface = new System.Windows.Forms.TextBox();
            this.btnConfigureCMIF = new System.Windows.Forms.Button();
            this.groupBoxFile = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.statusStripDownload = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelDownload = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBoxExchange = new System.Windows.Forms.GroupBox();
            this.saveBinaryFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.loadBinaryFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStripFeedback.SuspendLayout();
            this.groupBoxFile.SuspendLayout();
            this.groupBoxConnect.SuspendLayout();
            this.statusStripDownload.SuspendLayout();
            this.groupBoxExchange.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipCmif
            // 
            this.toolTipCmif.AutoPopDelay = 5000;
            this.toolTipCmif.InitialDelay = 50;
            this.toolTipCmif.ReshowDelay = 10;
            // 
            // btnSendBytestream
            // 
            resources.ApplyResources(this.btnSendBytestream, "btnSendBytestream");
            this.btnSendBytestream.Name = "btnSendBytestream";
            this.toolTipCmif.SetToolTip(this.btnSendBytestream, resources.GetString("btnSendBytestream.ToolTip"));
            this.btnSendBytestream.UseVisualStyleBackColor = true;
            this.btnSendBytestream.Click += new System.EventHandler(this.btnSendBytestream_Click);
            // 
            // btnCmifConnect
            // 
            resources.ApplyResources(this.btnCmifConnect, "btnCmifConnect");
            this.btnCmifConnect.Name = "btnCmifConnect";
            this.toolTipCmif.SetToolTip(this.btnCmifConnect, resources.GetString("btnCmifConnect.ToolTip"));
            this.btnCmifConnect.UseVisualStyleBackColor = true;
            this.btnCmifConnect.Click += new System.EventHandler(this.btnCmifConnect_Click);
            // 
            // rtbIncoming
            // 
            this.rtbIncoming.BackColor = System.Drawing.SystemColors.Info;
            this.rtbIncoming.ContextMenuStrip = this.contextMenuStripFeedback;
            resources.ApplyResources(this.rtbIncoming, "rtbIncoming");
            this.rtbIncoming.Name = "rtbIncoming";
            this.toolTipCmif.SetToolTip(this.rtbIncoming, resources.GetString("rtbIncoming.ToolTip"));
            // 
            // contextMenuStripFeedback
            // 
            this.contextMenuStripFeedback.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripCopyReceived,
            this.toolStripClearReceived});
            this.contextMenuStripFeedback.Name = "contextMenuStripMessages";
            resources.ApplyResources(this.contextMenuStripFeedback, "contextMenuStripFeedback");
            // 
            // toolStripCopyReceived
            // 
            this.toolStripCopyReceived.Image = global::ELTAZA.Properties.Resources.Copy;
            resources.ApplyResources(this.toolStripCopyReceived, "toolStripCopyReceived");
            this.toolStripCopyReceived.Name = "toolStripCopyReceived";
            this.toolStripCopyReceived.Click += new System.EventHandler(this.toolStripCopyReceived_Click);
            // 
            // toolStripClearReceived
            // 
            this.toolStripClearReceived.Image = global::ELTAZA.Properties.Resources.Rubber_icon;
            resources.ApplyResources(this.toolStripClearReceived, "toolStripClearReceived");
            this.toolStripClearReceived.Name = "toolStripClearReceived";
            this.toolStripClearReceived.Click += new System.EventHandler(this.toolStripClearReceived_Click);
            // 
            // btnReadSystemInfo
            // 
            resources.ApplyResources(this.btnReadSystemInfo, "btnReadSystemInfo");
            this.btnReadSystemInfo.Name = "btnReadSystemInfo";
            this.toolTipCmif.SetToolTip(this.btnReadSystemInfo, resources.GetString("btnReadSystemInfo.ToolTip"));
            this.btnReadSystemInfo.UseVisualStyleBackColor = true;
            this.btnReadSystemInfo.Click += new System.EventHandler(this.btnReadSystemInfo_Click);
            // 
            // btnReadFile
            // 
            resources.ApplyResources(this.btnReadFile, "btnReadFile");
            this.btnReadFile.Name = "btnReadFile";
            this.toolTipCmif.SetToolTip(this.btnReadFile, resources.GetString("btnReadFile.ToolTip"));
            this.btnReadFile.UseVisualStyleBackColor = true;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // btnSaveReceivedFile
            // 
            resources.ApplyResources(this.btnSaveReceivedFile, "btnSaveReceivedFile");
            this.btnSaveReceivedFile.Name = "btnSaveReceivedFile";
            this.toolTipCmif.SetToolTip(this.btnSaveReceivedFile, resources.GetString("btnSaveReceivedFile.ToolTip"));
            this.btnSaveReceivedFile.UseVisualStyleBackColor = true;
            this.btnSaveReceivedFile.Click += new System.EventHandler(this.btnSaveReceivedFile_Click);
            // 
            // btnLoadSafeContainer
            // 
            resources.ApplyResources(this.btnLoadSafeContainer, "btnLoadSafeContainer");
            this.btnLoadSafeContainer.Name = "btnLoadSafeContainer";
            this.toolTipCmif.SetToolTip(this.btnLoadSafeContainer, resources.GetString("btnLoadSafeContainer.ToolTip"));
            this.btnLoadSafeContainer.UseVisualStyleBackColor = true;
            this.btnLoadSafeContainer.Click += new System.EventHandler(this.btnLoadSafeContainer_Click);
            // 
            // richTextBoxBinary
            // 
            this.richTextBoxBinary.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.richTextBoxBinary, "richTextBoxBinary");
            this.richTextBoxBinary.Name = "richTextBoxBinary";
            this.richTextBoxBinary.ReadOnly = true;
            this.toolTipCmif.SetToolTip(this.richTextBoxBinary, resources.GetString("richTextBoxBinary.ToolTip"));
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.btnDone, "btnDone");
            this.btnDone.Name = "btnDone";
            this.toolTipCmif.SetToolTip(this.btnDone, resources.GetString("btnDone.ToolTip"));
            // 
            // textBoxSerialNumber
            // 
            resources.ApplyResources(this.textBoxSerialNumber, "textBoxSerialNumber");
            this.textBoxSerialNumber.Name = "textBoxSerialNumber";
            this.toolTipCmif.SetToolTip(this.textBoxSerialNumber, resources.GetString("textBoxSerialNumber.ToolTip"));
            // 
            // btnUpdateSerialNo
            // 
            resources.ApplyResources(this.btnUpdateSerialNo, "btnUpdateSerialNo");
            this.btnUpdateSerialNo.Name = "btnUpdateSerialNo";
            this.toolTipCmif.SetToolTip(this.btnUpdateSerialNo, resources.GetString("btnUpdateSerialNo.ToolTip"));
            this.btnUpdateSerialNo.UseVisualStyleBackColor = true;
            this.btnUpdateSerialNo.Click += new System.EventHandler(this.btnUpdateSerialNo_Click);
            // 
            // btnWriteSafeContainer
            // 
            resources.ApplyResources(this.btnWriteSafeContainer, "btnWriteSafeContainer");
            this.btnWriteSafeContainer.Name = "btnWriteSafeContainer";
            this.toolTipCmif.SetToolTip(this.btnWriteSafeContainer, resources.GetString("btnWriteSafeContainer.ToolTip"));
            this.btnWriteSafeContainer.UseVisualStyleBackColor = true;
            this.btnWriteSafeContainer.Click += new System.EventHandler(this.btnWriteSafeContainer_Click);
            // 
            // btnInitialize
            // 
            resources.ApplyResources(this.btnInitialize, "btnInitialize");
            this.btnInitialize.Name = "btnInitialize";
            this.toolTipCmif.SetToolTip(this.btnInitialize, resources.GetString("btnInitialize.ToolTip"));
            this.btnInitialize.UseVisualStyleBackColor = true;
            this.btnInitialize.Click += new System.EventHandler(this.btnInitialize_Click);
            // 
            // btnAlarmClear
            // 
            resources.ApplyResources(this.btnAlarmClear, "btnAlarmClear");
            this.btnAlarmClear.Name = "btnAlarmClear";
            this.toolTipCmif.SetToolTip(this.btnAlarmClear, resources.GetString("btnAlarmClear.ToolTip"));
            this.btnAlarmClear.Click += new System.EventHandler(this.btnAlarmClear_Click);
            // 
            // btnConfirmation
            // 
            resources.ApplyResources(this.btnConfirmation, "btnConfirmation");
            this.btnConfirmation.Name = "btnConfirmation";
            this.toolTipCmif.SetToolTip(this.btnConfirmation, resources.GetString("btnConfirmation.ToolTip"));
            this.btnConfirmation.UseVisualStyleBackColor = true;
            this.btnConfirmation.Click += new System.EventHandler(this.btnConfirmation_Click);
            // 
            // textBoxInterface
            // 
            this.textBoxInterface.BackColor = System.Drawing.SystemColors.Info;
            resources.ApplyResources(this.textBoxInterface, "textBoxInterface");
            this.textBoxInterface.Name = "textBoxInterface";
            this.toolTipCmif.SetToolTip(this.textBoxInterface, resources.GetString("textBoxInterface.ToolTip"));
            // 
            // btnConfigureCMIF
            // 
            resources.ApplyResources(this.btnConfigureCMIF, "btnConfigureCMIF");
            this.btnConfigureCMIF.Name = "btnConfigureCMIF";
            this.toolTipCmif.SetToolTip(this.btnConfigureCMIF, resources.GetString("btnConfigureCMIF.ToolTip"));
            this.btnConfigureCMIF.UseVisualStyleBackColor = true;
            this.btnConfigureCMIF.Click += new System.EventHandler(this.btnConfigureCMIF_Click);
            // 
            // groupBoxFile
            // 
            this.groupBoxFile.Controls.Add(this.btnWriteSafeContainer);
            this.groupBoxFile.Controls.Add(this.btnUpdateSerialNo);
            this.groupBoxFile.Controls.Add(this.label1);
            this.groupBoxFile.Controls.Add(this.textBoxSerialNumber);
            this.groupBoxFile.Controls.Add(this.richTextBoxBinary);
            this.groupBoxFile.Controls.Add(this.btnLoadSafeContainer);
            resources.ApplyResources(this.groupBoxFile, "groupBoxFile");
            this.groupBoxFile.Name = "groupBoxFile";
            this.groupBoxFile.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.Controls.Add(this.textBoxInterface);
            this.groupBoxConnect.Controls.Add(this.label7);
            this.groupBoxConnect.Controls.Add(this.btnConfigureCMIF);
            this.groupBoxConnect.Controls.Add(this.btnCmifConnect);
            resources.ApplyResources(this.groupBoxConnect, "groupBoxConnect");
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.TabStop = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // statusStripDownload
            // 
            this.statusStripDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelDownload});
            resources.ApplyResources(this.statusStripDownload, "statusStripDownload");
            this.statusStripDownload.Name = "statusStripDownload";
            this.statusStripDownload.SizingGrip = false;
            // 
            // toolStripStatusLabelDownload
            // 
            this.toolStripStatusLabelDownload.Name = "toolStripStatusLabelDownload";
            resources.ApplyResources(this.toolStripStatusLabelDownload, "toolStripStatusLabelDownload");
            // 
            // groupBoxExchange
            // 
            this.groupBoxExchange.Controls.Add(this.btnConfirmation);
            this.groupBoxExchange.Controls.Add(this.btnAlarmClear);
            this.groupBoxExchange.Controls.Add(this.btnInitialize);
            this.groupBoxExchange.Controls.Add(this.rtbIncoming);
            this.groupBoxExchange.Controls.Add(this.label9);
            this.groupBoxExchange.Controls.Add(this.btnDone);
            this.groupBoxExchange.Controls.Add(this.btnReadFile);
            this.groupBoxExchange.Controls.Add(this.btnSendBytestream);
            this.groupBoxExchange.Controls.Add(this.btnReadSystemInfo);
            this.groupBoxExchange.Controls.Add(this.btnSaveReceivedFile);
            resources.ApplyResources(this.groupBoxExchange, "groupBoxExchange");
            this.groupBoxExchange.Name = "groupBoxExchange";
            this.groupBoxExchange.TabStop = false;
            // 
            // saveBinaryFileDialog
            // 
            resources.ApplyResources(this.saveBinaryFileDialog, "saveBinaryFileDialog");
            this.saveBinaryFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveBinaryFileDialog_FileOk);
            // 
            // loadBinaryFileDialog
            // 
            resources.ApplyResources(this.loadBinaryFileDialog, "loadBinaryFileDialog");
            this.loadBinaryFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.loadBinaryFileDialog_FileOk);
            // 
            // FormDownloadCMIF
            // 
            this.AcceptButton = this.btnDone;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxExchange);
            this.Controls.Add(this.statusStripDownload);
            this.Controls.Add(this.groupBoxConnect);
            this.Controls.Add(this.groupBoxFile);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDownloadCMIF";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.toolTipCmif.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDownload_FormClosing);
            this.contextMenuStripFeedback.ResumeLayout(false);
            this.groupBoxFile.ResumeLayout(false);
            this.groupBoxFile.PerformLayout();
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            this.statusStripDownload.ResumeLayout(false);
            this.statusStripDownload.PerformLayout();
            this.groupBoxExchange.ResumeLayout(false);
            this.groupBoxExchange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
