/*
 * Loads, edits and stores the settings of a network port link: adapter name, IP address, port
 * number, four byte-sized addresses and two timeouts. UpdateVirtualPortSettings fills the fields,
 * taking each key first from a settings file in the output folder, then from the [CMIF] section of
 * the shared program ini file, then from a built-in default. ShowDialog copies the fields into the
 * controls, and btnOK_Click checks the edited values, writes them back into the fields and
 * rewrites the settings file. Callers read the current values through the getter methods, so
 * UpdateVirtualPortSettings should run before ShowDialog or any getter is used.
 */
#region Using

using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Utilities;

#endregion

namespace ELTAZA
{
    /// <summary>
    /// Settings of the CMIF link: adapter, IP address, port, unit / servo number, slave / extension address, timeouts.
    /// They come from the settings file in the output folder, else from the [CMIF] section of the program's ini file, else defaults.
    /// </summary>
    public partial class FormConfigureCMIF : Form
    {
        #region private variables

        private const string c_strSection = "CMIF";
        /// <summary>
        /// Full path of the settings file, built once in the constructor. It is both read and
        /// rewritten by this form.
        /// </summary>
        private readonly string m_strSettingsFile;
        /// <summary>
        /// Shared program ini file used as the second source for each key; when it is null, lookups
        /// go straight to the defaults.
        /// </summary>
        private readonly IniFile m_IniFile;
        private string m_strAdapterName = "";
        private string m_strIpAddr = "";
        private int m_iPortNo;
        private byte m_byUnitNo, m_byServoNo, m_bySlaveAddr, m_byExtAddr;
        private uint m_uiComTimeout, m_uiLogonTimeout;

        #endregion

        #region construction

        /// <summary>
        /// InitializeComponent must run first, because the adapter combo box filled below is
        /// created there. The adapter list holds the names of all network interfaces at
        /// construction time, but the user can still type any other name.
        /// </summary>
        public FormConfigureCMIF(string strOutputPath, ref IniFile tIniFile, ref ASM7CMIF.iCMIF tCmifDll)
        {
            InitializeComponent();
            m_strSettingsFile = strOutputPath + "\\CmifPortSettings.ini";
            m_IniFile = tIniFile;
            comboBoxAdapter.Items.AddRange(NetworkInterface.GetAllNetworkInterfaces().Select(n => (object)n.Name).ToArray());
        }

        #endregion

        #region public methods

        public string GetCurrentAdapterName() { return m_strAdapterName; }
        public string GetIpAddr() { return m_strIpAddr; }
        public int GetPortNo() { return m_iPortNo; }
        public byte GetUnitNo() { return m_byUnitNo; }
        public byte GetServoNo() { return m_byServoNo; }
        public byte GetSlaveAddr() { return m_bySlaveAddr; }
        public byte GetExtAddr() { return m_byExtAddr; }
        public uint GetComTimeout() { return m_uiComTimeout; }
        public uint GetLogonTimeout() { return m_uiLogonTimeout; }

        /// <summary>Reads the port settings; returns the number of ports (0 when no port number is set) or -1 on an error.</summary>
        public int UpdateVirtualPortSettings(ref string strErrMessage)
        {
            IniFile tOwn = new IniFile(m_strSettingsFile);
            // Each lookup nests three sources: own file, then program ini, then default. For
            // example, if PortNo is missing from both files, the default passed in is returned.
            Func<string, string, string> get = (k, d) => tOwn.GetString(c_strSection, k, m_IniFile == null ? d : m_IniFile.GetString(c_strSection, k, d));
            Func<string, int, int> getInt = (k, d) => tOwn.GetInt32(c_strSection, k, m_IniFile == null ? d : m_IniFile.GetInt32(c_strSection, k, d));
            string strLoopback = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback).Select(n => n.Name).FirstOrDefault();
            m_strAdapterName = get("Adapter", strLoopback ?? "");
            m_strIpAddr = get("IpAddress", IPAddress.Loopback.ToString());
            m_iPortNo = getInt("PortNo", FormDownloadCMIF.CPC_USB_LOGIC_S);
            // The int-to-byte casts keep only the low byte in an unchecked context, so UnitNo=300
            // in a file becomes 44.
            m_byUnitNo = (byte)getInt("UnitNo", 1);
            m_byServoNo = (byte)getInt("ServoNo", 1);
            m_bySlaveAddr = (byte)getInt("SlaveAddr", 1);
            m_byExtAddr = (byte)getInt("ExtAddr", 0);
            // A negative timeout in a file wraps to a very large uint in an unchecked context, for
            // example -1 becomes 4294967295.
            m_uiComTimeout = (uint)getInt("ComTimeout", 3000);
            m_uiLogonTimeout = (uint)getInt("LogonTimeout", 10000);
            IPAddress tAddr;
            // The fields above are already overwritten when this check fails, so the getters
            // return the read values even after -1 is returned.
            if (!IPAddress.TryParse(m_strIpAddr, out tAddr))
            {
                strErrMessage = Properties.ASM7Strings.CMIFCouldNotLoadVirtualPortList + " " + string.Format(Properties.ASM7Strings.TheX0InputIsNotValid, labelIpAddr.Text);
                return -1;
            }
            // At most one port is reported: 1 for a positive port number, otherwise 0.
            return m_iPortNo > 0 ? 1 : 0;
        }

