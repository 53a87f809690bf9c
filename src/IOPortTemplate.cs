/*
 * User control that edits seven safe I/O ports, A to G, each with a function chosen in a combo box
 * and up to three numbers held in a port-by-column text box grid. The constructor fills each combo
 * box so that its selected index equals the stored configuration value. IOPortTemplateLoad copies
 * the port parameters into the controls, on load and again when the static reload flag is set.
 * CheckAndCommit validates the selections, the ranges and the A/B test-pulse dependency before it
 * writes back and reports port F's analog state.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELTAZA.Properties;

#endregion

namespace ELTAZA
{
    /// <summary>
    /// Safe I/O ports A…F and port G (SGD7S-OSB02A): configuration, filter time, discrepancy time and
    /// test-pulse length (channel tolerance for F). The configuration value is the index of the entry in the
    /// port's list (0 = none); the text "None" of a new project means "not selected yet".
    /// </summary>
    public partial class IOPortTemplate : UserControl
    {
        #region private and public variables
        /// <summary>
        /// All three constants are combo index 2, the third list entry, which the constructor fills
        /// as test-pulse input for A and B, digital output for C and D and analog input for F.
        /// </summary>
        private const int CFG_TESTPULSE = 2;    // A, B: digital input with test pulses from C, D
        private const int CFG_OUTPUT = 2;       // C, D: digital output (test pulse)
        private const int CFG_ANALOG = 2;       // F: analog input 0-10 V
        private static readonly string[] s_astrPort = { "A", "B", "C", "D", "E", "F", "G" };
        /// <summary>
        /// Unit text and upper bound per check column u: filter, discrepancy, test pulse, and 3 for
        /// port F's channel tolerance; CheckAndCommit uses 0 as the lower bound.
        /// </summary>
        private static readonly string[] s_astrUnit = { "ms", "ms", "µs", "0.1 V" };
        private static readonly int[] s_aiMax = { 100, 1000, 1000, 100 };
        private static bool s_bParameterValidated = false;
        /// <summary>
        /// Set by ReloadData; because it is static, the first instance that becomes visible reloads
        /// its controls and clears it for all.
        /// </summary>
        private static bool s_bReloadData = false;

        private GeneralDeviceParam m_tGenDevParam;
        private ComboBox[] m_acbConfig;
        private TextBox[,] m_atbTimes;
        #endregion

        public IOPortTemplate(GeneralDeviceParam tGenDevParam)
        {
            InitializeComponent();
            m_tGenDevParam = tGenDevParam;
            m_acbConfig = new[] { comboBoxPortA, comboBoxPortB, comboBoxPortC, comboBoxPortD, comboBoxPortE, comboBoxPortF, comboBoxPortG };
            // Rows follow the port order of m_acbConfig, and the columns are filter, discrepancy
            // and test pulse/tolerance. Null marks a missing box: E has no third column and G has
            // none. Every loop over the grid skips nulls.
            m_atbTimes = new TextBox[,] {
                { textBoxFilterA, textBoxDiscrepancyA, textBoxTestPulseA }, { textBoxFilterB, textBoxDiscrepancyB, textBoxTestPulseB },
                { textBoxFilterC, textBoxDiscrepancyC, textBoxTestPulseC }, { textBoxFilterD, textBoxDiscrepancyD, textBoxTestPulseD },
                { textBoxFilterE, textBoxDiscrepancyE, null }, { textBoxFilterF, textBoxDiscrepancyF, textBoxToleranceF },
                { null, null, null } };
            string[] astrTips = { ASM7Strings.EnterTheFilterTimeForSafePortX0InUnitsOfMs, ASM7Strings.EnterTheDiscrepancyTimeForSafePortX0InUnit,
                ASM7Strings.EnterTheTestPulseLengthForSafePortX0InUnit };
            // Ports A to F start with None at index 0 and digital input at index 1.
            for (int p = 0; p < 6; p++)
            {
                string strPort = s_astrPort[p];
                m_acbConfig[p].Items.AddRange(new object[] { ASM7Strings.None, string.Format(ASM7Strings.SafePortX0DigitalInput, strPort) });
                for (int k = 0; k < 3; k++)
                {
                    if (m_atbTimes[p, k] != null)
                        toolTipPorts.SetToolTip(m_atbTimes[p, k], string.Format(p == 5 && k == 2 ? ASM7Strings.EnterTheChannelToleranceForSafePortFInUnit : astrTips[k], strPort));
                }
            }
            // A and B get test-pulse input at index 2; C and D get digital output at 2 and EDM
            // output at 3.
            for (int p = 0; p < 2; p++)
            {
                m_acbConfig[p].Items.Add(string.Format(ASM7Strings.SafePortX0DigitalInputTestPulseX1, s_astrPort[p], s_astrPort[p + 2]));
                m_acbConfig[p + 2].Items.AddRange(new object[] { string.Format(ASM7Strings.SafePortX0DigitalOutput, s_astrPort[p + 2]),
                    string.Format(ASM7Strings.PortX0EDMOutput, s_astrPort[p + 2]) });
            }
            comboBoxPortF.Items.Add(ASM7Strings.SafePortFAnalogInput010V);
            // Port G has its own list, with None at index 0 and three measuring options at 1 to 3.
            comboBoxPortG.Items.AddRange(new object[] { ASM7Strings.None, ASM7Strings.PortG1420mA, ASM7Strings.PortG2PT1000, ASM7Strings.PortG1420mAPortG2PT1000 });
            m_tGenDevParam.setIOPortReference(this);
        }

        #region static members used across the form
        public static void setValidatedState(bool bState)
        {
            s_bParameterValidated = bState;
        }

        public static bool getValidatedState()
        {
            return s_bParameterValidated;
        }

        public static void ReloadData()
        {
            s_bReloadData = true;
        }

        /// <summary>Configuration and times of every port: [port][0] configuration, [1] filter, [2] discrepancy, [3] test pulse / tolerance.</summary>
        private static string[][][] GetPortParameters()
        {
            // Element 1 of each parameter array holds its value. Port E has no test-pulse
            // parameter, and port G has only its configuration.
            return new[] {
                new[] { Parameters.Pc00C0, Parameters.Pc00C1, Parameters.Pc00C2, Parameters.Pc00C3 },
                new[] { Parameters.Pc00C8, Parameters.Pc00C9, Parameters.Pc00CA, Parameters.Pc00CB },
                new[] { Parameters.Pc00D0, Parameters.Pc00D1, Parameters.Pc00D2, Parameters.Pc00D3 },
                new[] { Parameters.Pc00D8, Parameters.Pc00D9, Parameters.Pc00DA, Parameters.Pc00DB },
                new[] { Parameters.Pc00E0, Parameters.Pc00E1, Parameters.Pc00E2, null },
                new[] { Parameters.Pc00E8, Parameters.Pc00E9, Parameters.Pc00EA, Parameters.Pc00EC },
                new[] { Parameters.Pc00F0, null, null, null } };
        }

        /// <summary>
        /// Flattens every non-null parameter array in port order; the list stays empty while
        /// Parameters.sltPrmtr is null.
        /// </summary>
        public static List<string[]> GetUserInputValues()
        {
            List<string[]> lstValues = new List<string[]>();
            if (Parameters.sltPrmtr != null)
            {
                foreach (string[][] aPort in GetPortParameters())
                {
                    foreach (string[] astrParam in aPort)
                    {
                        if (astrParam != null)
                            lstValues.Add(astrParam);
                    }
                }
            }
            return lstValues;
        }
        #endregion

        #region port selections read by GeneralDeviceParam
        public int getComboBoxPortASelectedIndex() { return comboBoxPortA.SelectedIndex; }
        public int getComboBoxPortBSelectedIndex() { return comboBoxPortB.SelectedIndex; }
        /// <summary>
        /// C and D are read as item text, not index; Convert.ToString gives an empty string when
        /// nothing is selected.
        /// </summary>
        public string getComboBoxPortCSelectedItem() { return Convert.ToString(comboBoxPortC.SelectedItem); }
        public string getComboBoxPortDSelectedItem() { return Convert.ToString(comboBoxPortD.SelectedItem); }
        public int getComboBoxPortESelectedIndex() { return comboBoxPortE.SelectedIndex; }
        public int getComboBoxPortFSelectedIndex() { return comboBoxPortF.SelectedIndex; }
        public int getComboBoxPortGSelectedIndex() { return comboBoxPortG.SelectedIndex; }
        #endregion

        #region load, check and commit
        public void IOPortTemplateLoad()
        {
            string[][][] aPorts = GetPortParameters();
            for (int p = 0; p < aPorts.Length; p++)
            {
                uint uiConfig;
                // A stored value that is not an unsigned number, such as the text None, or that
                // lies past the list, such as 3 for port E with two entries, leaves the combo box
                // unselected, which CheckAndCommit later refuses.
                bool bKnown = uint.TryParse(aPorts[p][0][1], out uiConfig) && uiConfig < m_acbConfig[p].Items.Count;
                m_acbConfig[p].SelectedIndex = bKnown ? (int)uiConfig : -1;
                for (int k = 0; k < 3; k++)
                {
                    if (m_atbTimes[p, k] != null)
                        m_atbTimes[p, k].Text = aPorts[p][k + 1][1];
                }
                EnablePortTimes(p);
            }
            m_tGenDevParam.PortFAnalogStatus(comboBoxPortF.SelectedIndex == CFG_ANALOG);
        }

        /// <summary>Checks the inputs and takes them into Parameters; the confirm list of the group commits them into the project.</summary>
        public bool CheckAndCommit()
        {
            string[,] astrNames = {
                { ASM7Strings.PortAFilterTime, ASM7Strings.PortADiscrepancyTime, ASM7Strings.PortATestPulseLength },
                { ASM7Strings.PortBFilterTime, ASM7Strings.PortBDiscrepancyTime, ASM7Strings.PortBTestPulseLength },
                { ASM7Strings.PortCFilterTime, ASM7Strings.PortCDiscrepancyTime, ASM7Strings.PortCTestPulseLength },
                { ASM7Strings.PortDFilterTime, ASM7Strings.PortDDiscrepancyTime, ASM7Strings.PortDTestPulseLength },
                { ASM7Strings.PortEFilterTime, ASM7Strings.PortEDiscrepancyTime, null },
                { ASM7Strings.PortFFilterTime, ASM7Strings.PortFDiscrepancyTime, ASM7Strings.PortFChannelTolerance } };
            // Every port, G included, needs a selection; None at index 0 counts as one.
            for (int p = 0; p < m_acbConfig.Length; p++)
            {
                if (m_acbConfig[p].SelectedIndex < 0)
                {
                    MessageBox.Show(string.Format(ASM7Strings.PortX0FunctionNotSelectedNNNBNoneIsAlsoASe, s_astrPort[p]),
                        ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_acbConfig[p].Focus();
                    return false;
                }
                for (int k = 0; k < 3; k++)
                {
                    // u is column k for most boxes but 3 for port F's third box. Example: port C
                    // test pulse (p 2, k 2) is checked against 0 … 1000 µs, and port F tolerance
                    // against 0 … 100 in 0.1 V.
                    int u = p == 5 && k == 2 ? 3 : k;
                    // Boxes of a port set to None are not checked. The null test comes first, so
                    // astrNames, which has no row for G, is never indexed with p = 6.
                    if (m_atbTimes[p, k] != null && m_acbConfig[p].SelectedIndex > 0 &&
                        !GlobalMembers.checkEingabe(m_atbTimes[p, k], astrNames[p, k], s_astrUnit[u], 0, s_aiMax[u]))
                        return false;
                }
            }
            for (int p = 0; p < 2; p++)
            {
                // Test-pulse input on A or B requires digital output on C or D respectively; e.g.
                // A at index 2 with C at EDM output (3) is refused, and C gets the focus.
                if (m_acbConfig[p].SelectedIndex == CFG_TESTPULSE && m_acbConfig[p + 2].SelectedIndex != CFG_OUTPUT)
                {
                    MessageBox.Show(string.Format(ASM7Strings.PortX0FunctionMustBeSetToDigitalOutputTest, s_astrPort[p + 2]),
                        ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_acbConfig[p + 2].Focus();
                    return false;
                }
            }

            string[][][] aPorts = GetPortParameters();
            for (int p = 0; p < aPorts.Length; p++)
            {
                int iConfig = m_acbConfig[p].SelectedIndex;
                aPorts[p][0][1] = iConfig.ToString();
                for (int k = 0; k < 3; k++)
                {
                    if (m_atbTimes[p, k] != null)
                        aPorts[p][k + 1][1] = iConfig > 0 ? Convert.ToInt32(m_atbTimes[p, k].Text.Trim()).ToString() : "0";
                }
            }
            m_tGenDevParam.PortFAnalogStatus(comboBoxPortF.SelectedIndex == CFG_ANALOG);
            // the inputs that the slots offer follow the ports
            SlotTemplate.ReloadAllSlotData();
            return true;
        }

        /// <summary>
        /// A port's boxes are editable only while a function other than None is selected.
        /// </summary>
        private void EnablePortTimes(int iPort)
        {
            for (int k = 0; k < 3; k++)
            {
                if (m_atbTimes[iPort, k] != null)
                    m_atbTimes[iPort, k].Enabled = m_acbConfig[iPort].SelectedIndex > 0;
            }
        }
        #endregion

        #region user ctr events
        private void IOPortTemplate_Load(object sender, EventArgs e)
        {
            IOPortTemplateLoad();
        }

        private void IOPortTemplate_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && s_bReloadData)
            {
                IOPortTemplateLoad();
                s_bReloadData = false;
            }
        }

        private void comboBoxPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender's position in m_acbConfig is the port index, so one handler serves all
            // seven combo boxes.
            EnablePortTimes(Array.IndexOf(m_acbConfig, sender));
        }
        #endregion
    }
}
