/*
 * Edits one configuration slot of a safety module. The constructor and SlotTemplateLoad decode the
 * slot's strings in Parameters.sltPrmtr into the combo boxes and limit text boxes, and
 * CheckAndCommit validates the form and encodes it back into the same strings. s_aiUsage is
 * indexed by the function code, which is also the safety-function combo index, and decides which
 * limits, stop reaction, encoder and data input are enabled, checked and stored. Input lists are
 * rebuilt from GeneralDeviceParam's port setup, the FSoE master and the other validated slots, and
 * a matching diagram is loaded from the Images folder. Static flags shared by all slot controls
 * track validation and pending reloads.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ELTAZA.Properties;

#endregion

// Encoding of a slot's 13 values (Parameters.sltPrmtr[slot - 1][SLTparameter], unsigned integers):
//   Configuration I   bits 0-7   safety function: 0 none, 1 STO, 2 SS1-r, 3 SS1-t, 4 SS2-r, 5 SS2-t, 6 SOS
//                                (1..6 = stop functions), 7 SLS, 8 SLA, 9 SSR, 10 SDI, 11 SLI, 12 SLP, 13 SLT,
//                                14 SMT, 15 SSM, 16 SCA, 17 mapping, 18 SHP (SLP and SCA need SHP in another slot)
//                     bits 8-11  stop reaction on a limit violation: code of a stop function (1..6), else 0
//                     bit 12     encoder: 0 encoder 1, 1 encoder 2
//   Configuration II  bits 0-7   activation input, bits 8-15 data input (SLI, SHP):
//                                0 none, 1..6 safe port A..F, 7 always active, 8 always inactive,
//                                16..23 virtual input 1..8 (FSoE), 48..57 limit violation of slot 1..10
//   t1, t2 [ms], s1, s2, a1, p1, p2, p3 [user units], tq1 [%], tp1, tp2 [°C]; 0 where the function has no use for it.
namespace ELTAZA
{
    public partial class SlotTemplate : UserControl
    {
        #region private and public variables
        /// <summary>
        /// Usage flags sit above bits 0-10, which hold one bit per limit in text-box order, so a
        /// single int in s_aiUsage can describe a whole function.
        /// </summary>
        private const int STOP = 1 << 11, ENC = 1 << 12, DATA = 1 << 13;
        /// <summary>
        /// Input codes as in Configuration II: 1..6 are ports A..F, virtual inputs start at 16 and
        /// limit violations at 48, so slot s gives code 48 + s - 1.
        /// </summary>
        private const uint IN_ALWAYS_ACTIVE = 7, IN_ALWAYS_INACTIVE = 8, IN_VIRTUAL = 16, IN_LV = 48;
        /// <summary>
        /// The index is the function code. "SS1-r" becomes the enum name SS1r once SelectedFunction
        /// strips the dash, so the names must stay in step with eSafetyFunction.
        /// </summary>
        private static readonly string[] s_astrFunction = { "", "STO", "SS1-r", "SS1-t", "SS2-r", "SS2-t", "SOS",
            "SLS", "SLA", "SSR", "SDI", "SLI", "SLP", "SLT", "SMT", "SSM", "SCA", "Mapping", "SHP" };
        // limits used (bits 0-10: t1 t2 s1 s2 a1 p1 p2 p3 tq1 tp1 tp2), stop reaction, encoder, data input
        private static readonly int[] s_aiUsage = { 0, 0, 0x0F | ENC, 0x01, 0x0F | ENC, 0x01, 0x21 | ENC,
            0x05 | STOP | ENC, 0x11 | STOP | ENC, 0x0D | STOP | ENC, 0x21 | STOP | ENC, 0x21 | STOP | ENC | DATA,
            0xE1 | STOP | ENC, 0x101 | STOP, 0x600, 0x04 | ENC, 0x60 | ENC, 0, 0x20 | ENC | DATA };
        /// <summary>
        /// Parameter-ID offset of each limit, in the same order as m_atbLimits. A gap of 2 to the
        /// next offset marks a 32-bit value in GetLimitRange.
        /// </summary>
        private static readonly ushort[] s_ausLimitOffset = { 0x10, 0x11, 0x12, 0x14, 0x16, 0x18, 0x1A, 0x1C, 0x1E, 0x1F, 0x20 };
        /// <summary>
        /// Shared by every slot control and indexed by slot number - 1, so at most 10 slots are
        /// covered. Only slots flagged here are offered as limit-violation inputs.
        /// </summary>
        private static bool[] s_abValidated = new bool[10];
        /// <summary>
        /// Set by ReloadSlotData or ReloadAllSlotData; the flagged control reloads from Parameters
        /// the next time it becomes visible.
        /// </summary>
        private static bool[] s_abReloadData = new bool[10];

        private GeneralDeviceParam m_tGenDevParam;
        private string m_strInputPath;
        private int m_iSlotNo;
        /// <summary>
        /// True while the code itself sets combo selections, so the change handlers skip their list
        /// rebuild and diagram reload.
        /// </summary>
        private bool m_bLoading;
        /// <summary>
        /// Parallel to m_alblLimits. Entry i pairs with bit i of the usage value and with
        /// Parameters entry i + 2, because entries 0 and 1 hold the two configuration words.
        /// </summary>
        private TextBox[] m_atbLimits;
        private Label[] m_alblLimits;
        #endregion

        public SlotTemplate(GeneralDeviceParam tGenDevParam, string strInputPath, int iSlotNo)
        {
            InitializeComponent();
            m_tGenDevParam = tGenDevParam;
            m_strInputPath = strInputPath;
            m_iSlotNo = iSlotNo;
            m_atbLimits = new[] { textBoxT1, textBoxT2, textBoxS1, textBoxS2, textBoxA1, textBoxP1, textBoxP2, textBoxP3, textBoxTq1, textBoxTp1, textBoxTp2 };
            m_alblLimits = new[] { labelT1, labelT2, labelS1, labelS2, labelA1, labelP1, labelP2, labelP3, labelTq1, labelTp1, labelTp2 };
            // The combo item index equals the function code, with item 0 showing the localized
            // "None" text.
            groupBoxSlot.Text = string.Format(ASM7Strings.SlotX0Parameters, iSlotNo);
            comboBoxSafetyFunction.Items.Add(ASM7Strings.None);
            for (int i = 1; i < s_astrFunction.Length; i++)
                comboBoxSafetyFunction.Items.Add(s_astrFunction[i]);
            // Only the stop functions 1..6 are offered, so the stop-reaction index is the code
            // minus 1.
            for (int i = 1; i <= 6; i++)
                comboBoxStopReaction.Items.Add(s_astrFunction[i]);
            SlotTemplateLoad();
            // The constructor has just loaded fresh data, so a pending reload for this slot is
            // dropped.
            s_abReloadData[iSlotNo - 1] = false;
        }

        #region static members used across the form
        public static void setValidatedState(int iSlotNo, bool bState)
        {
            s_abValidated[iSlotNo - 1] = bState;
        }

        public static void ReloadSlotData(int iSlotNo)
        {
            s_abReloadData[iSlotNo - 1] = true;
        }

        public static void ReloadAllSlotData()
        {
            for (int i = 0; i < s_abReloadData.Length; i++)
                s_abReloadData[i] = true;
        }

        /// <summary>Code of the safety function of the slot (0 = none), see the encoding above.</summary>
        public static int GetSelectedSafetyFunction(int iSlotNo)
        {
            if (Parameters.sltPrmtr == null || iSlotNo < 1 || iSlotNo > Parameters.sltPrmtr.Length)
                return 0;
            // The value lives at index 1 of the entry, next to the name. A value that is missing
            // or can't be parsed reads as 0, which means no function.
            return (int)(ParseValue(Parameters.sltPrmtr[iSlotNo - 1][(int)SLTparameter.PORTA][1]) & 0xFF);
        }

        /// <summary>The 13 values of the slot (name, value); every module has the same slot layout.</summary>
        public static List<string[]> GetUserInputValues(string strModuleName, int iSlotNo)
        {
            if (Parameters.sltPrmtr == null || iSlotNo < 1 || iSlotNo > Parameters.sltPrmtr.Length)
                return null;
            // The list gets its own copy of the array, but the inner string[] entries are shared,
            // so editing them changes Parameters.
            return new List<string[]>(Parameters.sltPrmtr[iSlotNo - 1]);
        }

        private static uint ParseValue(string strValue)
        {
            uint uiValue;
            // Empty, negative or non-numeric text yields 0.
            return uint.TryParse(strValue, out uiValue) ? uiValue : 0;
        }
        #endregion

        #region lists and view
        private string[] LimitUnits()
        {
            string[] astrUser = m_tGenDevParam.getUserUnits();
            // User units are indexed 0 for position (p1-p3), 1 for speed (s1, s2) and 2 for
            // acceleration (a1). Times, torque and temperature have fixed units.
            return new[] { "ms", "ms", astrUser[1], astrUser[1], astrUser[2], astrUser[0], astrUser[0], astrUser[0], "%", "°C", "°C" };
        }

        private void SlotTemplateLoad()
        {
            string[][] aPrm = Parameters.sltPrmtr[m_iSlotNo - 1];
            uint uiConfig1 = ParseValue(aPrm[(int)SLTparameter.PORTA][1]);
            uint uiConfig2 = ParseValue(aPrm[(int)SLTparameter.PORTB][1]);
            string[] astrUnit = LimitUnits();
            string[] astrLabel = { ASM7Strings.WaitingTimeT1, ASM7Strings.MonitoringTimeT2, ASM7Strings.SpeedLimitS1X0,
                ASM7Strings.SpeedLimitS2X0, ASM7Strings.AccelerationLimitA1X0, ASM7Strings.DistanceLimitP1X0, ASM7Strings.DistanceLimitP2X0,
                ASM7Strings.DistanceLimitP3X0, ASM7Strings.TorqueLimitTq1X0, ASM7Strings.TemperatureLimitTp1X0, ASM7Strings.TemperatureLimitTp2X0 };
            for (int i = 0; i < m_atbLimits.Length; i++)
            {
                // The two time labels get " (ms)" appended; the other labels take their unit
                // through the format placeholder.
                m_alblLimits[i].Text = i < 2 ? astrLabel[i] + " (ms)" : string.Format(astrLabel[i], astrUnit[i]);
                m_atbLimits[i].Text = aPrm[i + 2][1];
            }
            // The function must be selected before FillInputLists runs, because SelectedFunction
            // picks that list's filter. m_bLoading keeps the handlers fired by these assignments
            // from rebuilding the lists early.
            m_bLoading = true;
            uint uiFunction = uiConfig1 & 0xFF;
            uint uiStop = (uiConfig1 >> 8) & 0x0F;
            // A stored function code beyond the table falls back to None.
            comboBoxSafetyFunction.SelectedIndex = uiFunction < s_astrFunction.Length ? (int)uiFunction : 0;
            // A stop reaction outside 1..6 shows the first entry. For example, Configuration I
            // 0x1507 decodes to function 7 (SLS), stop 5 (SS2-t, index 4) and encoder 2.
            comboBoxStopReaction.SelectedIndex = uiStop >= 1 && uiStop <= 6 ? (int)uiStop - 1 : 0;
            comboBoxEncoder.SelectedIndex = (int)((uiConfig1 >> 12) & 1);
            FillInputLists(uiConfig2 & 0xFF, (uiConfig2 >> 8) & 0xFF);
            m_bLoading = false;
            // Runs after m_bLoading is cleared, so the enabled states and the diagram are set
            // exactly once.
            UpdateFunctionView();
        }

        /// <summary>Inputs of the ports, the FSoE master and the other slots; GeneralDeviceParam's filters narrow those of SLI, SHP, SLT, SMT.</summary>
        private void FillInputLists(uint uiActivation, uint uiData)
        {
            // With module 01 selected, all six ports are offered whatever their configuration.
            bool bModule01 = m_tGenDevParam.IsModule01Selected();
            bool[] abPortIsInput = {
                m_tGenDevParam.ComboBoxPortASelectedIndex() > 0, m_tGenDevParam.ComboBoxPortBSelectedIndex() > 0,
                m_tGenDevParam.ComboBoxPortCSelectedItem() == string.Format(ASM7Strings.SafePortX0DigitalInput, "C"),
                m_tGenDevParam.ComboBoxPortDSelectedItem() == string.Format(ASM7Strings.SafePortX0DigitalInput, "D"),
                m_tGenDevParam.ComboBoxPortESelectedIndex() == 1, m_tGenDevParam.ComboBoxPortFSelectedIndex() == 1 };
            List<DataEntry> lstActivation = new List<DataEntry>();
            List<DataEntry> lstData = new List<DataEntry>();
            for (int p = 0; p < abPortIsInput.Length; p++)
            {
                if (bModule01 || abPortIsInput[p])
                {
                    // The letter comes from the loop index, so entry p gets code p + 1, for
                    // example port C gives code 3.
                    string strPort = string.Format(ASM7Strings.SafePortX0DigitalInput, (char)('A' + p));
                    lstActivation.Add(new DataEntry(strPort, (p + 1).ToString()));
                    lstData.Add(new DataEntry(strPort, (p + 1).ToString()));
                }
            }
            // The constant states are offered for activation only, never as the data input.
            lstActivation.Add(new DataEntry(ASM7Strings.AlwaysActive, IN_ALWAYS_ACTIVE.ToString()));
            lstActivation.Add(new DataEntry(ASM7Strings.AlwaysInactive, IN_ALWAYS_INACTIVE.ToString()));
            if (m_tGenDevParam.FSoE_MasterIsPresent())
            {
                for (uint v = 0; v < 8; v++)
                {
                    string strVirtual = string.Format(ASM7Strings.VirtualInputX0, v + 1);
                    lstActivation.Add(new DataEntry(strVirtual, (IN_VIRTUAL + v).ToString()));
                    lstData.Add(new DataEntry(strVirtual, (IN_VIRTUAL + v).ToString()));
                }
            }
            // limit violations of confirmed slots with a monitoring function
            for (int s = 1; s <= s_abValidated.Length; s++)
            {
                // Only other slots count, and only those that are validated and hold a monitoring
                // function (code above 6). The code is read from committed Parameters, not from
                // the other controls.
                if (s != m_iSlotNo && s_abValidated[s - 1] && GetSelectedSafetyFunction(s) > 6)
                    lstActivation.Add(new DataEntry(string.Format(ASM7Strings.LimitViolationSlotX0, s), (IN_LV + s - 1).ToString()));
            }
            bool bAnalog = m_tGenDevParam.PortFisAnalog();
            Predicate<DataEntry> pFilter = null;
            switch (SelectedFunction())
            {
                case eSafetyFunction.SLI:
                case eSafetyFunction.SHP:
                    // The filter narrows only the activation list (see the FillCombo call below);
                    // the data list stays unfiltered.
                    pFilter = bAnalog ? m_tGenDevParam.getPredicate_SLI_SHP_PortFisAnalog() : m_tGenDevParam.getPredicate_SLI_SHP_PortFnotAnalog();
                    break;
                case eSafetyFunction.SLT:
                    pFilter = bAnalog ? m_tGenDevParam.getPredicate_SLT_PortFisAnalog() : m_tGenDevParam.getPredicate_SLT_PortFnotAnalog();
                    break;
                case eSafetyFunction.SMT:
                    pFilter = bAnalog ? m_tGenDevParam.getPredicate_SMT_PortFisAnalog() : m_tGenDevParam.getPredicate_SMT_PortFnotAnalog();
                    break;
            }
            FillCombo(comboBoxActivation, pFilter == null ? lstActivation : lstActivation.FindAll(pFilter), uiActivation);
            FillCombo(comboBoxDataInput, lstData, uiData);
        }

        private static void FillCombo(ComboBox tCombo, List<DataEntry> lstEntries, uint uiSelected)
        {
            // Entry 0 is always None with code 0. If the previous code is no longer offered, the
            // selection stays at None, and if several entries match, the last one wins.
            tCombo.Items.Clear();
            tCombo.Items.Add(new DataEntry(ASM7Strings.None, "0"));
            tCombo.Items.AddRange(lstEntries.ToArray());
            tCombo.SelectedIndex = 0;
            foreach (DataEntry tEntry in tCombo.Items)
            {
                if (tEntry.SelectedDezValue == uiSelected.ToString())
                    tCombo.SelectedItem = tEntry;
            }
        }

        private static uint SelectedCode(ComboBox tCombo)
        {
            // No selection counts as code 0.
            return tCombo.SelectedItem == null ? 0 : ParseValue(((DataEntry)tCombo.SelectedItem).SelectedDezValue);
        }

        private eSafetyFunction SelectedFunction()
        {
            // A selection index of -1 is treated as None.
            int iCode = Math.Max(0, comboBoxSafetyFunction.SelectedIndex);
            return iCode == 0 ? eSafetyFunction.None : (eSafetyFunction)Enum.Parse(typeof(eSafetyFunction), s_astrFunction[iCode].Replace("-", ""));
        }

        private static eInputType InputType(uint uiCode)
        {
            if (uiCode == 0)
                return eInputType.None;
            if (uiCode < IN_ALWAYS_ACTIVE)
                return eInputType.SafeInput;
            if (uiCode == IN_ALWAYS_ACTIVE)
                return eInputType.AlwaysActive;
            // Every code above 8 counts as VirtualInput, including the limit-violation codes from
            // 48 up.
            return uiCode == IN_ALWAYS_INACTIVE ? eInputType.AlwaysInactive : eInputType.VirtualInput;
        }

        private void UpdateFunctionView()
        {
            int iUsage = s_aiUsage[Math.Max(0, comboBoxSafetyFunction.SelectedIndex)];
            for (int i = 0; i < m_atbLimits.Length; i++)
            {
                // Bit i of the usage value enables limit i. For example, SLS (0x05) enables only
                // t1 and s1.
                m_atbLimits[i].Enabled = (iUsage & (1 << i)) != 0;
                m_alblLimits[i].Enabled = m_atbLimits[i].Enabled;
            }
            // Every function except None needs an activation input, even those whose usage value
            // is 0.
            comboBoxActivation.Enabled = comboBoxSafetyFunction.SelectedIndex > 0;
            comboBoxDataInput.Enabled = (iUsage & DATA) != 0;
            comboBoxStopReaction.Enabled = (iUsage & STOP) != 0;
            comboBoxEncoder.Enabled = (iUsage & ENC) != 0;
            eSafetyFunction eFunction = SelectedFunction();
            labelInfo.Text = eFunction == eSafetyFunction.SCA ? ASM7Strings.InfoNoStopFunctionSCA :
                (eFunction == eSafetyFunction.SMT || eFunction == eSafetyFunction.SSM) ? ASM7Strings.InfoNoStopFunctionSMT_SSM : "";
            ShowDiagram();
        }

        /// <summary>Shows the diagram of the choice: &lt;input path&gt;\Images\&lt;name from SafetyFunctionGraphicSelection&gt;.</summary>
        private void ShowDiagram()
        {
            eSafetyFunction eFunction = SelectedFunction();
            ShpParameters tShp = new ShpParameters();
            if (eFunction == eSafetyFunction.SHP)
            {
                // Motor and application data matter only for SHP. Other functions keep the
                // defaults: rotary, rotary, no position difference.
                tShp.Application = MotorEncoderParam.IsRotaryApp() ? eApplicationType.Rotary : eApplicationType.Linear;
                tShp.MotorType = MotorEncoderParam.IsRotaryMotor() ? eMotorType.Rotary : eMotorType.Linear;
                tShp.WithPositionDifference = MotorEncoderParam.AllowHomingPositionDifference(false);
            }
            // A disabled data combo may still hold an old selection, so it is ignored for the
            // diagram name.
            eInputType eData = comboBoxDataInput.Enabled ? InputType(SelectedCode(comboBoxDataInput)) : eInputType.None;
            string strFile = m_strInputPath + "\\Images\\" +
                SafetyFunctionGraphicSelection.GetGraphicFileName(eFunction, InputType(SelectedCode(comboBoxActivation)), eData, tShp);
            Image tOld = pictureBoxDiagram.Image;
            // The file is read into memory so the file on disk is not held open. A missing file
            // simply leaves the picture empty.
            pictureBoxDiagram.Image = File.Exists(strFile) ? Image.FromStream(new MemoryStream(File.ReadAllBytes(strFile))) : null;
            // The old image is disposed only after the new one is assigned, so the picture box
            // never shows a disposed image.
            if (tOld != null)
                tOld.Dispose();
        }
        #endregion

        #region check and commit
        private static bool Refuse(string strMessage, Control tControl)
        {
            // Returns false so each check can end CheckAndCommit with a single "return
            // Refuse(...)".
            MessageBox.Show(strMessage, ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            tControl.Focus();
            return false;
        }

        /// <summary>Range of a limit: from the module description, else the full range of its 16 or 32 bits.</summary>
        private void GetLimitRange(int iLimit, out long lMin, out long lMax)
        {
            // The parameter ID follows 0x300 + 0x80 * (slot - 1) + offset, so s1 in slot 2 gives
            // 0x392.
            ushort usId = (ushort)(0x300 + 0x80 * (m_iSlotNo - 1) + s_ausLimitOffset[iLimit]);
            lMin = 0;
            // Limit s1 (offset 0x12, next 0x14) gets the 32-bit range, while t1 (0x10, next 0x11)
            // and the last limit, tp2, get the 16-bit range.
            lMax = iLimit + 1 < s_ausLimitOffset.Length && s_ausLimitOffset[iLimit + 1] - s_ausLimitOffset[iLimit] == 2 ? uint.MaxValue : ushort.MaxValue;
            foreach (SCTL.ParameterType tParam in m_tGenDevParam.m_tModuleDesc.Parameters)
            {
                // The module description is used only for a matching ID with a non-empty range,
                // and a later match replaces an earlier one.
                if (tParam.ParamIdent == usId && tParam.ParamMaxValue > tParam.ParamMinValue)
                {
                    lMin = tParam.ParamMinValue;
                    lMax = tParam.ParamMaxValue;
                }
            }
        }

        /// <summary>Checks the inputs and takes them into Parameters; the confirm list of the group commits them into the project.</summary>
        public bool CheckAndCommit()
        {
            int iFunction = Math.Max(0, comboBoxSafetyFunction.SelectedIndex);
            int iUsage = s_aiUsage[iFunction];
            eSafetyFunction eFunction = SelectedFunction();
            uint uiActivation = SelectedCode(comboBoxActivation);
            // The data input is read only when the function uses one, so a stale hidden selection
            // is not stored.
            uint uiData = (iUsage & DATA) != 0 ? SelectedCode(comboBoxDataInput) : 0;

            if (iFunction == 0 && uiActivation != 0)
                return Refuse(ASM7Strings.NoSafetyFunctionSelectedButOtherInputsAreM, comboBoxActivation);
            if (iFunction != 0 && uiActivation == 0)
                return Refuse(ASM7Strings.ASelectionForActivationInputWasNotMade, comboBoxActivation);
            if ((iUsage & DATA) != 0 && uiData == 0)
                return Refuse(ASM7Strings.ASelectionForDataInputWasNotMade, comboBoxDataInput);
            if (uiData == uiActivation && uiData != 0)
                return Refuse(ASM7Strings.TheSelectionsForActivationInputAndDataInpu, comboBoxDataInput);
            // SHP may appear in only one slot. The other slots are checked against their committed
            // values in Parameters.
            for (int s = 1; eFunction == eSafetyFunction.SHP && s <= Parameters.sltPrmtr.Length; s++)
            {
                if (s != m_iSlotNo && GetSelectedSafetyFunction(s) == iFunction)
                    return Refuse(ASM7Strings.OtherSlotSafetyFunctionSHP, comboBoxSafetyFunction);
            }
            int iPortG = m_tGenDevParam.ComboBoxPortGSelectedIndex();
            // SLT is refused unless port F is analog or port G's selection index is 1 or 3.
            if (eFunction == eSafetyFunction.SLT && !m_tGenDevParam.PortFisAnalog() && iPortG != 1 && iPortG != 3)
                return Refuse(ASM7Strings.ToUseSLTSafePortFOrGMustBeConfiguredForAna, comboBoxSafetyFunction);

            string[] astrName = { ASM7Strings.WaitingTimeT1, ASM7Strings.MonitoringTimeT2, ASM7Strings.SpeedLimitS1, ASM7Strings.SpeedLimitS2,
                ASM7Strings.AccelerationLimitA1, ASM7Strings.DistanceLimitP1, ASM7Strings.DistanceLimitP2, ASM7Strings.DistanceLimitP3,
                ASM7Strings.TorqueLimitTq1, ASM7Strings.TemperatureLimitTp1, ASM7Strings.TemperatureLimitTp2 };
            string[] astrUnit = LimitUnits();
            long[] alValue = new long[m_atbLimits.Length];
            for (int i = 0; i < m_atbLimits.Length; i++)
            {
                if ((iUsage & (1 << i)) != 0)
                {
                    long lMin, lMax;
                    GetLimitRange(i, out lMin, out lMax);
                    // Only limits the function uses are checked; unused ones keep 0 in alValue and
                    // are stored as 0.
                    if (!GlobalMembers.checkEingabe(m_atbLimits[i], astrName[i], astrUnit[i], lMin, lMax))
                        return false;
                    // This conversion runs only after checkEingabe has accepted the text.
                    alValue[i] = Convert.ToInt64(m_atbLimits[i].Text.Trim());
                }
            }
            // Applies to functions using both t1 and t2 (SS1-r, SS2-r).
            if ((iUsage & 0x03) == 0x03 && alValue[1] < alValue[0])
                return Refuse(ASM7Strings.MonitoringTimeT2MustBeGreaterThanOrEqualTo, textBoxT2);
            // SSR checks s1 > s2 strictly, before the general s1 >= s2 rule below.
            if (eFunction == eSafetyFunction.SSR && alValue[2] <= alValue[3])
                return Refuse(ASM7Strings.SpeedLimitS1MustBeGreaterThanS2, textBoxS1);
            if ((iUsage & 0x0C) == 0x0C && alValue[2] < alValue[3])
                return Refuse(ASM7Strings.SpeedLimitS1MustBeGreaterThanOrEqualToSpee, textBoxS1);
            // Applies when both p1 and p2 are used (SLP, SCA): p2 must exceed p1.
            if ((iUsage & 0x60) == 0x60 && alValue[6] <= alValue[5])
                return Refuse(ASM7Strings.DistanceLimitP2MustBeGreaterThanPositionLi, textBoxP2);
            // Only SLP uses p3, and 2 * p3 must stay below p2. With p2 = 100, p3 = 50 is refused
            // and p3 = 49 is accepted.
            if ((iUsage & 0x80) != 0 && 2 * alValue[7] >= alValue[6])
                return Refuse(ASM7Strings.DistanceLimitP3MustBeLessThan50NofThe, textBoxP3);
            // Applies to functions using p1 without p2 (SOS, SDI, SLI, SHP).
            if ((iUsage & 0x60) == 0x20 && alValue[5] == 0)
                return Refuse(ASM7Strings.PositionLimitP1MustBeGreaterThan0, textBoxP1);
            // Only SMT uses both temperatures, and tp1 must be at least tp2.
            if ((iUsage & 0x600) == 0x600 && alValue[9] < alValue[10])
                return Refuse(ASM7Strings.TemperatureLimitTp1MustBeGreaterThanOrEqua, textBoxTp1);

            uint uiConfig1 = (uint)iFunction;
            if ((iUsage & STOP) != 0)
                uiConfig1 |= (uint)(comboBoxStopReaction.SelectedIndex + 1) << 8;
            if ((iUsage & ENC) != 0)
                uiConfig1 |= (uint)comboBoxEncoder.SelectedIndex << 12;
            // For example, activation 2 (port B) with data 16 (virtual input 1) gives 2 | (16 <<
            // 8) = 4098.
            uint uiConfig2 = uiActivation | (uiData << 8);
            // The extra plausibility check runs only when the activation input is another slot's
            // limit violation.
            if (uiActivation >= IN_LV && !m_tGenDevParam.checkLvPlausibilty(uiConfig2.ToString(), (ushort)m_iSlotNo))
                return false;

            // Parameters is written only here, after every check has passed, so a refusal leaves
            // the slot's stored values as they were.
            string[][] aPrm = Parameters.sltPrmtr[m_iSlotNo - 1];
            aPrm[(int)SLTparameter.PORTA][1] = uiConfig1.ToString();
            aPrm[(int)SLTparameter.PORTB][1] = uiConfig2.ToString();
            for (int i = 0; i < alValue.Length; i++)
                aPrm[i + 2][1] = alValue[i].ToString();
            return true;
        }
        #endregion

        #region user ctr events
        private void SlotTemplate_VisibleChanged(object sender, EventArgs e)
        {
            // The flag is cleared before reloading, and a reload happens only when the control
            // becomes visible.
            if (Visible && s_abReloadData[m_iSlotNo - 1])
            {
                s_abReloadData[m_iSlotNo - 1] = false;
                SlotTemplateLoad();
            }
        }

        private void comboBoxSafetyFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bLoading)
            {
                m_bLoading = true;
                // Switching to None passes code 0, so both input combos fall back to None.
                // Otherwise the current inputs are kept wherever the new function's filter still
                // offers them.
                bool bNone = comboBoxSafetyFunction.SelectedIndex <= 0;
                // m_bLoading is set first because refilling the input combos fires
                // comboBoxInput_SelectedIndexChanged.
                FillInputLists(bNone ? 0 : SelectedCode(comboBoxActivation), bNone ? 0 : SelectedCode(comboBoxDataInput));
                m_bLoading = false;
                UpdateFunctionView();
            }
        }

        private void comboBoxInput_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change of input affects only the diagram name, so the lists and enabled states are
            // left as they are.
            if (!m_bLoading)
                ShowDiagram();
        }
        #endregion
    }
}