        /// <summary>
        /// If the server is not running, the user gets a warning and Abort is returned without
        /// showing the form. NumericUpDown.Value throws when a value lies outside the control's
        /// Minimum..Maximum range, so the stored fields must fit the designer limits.
        /// </summary>
        public DialogResult ShowDialog(bool bServerRunning)
        {
            if (!bServerRunning)
            {
                MessageBox.Show(this, Properties.ASM7Strings.TheCmServerPlatformIsNotRunning1, Properties.ASM7Strings.CmServerProblem, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return DialogResult.Abort;
            }
            comboBoxAdapter.Text = m_strAdapterName;
            textBoxIpAddr.Text = m_strIpAddr;
            numPortNo.Value = m_iPortNo;
            numUnitNo.Value = m_byUnitNo;
            numServoNo.Value = m_byServoNo;
            numSlaveAddr.Value = m_bySlaveAddr;
            numExtAddr.Value = m_byExtAddr;
            numComTimeout.Value = m_uiComTimeout;
            numLogonTimeout.Value = m_uiLogonTimeout;
            return ShowDialog();
        }

        #endregion

        #region event handler

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal dValue;
            // Mono's NumericUpDown can leave a typed number unparsed when the focus moves by mouse
            foreach (NumericUpDown num in Controls.OfType<NumericUpDown>())
                if (decimal.TryParse(num.Text, out dValue)) num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, dValue));
            IPAddress tAddr;
            // When the address is invalid, the handler returns before touching the fields, and the
            // dialog stays open.
            if (!IPAddress.TryParse(textBoxIpAddr.Text.Trim(), out tAddr))
            {
                MessageBox.Show(this, string.Format(Properties.ASM7Strings.TheX0InputIsNotValid, labelIpAddr.Text), Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_strAdapterName = comboBoxAdapter.Text.Trim();
            m_strIpAddr = tAddr.ToString();
            m_iPortNo = (int)numPortNo.Value;
            // Decimal-to-byte casts throw OverflowException outside 0..255, so these controls'
            // limits must stay in that range.
            m_byUnitNo = (byte)numUnitNo.Value;
            m_byServoNo = (byte)numServoNo.Value;
            m_bySlaveAddr = (byte)numSlaveAddr.Value;
            m_byExtAddr = (byte)numExtAddr.Value;
            m_uiComTimeout = (uint)numComTimeout.Value;
            m_uiLogonTimeout = (uint)numLogonTimeout.Value;
            try
            {
                // The whole file is replaced and holds only this section and these nine keys.
                System.IO.File.WriteAllLines(m_strSettingsFile, new[] { "[" + c_strSection + "]",
                    "Adapter=" + m_strAdapterName, "IpAddress=" + m_strIpAddr, "PortNo=" + m_iPortNo,
                    "UnitNo=" + m_byUnitNo, "ServoNo=" + m_byServoNo, "SlaveAddr=" + m_bySlaveAddr, "ExtAddr=" + m_byExtAddr,
                    "ComTimeout=" + m_uiComTimeout, "LogonTimeout=" + m_uiLogonTimeout });
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                string strErr = string.Format(Properties.ASM7Strings.ErrorWritingPortSettingsFileX0, m_strSettingsFile) + " " + ex.Message;
                CLogger.logMessageExt(eErrorType.LOG_ERROR, strErr);
                MessageBox.Show(this, strErr, Properties.ASM7Strings.CmServerProblem, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // A failed write is only logged and shown to the user. The dialog still closes with
            // OK, and the new values stay in memory for the getters.
            DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
