/*
 * Backs a WinForms user control that edits the device-wide settings of a safety module project:
 * project description, serial number, whether an FSoE master is attached and its address, the
 * LVDDT delay and the encoder filter. Data moves between the static Parameters tables, the
 * ProjectDataSet and the controls. LoadExistingProjectValues copies a saved project into
 * Parameters, GeneralDeviceParamLoad and GeneralDeviceParamShow fill the controls from Parameters
 * and the project, and CheckAndCommit validates the controls and writes them back to Parameters,
 * the project and the iSCTL instance. The static flags and the two static delegates are shared by
 * every instance. Predicate getters and DoPlausibilityCheck filter and cross-check values that
 * depend on the module type, the FSoE master state and the per-slot entries in
 * Parameters.sltPrmtr.
 */
#region Using

using ASM7CMIF;
using SCTL;
using SCTLParamView;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    public partial class GeneralDeviceParam : UserControl
    {
        #region private and public variables
        /// <summary>
        /// Its ModulName alone decides what IsModule01Selected and IsModule02Selected report, and
        /// through them the module-dependent predicates and the first check in CheckAndCommit. It
        /// must be set before any of those run, because they read its member directly.
        /// </summary>
        public ModuleDescription m_tModuleDesc = null;
        /// <summary>
        /// Supplies the description and serial number shown by GeneralDeviceParamShow and the
        /// m_Parameters array read by LoadExistingProjectValues. CheckAndCommit writes
        /// m_SerialNumber back into it and compares its m_Description with the edited text.
        /// </summary>
        public ProjectDataSet m_tProject = null;

        private NumberFormatInfo invInfo;
        /// <summary>
        /// Holds the result of the most recent GlobalMembers.checkEingabe call in CheckAndCommit. A
        /// false value ends the commit before anything is written.
        /// </summary>
        private bool gelungen;
        /// <summary>
        /// Set only through PortFAnalogStatus and read only through PortFisAnalog. The predicates
        /// do not read it; the caller chooses between the FisAnalog and FnotAnalog variants.
        /// </summary>
        private bool portFisAnalog;
        /// <summary>
        /// Stays false until GeneralDeviceParamLoad has finished once. It is never reset to false
        /// afterwards.
        /// </summary>
        private bool m_bParamLoaded;
        /// <summary>
        /// Label text handed to checkEingabe. CheckAndCommit overwrites it for each range check,
        /// together with units.
        /// </summary>
        private string parameterTyp;
        private string units;
        /// <summary>
        /// Stays null until setIOPortReference is called. While it is null, every ComboBoxPort
        /// accessor returns 0 or an empty string instead of forwarding.
        /// </summary>
        private IOPortTemplate ioPortSlot;
        private List<DataEntry> cbSIL2entries;
        private List<DataEntry> cbPosUnitsEntries;
        private List<DataEntry> cbVelUnitsEntries;
        private List<DataEntry> cbSIL3entries;
        private MessageBoxButtons buttonOK = MessageBoxButtons.OK;
        /// <summary>
        /// The field initializers give both icons None, but the constructor replaces them with
        /// Information and Error. Every message box shown from an instance method after
        /// construction therefore uses those icons.
        /// </summary>
        private MessageBoxIcon iconInfo = MessageBoxIcon.None;
        private MessageBoxIcon iconError = MessageBoxIcon.None;
        /// <summary>
        /// Used by CheckAndCommit to apply the serial number and to rename the project. When it is
        /// null, SetSerialNumber returns false without showing a message, so the commit stops
        /// without any feedback.
        /// </summary>
        private iSCTL m_SctlDll = null;
        private string posUnit;
        private string velUnit;
        private string accUnit;

        /// <summary>
        /// Scratch fields that are reused to build message box texts; no method relies on their
        /// value between calls.
        /// </summary>
        private string message;
        private string caption;

        /// <summary>
        /// Written by setProjDesc, GeneralDeviceParamShow and CheckAndCommit. Only CheckAndCommit
        /// reads it, to decide whether SCTL_ChangeProjectName is needed.
        /// </summary>
        private string projectDescription;
        /// <summary>
        /// Static, so the validation state is shared by every instance. It is changed only through
        /// setValidatedState, and nothing in this class sets it on its own.
        /// </summary>
        private static bool s_bParameterValidated = false;
        /// <summary>
        /// Becomes true after LoadExistingProjectValues or setOpenExisting(true). It decides
        /// whether GeneralDeviceParamLoad fills defaults or reloads the controls from Parameters.
        /// It also decides whether checking the Yes radio keeps the loaded address or writes 0x0001
        /// into the box.
        /// </summary>
        private bool openExisting;
        /// <summary>
        /// Static request flag set by ReloadData. The next Load or VisibleChanged refills the
        /// controls from Parameters, and VisibleChanged clears the flag afterwards. Constructing
        /// any new instance also resets it to false for all instances.
        /// </summary>
        public static bool s_bReloadData = false;
        /// <summary>
        /// Static and shared by every instance. Each constructor call resets it to true, so a value
        /// set earlier through setEditEnabledState does not survive the creation of another
        /// control.
        /// </summary>
        public static bool s_bEditEnabled = true;

        #endregion

        #region delegate stuff

        /// <summary>
        /// The delegates are static but set through instance methods, so whichever instance calls
        /// the setter last decides what every CommitParamValue and RevokeParamValue call invokes.
        /// </summary>
        private static CConfirmParamList.CommitParamValueDelegate _CommitParamValue = null;
        private static CConfirmParamList.RevokeParamValueDelegate _RevokeParamValue = null;

        /// <summary>
        /// Stores the callback in the shared static field and replaces any earlier one; passing
        /// null turns CommitParamValue back into a call that does nothing and returns false.
        /// </summary>
        public void SetCommitParamValueFunc(CConfirmParamList.CommitParamValueDelegate CommitParamValueFunc)
        {
            _CommitParamValue = CommitParamValueFunc;
        }

        /// <summary>
        /// Same as SetCommitParamValueFunc, for the revoke callback: the last value set, including
        /// null, applies to every instance.
        /// </summary>
        public void SetRevokeParamValueFunc(CConfirmParamList.RevokeParamValueDelegate RevokeParamValueFunc)
        {
            _RevokeParamValue = RevokeParamValueFunc;
        }

        /// <summary>
        /// Forwards name, value and formula unchanged to the registered commit callback and returns
        /// its result. When no callback is registered it returns false, which callers cannot tell
        /// apart from a rejected value.
        /// </summary>
        public static bool CommitParamValue(string ParamName, string ParamValue, string Formula)
        {
            bool bRet = false;
            if (_CommitParamValue != null)
            {
                bRet = _CommitParamValue.Invoke(ParamName, ParamValue, Formula);
            }
            return bRet;
        }

        /// <summary>
        /// Forwards the parameter name to the registered revoke callback. It returns false when
        /// none is registered.
        /// </summary>
        public static bool RevokeParamValue(string ParamName)
        {
            bool bRet = false;
            if (_RevokeParamValue != null)
            {
                bRet = _RevokeParamValue.Invoke(ParamName);
            }

            return bRet;
        }
        #endregion

        #region enabling and disabling of slot specific input possibilities

        /// <summary>
        /// InitializeComponent must run first, because the later statements set the radio buttons
        /// and the address text box it creates. The constructor also resets the two shared static
        /// flags, which affects every other instance too.
        /// </summary>
        public GeneralDeviceParam(ModuleDescription ModuleDesc, ProjectDataSet Project, iSCTL tSctlDll)
        {
            InitializeComponent();
            m_tModuleDesc = ModuleDesc;
            m_tProject = Project;
            m_SctlDll = tSctlDll;
            invInfo = NumberFormatInfo.InvariantInfo;
            gelungen = false;
            m_bParamLoaded = false;
            cbSIL2entries = new List<DataEntry>();
            cbSIL3entries = new List<DataEntry>();
            cbPosUnitsEntries = new List<DataEntry>();
            cbVelUnitsEntries = new List<DataEntry>();
            posUnit = string.Empty;
            velUnit = string.Empty;
            accUnit = string.Empty;
            portFisAnalog = false;
            buttonOK = MessageBoxButtons.OK;
            iconInfo = MessageBoxIcon.Information;
            iconError = MessageBoxIcon.Error;
            message = null;
            caption = null;
            openExisting = false;
            // Both radio buttons start unchecked. Until the user chooses, FSoE_MasterIsPresent
            // falls back to the value stored in Parameters.Pc0070.
            this.radioButtonFSoEmasterYes.Checked = false;
            this.radioButtonFSoEmasterNo.Checked = false;
            // The default address is zero. CheckAndCommit rejects a zero address when a master is
            // selected, so the Yes handler writes 0x0001 for new projects.
            this.textBoxFSoEaddress.Text = "0x0000";
            this.ioPortSlot = null;
            GeneralDeviceParam.s_bReloadData = false;
            GeneralDeviceParam.s_bEditEnabled = true;
        }

        /// <summary>
        /// Until this is called, the port accessors below return their default values.
        /// </summary>
        public void setIOPortReference(IOPortTemplate tIOPorts)
        {
            ioPortSlot = tIOPorts;
        }


        /// <summary>
        /// Reports whether GeneralDeviceParamLoad has run to its end at least once.
        /// </summary>
        public bool IsParamLoaded()
        {
            return m_bParamLoaded;
        }

        /// <summary>
        /// Returns the instance method as a Predicate so callers can pass it to List methods such
        /// as FindAll. The predicate stays bound to this control, so module type and radio state
        /// are read at each call, not when the predicate is handed out.
        /// </summary>
        public Predicate<DataEntry> getPredicate_SLI_SHP_PortFnotAnalog()
        {
            return findSLI_SHP_PortFnotAnalog;
        }

        public Predicate<DataEntry> getPredicate_SLI_SHP_PortFisAnalog()
        {
            return findSLI_SHP_PortFisAnalog;
        }
        public Predicate<DataEntry> getPredicate_SLT_PortFnotAnalog()
        {
            return findSLT_PortFnotAnalog;
        }

        public Predicate<DataEntry> getPredicate_SLT_PortFisAnalog()
        {
            return findSLT_PortFisAnalog;
        }
        public Predicate<DataEntry> getPredicate_SMT_PortFnotAnalog()
        {
            return findSMT_PortFnotAnalog;
        }

        public Predicate<DataEntry> getPredicate_SMT_PortFisAnalog()
        {
            return findSMT_PortFisAnalog;
        }

        /// <summary>
        /// Parses SelectedDezValue as base-10 and accepts a range that depends on module and
        /// master. With module 01 and a master it accepts 1..8. With module 02 and no master it
        /// accepts 7 and above, and with module 02 and a master 7..8. Module 01 without a master,
        /// or any other module, rejects everything. Example: value 9 passes for module 02 without a
        /// master and fails once a master is present. A non-numeric value throws FormatException.
        /// </summary>
        public bool findSLI_SHP_PortFnotAnalog(DataEntry cbEntries)
        {
            if (IsModule01Selected() && FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
                   Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 8)
                {
                    return true;
                }
            }
            else if (IsModule02Selected() && !FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 7)
                {
                    return true;
                }
            }
            else if (IsModule02Selected() && FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 7 &&
                   Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 8)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same structure as findSLI_SHP_PortFnotAnalog, but the module 02 lower bound is 6 instead
        /// of 7. Example: value 6 with module 02 and a master is accepted here and rejected by the
        /// FnotAnalog variant.
        /// </summary>
        public bool findSLI_SHP_PortFisAnalog(DataEntry cbEntries)
        {
            if (IsModule01Selected() && FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
                   Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 8)
                {
                    return true;
                }
            }
            else if (IsModule02Selected() && !FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 6)
                {
                    return true;
                }
            }
            else if (IsModule02Selected() && FSoE_MasterIsPresent())
            {
                if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 6 &&
                   Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 8)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Ignores module and master state. It accepts every positive value except 7, so 6 and 8
        /// pass and 0 and 7 fail.
        /// </summary>
        public bool findSLT_PortFnotAnalog(DataEntry cbEntries)
        {
            if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
               (Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 6 ||
                Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 8))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Accepts every positive value except 6 and 7. Example: 5 and 8 pass, 6 fails.
        /// </summary>
        public bool findSLT_PortFisAnalog(DataEntry cbEntries)
        {
            if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
               (Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 5 ||
                Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 8))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Accepts every positive value except 7 and 8. Example: 6 and 9 pass, 8 fails.
        /// </summary>
        public bool findSMT_PortFnotAnalog(DataEntry cbEntries)
        {
            if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
               (Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 6 ||
                Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 9))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Accepts every positive value except 6, 7 and 8. Example: 5 and 9 pass, 6 fails.
        /// </summary>
        public bool findSMT_PortFisAnalog(DataEntry cbEntries)
        {
            if (Convert.ToInt32(cbEntries.SelectedDezValue, 10) > 0 &&
               (Convert.ToInt32(cbEntries.SelectedDezValue, 10) <= 5 ||
                Convert.ToInt32(cbEntries.SelectedDezValue, 10) >= 9))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Exact, case-sensitive comparison of ModulName with the first module name literal. Any
        /// other name gives false.
        /// </summary>
        public bool IsModule01Selected()
        {
            if (m_tModuleDesc.ModulName == "SGD7S-OSB01A")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Exact comparison with the second module name literal. When neither name matches,
        /// CheckAndCommit refuses to commit.
        /// </summary>
        public bool IsModule02Selected()
        {
            if (m_tModuleDesc.ModulName == "SGD7S-OSB02A")
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// An explicit radio choice always wins. With neither button checked, the stored address in
        /// Parameters.Pc0070 decides instead: any non-zero value counts as a master. Example:
        /// "0x0001" parses to 1 and gives true, while "0x0" or "0" gives 0 and falls through to
        /// Yes.Checked, which is false here.
        /// </summary>
        public bool FSoE_MasterIsPresent()
        {
            int checkValue;
            if (!(radioButtonFSoEmasterYes.Checked || radioButtonFSoEmasterNo.Checked))
            {
                if (Parameters.Pc0070[1].Contains("0x"))
                {
                    // Convert.ToInt32 with base 16 accepts a leading "0x", so the stored text can
                    // be parsed without stripping the prefix. Text without the prefix is read as
                    // decimal instead.
                    checkValue = Convert.ToInt32(Parameters.Pc0070[1], 16);
                }
                else
                {
                    checkValue = Convert.ToInt32(Parameters.Pc0070[1]);
                }
                if (checkValue != 0)
                    return true;
            }
            return radioButtonFSoEmasterYes.Checked;
        }
        #endregion

        #region total input and plausibility check

        /// <summary>
        /// Returns the port A selection from the linked IO port template, or 0 when no template has
        /// been set. The port B, E, F and G accessors below follow the same rule.
        /// </summary>
        public int ComboBoxPortASelectedIndex()
        {
            if (ioPortSlot == null)
            {
                return 0;
            }
            else
                return ioPortSlot.getComboBoxPortASelectedIndex();
        }

        public int ComboBoxPortBSelectedIndex()
        {
            if (ioPortSlot == null)
            {
                return 0;
            }
            else
                return ioPortSlot.getComboBoxPortBSelectedIndex();
        }

        /// <summary>
        /// Returns the selected item text for port C, or an empty string when no IO port template
        /// has been set. Port D behaves the same way.
        /// </summary>
        public string ComboBoxPortCSelectedItem()
        {
            if (ioPortSlot == null)
            {
                return "";
            }
            else
                return ioPortSlot.getComboBoxPortCSelectedItem();
        }

        public string ComboBoxPortDSelectedItem()
        {
            if (ioPortSlot == null)
            {
                return "";
            }
            else
                return ioPortSlot.getComboBoxPortDSelectedItem();
        }

        public int ComboBoxPortESelectedIndex()
        {
            if (ioPortSlot == null)
            {
                return 0;
            }
            else
                return ioPortSlot.getComboBoxPortESelectedIndex();
        }

        public int ComboBoxPortFSelectedIndex()
        {
            if (ioPortSlot == null)
            {
                return 0;
            }
            else
                return ioPortSlot.getComboBoxPortFSelectedIndex();
        }
        public int ComboBoxPortGSelectedIndex()
        {
            if (ioPortSlot == null)
            {
                return 0;
            }
            else
                return ioPortSlot.getComboBoxPortGSelectedIndex();
        }

        public bool PortFisAnalog()
        {
            return portFisAnalog;
        }

        /// <summary>
        /// Stores the analog state reported by the caller. Nothing in this class derives the state
        /// itself.
        /// </summary>
        public void PortFAnalogStatus(bool status)
        {
            portFisAnalog = status;
        }

        /// <summary>
        /// Builds three unit strings, each joined from four consecutive parameters (Pc008A–Pc008D,
        /// Pc008E–Pc0091 and Pc0092–Pc0095), then trimmed. Example: "m", "m", " ", " " becomes
        /// "mm". LoadExistingProjectValues fills these from the string-valued project entries 138
        /// to 149.
        /// </summary>
        public string[] getUserUnits()
        {
            return new string[] {
                (Parameters.Pc008A[1] + Parameters.Pc008B[1] + Parameters.Pc008C[1] + Parameters.Pc008D[1]).Trim(),
                (Parameters.Pc008E[1] + Parameters.Pc008F[1] + Parameters.Pc0090[1] + Parameters.Pc0091[1]).Trim(),
                (Parameters.Pc0092[1] + Parameters.Pc0093[1] + Parameters.Pc0094[1] + Parameters.Pc0095[1]).Trim()
            };
        }

        /// <summary>
        /// Checks one slot whose PORTB value was flagged by CheckSlotPlausabilityLVAI. The
        /// converted ConfigII value 48..57 picks the slot index 0..9 whose PORTA entry is examined.
        /// A PORTA value of 0 shows one message, 1..6 shows another, and 7 or more passes. A
        /// converted value outside 48..57 matches no case and returns true without a message.
        /// sltNmberWithLvAi is used only in the message text.
        /// </summary>
        public bool checkLvPlausibilty(string ConfigII, ushort sltNmberWithLvAi)
        {
            bool bRet = true;
            // The decimal string is converted to UInt16 and passed through
            // GlobalMembers.dez2Hex16Bit. The first two characters of the result are dropped and
            // the rest is parsed as hexadecimal. Non-numeric or out-of-range text throws here
            // before any case is reached.
            switch (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(ConfigII)).Substring(2), 16))
            {
                // Converted value 48 selects sltPrmtr[0]. Each case checks PORTA of its own slot
                // in the same way, and each failure shows its own resource string.
                case 48:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[0][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[0][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi1, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                // Value 49 selects sltPrmtr[1]. Example: if that slot's PORTA converts to 3, the
                // second message is shown and the method returns false.
                case 49:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[1][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi2, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[1][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi3, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 50:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[2][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi4, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[2][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi5, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 51:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[3][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi6, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[3][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi7, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 52:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[4][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi8, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[4][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi9, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 53:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[5][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi10, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[5][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi11, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 54:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[6][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi12, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[6][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi13, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 55:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[7][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi14, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[7][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi15, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 56:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[8][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi16, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[8][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi17, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 57:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[9][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi18, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[9][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi19, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    // Only one case runs per call, so at most one message box appears.
                    break;
            }

            return bRet;
        }

        /// <summary>
        /// Must be set before GeneralDeviceParamLoad runs to change what it does.
        /// LoadExistingProjectValues sets it to true on its own.
        /// </summary>
        public void setOpenExisting(bool bState)
        {
            openExisting = bState;
        }

        /// <summary>
        /// Saves the state of the validation.
        /// </summary>
        /// <param name="bState">True, if the parameter are validated, else false.</param>
        public static void setValidatedState(bool bState)
        {
            // Stored statically, so all instances see the same validation state.
            s_bParameterValidated = bState;
        }

        public static bool getValidatedState()
        {
            return s_bParameterValidated;
        }

        /// <summary>
        /// Only raises the shared flag; the actual refill happens on the next Load or when any
        /// instance becomes visible.
        /// </summary>
        public static void ReloadData()
        {
            s_bReloadData = true;
        }

        /// <summary>
        /// Updates the shared flag. Constructing another instance resets it to true.
        /// </summary>
        public static void setEditEnabledState(bool bState)
        {
            s_bEditEnabled = bState;
        }

        public bool getOpenExisting()
        {
            return openExisting;
        }

        /// <summary>
        /// The value is overwritten by GeneralDeviceParamShow from the project, so it only lasts
        /// until the next show.
        /// </summary>
        public void setProjDesc(string projDesc)
        {
            projectDescription = projDesc;
        }

        /// <summary>
        ///     The user selects whether the safety module is under FSoE control by an FSoE master.
        ///     If an FSoE master is selected as being presen;t then it is possible to enter the FSoE address,
        ///     If an FSoE master is not selected as being present then the FSoE address field is unused.        
        /// </summary>
        private void radioButtonFSoEmasterYes_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one click raises it twice, once for each
            // button. Because it reads Yes.Checked rather than the sender, both runs reach the
            // same state. Example: switching from No to Yes runs it twice, and both runs show the
            // address box.
            if (radioButtonFSoEmasterYes.Checked)
            {
                textBoxFSoEaddress.Enabled = true;
                groupBoxFSoEaddress.Visible = true;
                // A loaded project keeps the address already in the box. New projects get 0x0001,
                // the smallest value CheckAndCommit accepts.
                if (!openExisting)
                {
                    textBoxFSoEaddress.Text = "0x0001";
                }
            }
            else
            {
                textBoxFSoEaddress.Enabled = false;
                groupBoxFSoEaddress.Visible = false;
                // The hidden box is reset to zero. CheckAndCommit does not read it when no master
                // is selected and writes "0x0" to Pc0070 instead.
                textBoxFSoEaddress.Text = "0x0000";
            }
            // The accept-all button is enabled after every change, including the uncheck event.
            FormMainDialogYA.enableAcceptAllButton(true);
        }

        /// <summary>
        ///     Clears the FSoE master selection, enables its radio buttons and disables the FSoE address input field
        /// </summary>
        private void AdaptSettingsForModuleType()
        {
                // Unchecking a button that was checked raises CheckedChanged, which hides the
                // address box and resets its text to 0x0000.
                radioButtonFSoEmasterYes.Checked = false;
                radioButtonFSoEmasterNo.Checked = false;
                // Re-enables the radios that CheckAndCommit and GeneralDeviceParamLoad may have
                // disabled. Later steps of the load can disable them again.
                this.radioButtonFSoEmasterYes.Enabled = true;
                this.radioButtonFSoEmasterNo.Enabled = true;
                textBoxFSoEaddress.Enabled = false;
        }

        /// <summary>
        /// Surrounding whitespace is removed, so " 0x0001 " passes the six-character format check
        /// in CheckAndCommit.
        /// </summary>
        public string GetFSoE_Address()
        {
            return textBoxFSoEaddress.Text.Trim();
        }

        /// <summary>
        /// Checks run in a fixed order: module type, master choice, FSoE address, description,
        /// LVDDT, encoder filter, serial number. The first failure shows a message and returns
        /// false. Nothing is written to Parameters until every check and the serial number update
        /// have passed. On success the radio buttons are locked.
        /// </summary>
        public bool CheckAndCommit()
        {
            int maxValue = 0;
            int minValue = 0;

            // Checked first because FSoE_MasterIsPresent and the predicates depend on the module
            // type.
            if (!IsModule01Selected() && !IsModule02Selected())
            {
                MessageBox.Show(Properties.ASM7Strings.ASM7ModuleTypeNotSelected,
                    Properties.ASM7Strings.Error, buttonOK, iconError);
                return false;
            }
            // An explicit choice is required. After this check FSoE_MasterIsPresent no longer uses
            // its Pc0070 fallback and simply returns Yes.Checked.
            if (!(radioButtonFSoEmasterYes.Checked || radioButtonFSoEmasterNo.Checked))
            {
                MessageBox.Show(Properties.ASM7Strings.IsTheASM7ModuleConnectedNtoAnFSoEMasterOrN,
                    Properties.ASM7Strings.Error, buttonOK, iconError);
                return false;
            }

            if (FSoE_MasterIsPresent())
            {
                string strFSoEaddress = GetFSoE_Address();
                // Empty or whitespace-only input is rejected with its own message before the
                // format check, and focus returns to the box for correction.
                if (string.IsNullOrWhiteSpace(strFSoEaddress))
                {

                    message = Properties.ASM7Strings.TheFSoEAddressWasNotEntered;
                    MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                    textBoxFSoEaddress.Focus();
                    textBoxFSoEaddress.SelectAll();
                    return false;
                }
                // Requires exactly six characters starting with a lowercase "0x". Example:
                // "0x00A1" passes, while "0x1", "0X0001" and "00x123" fail.
                if (strFSoEaddress.Length != 6 || !strFSoEaddress.Contains("0x") || strFSoEaddress.IndexOf("0x") != 0)
                {
                    message = Properties.ASM7Strings.TheFormatOfTheFSoEAddressIsIncorrectNNTheF;
                    MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                    textBoxFSoEaddress.Focus();
                    textBoxFSoEaddress.SelectAll();
                    return false;
                }
                // Removing the prefix leaves four characters. Four hex digits always fit in a
                // UInt16, so the conversion below cannot overflow.
                strFSoEaddress = strFSoEaddress.Remove(0, 2);

                try
                {
                    // Characters that are not hex digits, such as "00G1", raise FormatException,
                    // which the outer catch turns into the illegal-characters message.
                    ushort usFSoEaddress_tmp = Convert.ToUInt16(strFSoEaddress, 16);
                    try
                    {
                        // A zero address is turned into an exception inside the inner try so that
                        // the inner catch shows its text. The outer FormatException handler is
                        // never involved in this case.
                        if (usFSoEaddress_tmp == 0)
                        {
                            message = Properties.ASM7Strings.IfTheFSoEAddress0x0000TheFSoEFunctionality;
                            throw new Exception(message);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Properties.ASM7Strings.Error, buttonOK, iconError);
                        textBoxFSoEaddress.Focus();
                        textBoxFSoEaddress.SelectAll();
                        return false;
                    }
                }
                catch (FormatException)
                {
                    message = Properties.ASM7Strings.IllegalCharactersSpecifiedNNTheEnteredFSoE;
                    MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                    textBoxFSoEaddress.Focus();
                    textBoxFSoEaddress.SelectAll();
                    return false;
                }
            }
            // A description is required, and whitespace-only text counts as empty.
            if (string.IsNullOrWhiteSpace(textBoxPrjctDesc.Text))
            {
                message = Properties.ASM7Strings.AProjectDescriptionWasNotEntered;
                caption = Properties.ASM7Strings.ErrorInputFieldIsEmpty;
                MessageBox.Show(message, caption, buttonOK, iconError);
                textBoxPrjctDesc.Focus();
                textBoxPrjctDesc.Select();
                return false;
            }
            else
            {
                // LVDDT must lie in 0..10000. checkEingabe receives the text box, the label, the
                // unit text and the range, and a false result ends the commit.
                parameterTyp = Properties.ASM7Strings.LimitViolationDeactivationDelayTimeLVDDT;
                units = "ms!";
                minValue = 0;
                maxValue = 10000;
                gelungen = GlobalMembers.checkEingabe(textBoxLVDDT, parameterTyp, units, minValue, maxValue);
                if (!gelungen)
                {
                    return false;
                }
                else
                {

                    // The 1..255 range matches the low byte of Pc0F37 that the filter is merged
                    // into below.
                    parameterTyp = Properties.ASM7Strings.EncoderFilter;
                    units = "samples";
                    minValue = 1;
                    maxValue = 255;
                    gelungen = GlobalMembers.checkEingabe(textBoxEncoderFilter, parameterTyp, units, minValue, maxValue);
                    if (!gelungen)
                    {
                        return false;
                    }
                    else
                    {
                        // The serial number is stored in the project and the main dialog is
                        // refreshed only after SetSerialNumber succeeds. Its failure aborts the
                        // commit before Parameters is touched.
                        if (SetSerialNumber(m_SctlDll, textBoxSerial.Text))
                        {
                            m_tProject.m_SerialNumber = textBoxSerial.Text;

                            FormMainDialogYA.UpdateProjectInfo();
                        }
                        else
                        {
                            return false;
                        }

                        string strFSoEaddress_tmp;
                        // The address is normalized to "0x" plus four uppercase hex digits.
                        // Example: "0x00a1" becomes 161 and then "0x00A1". The earlier format
                        // check already required the "0x" prefix and six characters.
                        if (FSoE_MasterIsPresent())
                        {
                            strFSoEaddress_tmp = GetFSoE_Address();
                            if (strFSoEaddress_tmp.Length > 2)
                            {
                                if ((strFSoEaddress_tmp[0] == '0') && (strFSoEaddress_tmp[1] == 'x'))
                                {
                                    UInt16 cpy = Convert.ToUInt16(strFSoEaddress_tmp, 16);
                                    // A fixed culture keeps the hex formatting independent of the
                                    // user's regional settings.
                                    CultureInfo ci = new CultureInfo("en-US");
                                    strFSoEaddress_tmp = String.Format("0x{0}", cpy.ToString("X4", ci));
                                }
                            }
                            Parameters.Pc0070[1] = strFSoEaddress_tmp;
                        }
                        else
                        {
                            // Without a master, "0x0" is stored. On reload it parses to 0 and
                            // selects the No radio button.
                            Parameters.Pc0070[1] = "0x0";
                        }
                        // LVDDT is stored as the trimmed text the user entered, which checkEingabe
                        // accepted above.
                        Parameters.Pc009E[1] = textBoxLVDDT.Text.Trim();
                        // The stored word keeps its upper byte and gets the filter in its lower
                        // byte. Example: Pc0F37 "4660" (0x1234) with filter 16 gives 0x1200 | 0x10
                        // = 0x1210, stored as "4624".
                        UInt16 tmp = Convert.ToUInt16(Parameters.Pc0F37[1]);
                        UInt16 encFilter = Convert.ToUInt16(textBoxEncoderFilter.Text.Trim());
                        tmp &= 255 << 8;//Upper 8 Bits kommen aus Memory, lower 8 Bits werden neu überschrieben
                        tmp |= encFilter;
                        Parameters.Pc0F37[1] = tmp.ToString();
                        projectDescription = textBoxPrjctDesc.Text.Trim();
                        // The project is renamed through the iSCTL instance only when the trimmed
                        // description differs from the one stored in the project.
                        if (projectDescription != m_tProject.m_Description)
                        {
                            m_SctlDll.SCTL_ChangeProjectName(m_tProject, projectDescription);
                        }
                        // Once committed, the master choice is locked. Only
                        // AdaptSettingsForModuleType enables the radio buttons again.
                        this.radioButtonFSoEmasterYes.Enabled = false;
                        this.radioButtonFSoEmasterNo.Enabled = false;
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Tries to set the serial number in the drive parameter instance.
        /// </summary>
        /// <param name="tSctlDll">The instance of the SCTL singelton.</param>
        /// <param name="strSerialNo">The serial number to set.</param>
        /// <returns>True, if the serial number were set succesfully, otherwise false.</returns>
        public static bool SetSerialNumber(iSCTL tSctlDll, string strSerialNo)
        {
            // The serial number must have exactly 15 characters, the MaxLength of the text box,
            // and only ASCII letters and digits. Each failed rule shows a warning and returns
            // false. Any other length shows the too-short message. A null tSctlDll returns false
            // without a message, and a non-OK return code from SCTL_SetSerialNumber shows the
            // failed-to-apply warning.
            bool bRet = false;
            if (strSerialNo.Length == 15)
            {
                if (Regex.IsMatch(strSerialNo, "^[a-zA-Z0-9]+$"))
                {
                    if (tSctlDll != null)
                    {
                        if (tSctlDll.SCTL_SetSerialNumber(strSerialNo) == SCTL.E_SCTL_RET.SCTL_RET_OK)
                        {
                            bRet = true;
                        }
                        else
                        {
                            MessageBox.Show(string.Format(Properties.ASM7Strings.FailedToApplySerialNumberX0, strSerialNo),
                                Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(string.Format(Properties.ASM7Strings.InvalidSerialNumberX0, strSerialNo),
                        Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(string.Format(Properties.ASM7Strings.InvalidSerialNumberTooShortX0, strSerialNo),
                        Properties.Strings.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return bRet;
        }

        /// <summary>
        /// Returns the three parameter arrays themselves, not copies, so changes made through the
        /// list reach Parameters. When sltPrmtr is null the list is empty, even though only
        /// sltPrmtr is tested.
        /// </summary>
        public static List<string[]> GetUserInputValues()
        {
            List<string[]> strArray = new List<string[]>();
            if (Parameters.sltPrmtr != null)
            {
                strArray.Add(Parameters.Pc0070);
                strArray.Add(Parameters.Pc009E);
                strArray.Add(Parameters.Pc0F37);
            }
            return strArray;
        }

        /// <summary>
        /// Walks the saved project parameters and writes each value into the Parameters entry for
        /// its ident. General idents match the hex suffix of the array name (80 = 0x50 gives
        /// Pc0050). Index 1 takes the value and, for some idents, index 2 takes the formula. A
        /// duplicate ident leaves the last value written. Afterwards openExisting is set and the
        /// project description is stored.
        /// </summary>
        public void LoadExistingProjectValues()
        {
            for (int i = 0; i < m_tProject.m_Parameters.Length; i++)
            {
                switch (m_tProject.m_Parameters[i].m_ParamIdent)
                {
                    // Example of the ident-to-name rule: 80 is 0x50, so the value and formula go
                    // to Pc0050.
                    case 80:
                        Parameters.Pc0050[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0050[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);                        
                        break;
                    case 81:
                        Parameters.Pc0051[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 90:
                        Parameters.Pc005A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc005A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 92:
                        Parameters.Pc005C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 96:
                        Parameters.Pc0060[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0060[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 98:
                        Parameters.Pc0062[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 99:
                        Parameters.Pc0063[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 101:
                        Parameters.Pc0065[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 102:
                        Parameters.Pc0066[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 104:
                        Parameters.Pc0068[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 105:
                        Parameters.Pc0069[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0069[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 106:
                        Parameters.Pc006A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 107:
                        Parameters.Pc006B[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 108:
                        Parameters.Pc006C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc006C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 109:
                        Parameters.Pc006D[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 111:
                        Parameters.Pc006F[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 112:
                        // The address is rebuilt as "0x" plus four hex digits. Example: a stored
                        // value of 1 gives "0x0001", the same form CheckAndCommit writes and
                        // GeneralDeviceParamLoad parses.
                        Parameters.Pc0070[1] = "0x" + m_tProject.m_Parameters[i].m_iSelectedValue.ToString("X4");
                        break;
                    case 114:
                        Parameters.Pc0072[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0072[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 116:
                        Parameters.Pc0074[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0074[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 118:
                        Parameters.Pc0076[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0076[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 120:
                        Parameters.Pc0078[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0078[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 122:
                        Parameters.Pc007A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc007A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 124:
                        Parameters.Pc007C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc007C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 126:
                        Parameters.Pc007E[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc007E[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 128:
                        Parameters.Pc0080[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0080[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 130:
                        Parameters.Pc0082[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0082[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 132:
                        Parameters.Pc0084[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0084[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 134:
                        Parameters.Pc0086[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0086[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 136:
                        Parameters.Pc0088[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0088[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 138:
                        // Idents 138 to 149 take the string value m_sSelectedValue instead of the
                        // numeric one. getUserUnits joins these strings into the three unit
                        // strings.
                        Parameters.Pc008A[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        Parameters.Pc008A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 139:
                        Parameters.Pc008B[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 140:
                        Parameters.Pc008C[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 141:
                        Parameters.Pc008D[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 142:
                        Parameters.Pc008E[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 143:
                        Parameters.Pc008F[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 144:
                        Parameters.Pc0090[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 145:
                        Parameters.Pc0091[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 146:
                        Parameters.Pc0092[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 147:
                        Parameters.Pc0093[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 148:
                        Parameters.Pc0094[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 149:
                        Parameters.Pc0095[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 150:
                        Parameters.Pc0096[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc0096[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 151:
                        // Unlike its neighbours, this value is cast to UInt32 before it is
                        // converted to text, so it is written as an unsigned number.
                        Parameters.Pc0097[1] = Convert.ToString((UInt32)m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 153:
                        Parameters.Pc0099[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 154:
                        Parameters.Pc009A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc009A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 156:
                        Parameters.Pc009C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc009C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 158:
                        Parameters.Pc009E[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 159:
                        Parameters.Pc009F[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 192:
                        Parameters.Pc00C0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 193:
                        Parameters.Pc00C1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 194:
                        Parameters.Pc00C2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 195:
                        Parameters.Pc00C3[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 200:
                        Parameters.Pc00C8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 201:
                        Parameters.Pc00C9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 202:
                        Parameters.Pc00CA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 203:
                        Parameters.Pc00CB[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 208:
                        Parameters.Pc00D0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 209:
                        Parameters.Pc00D1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 210:
                        Parameters.Pc00D2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 211:
                        Parameters.Pc00D3[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 216:
                        Parameters.Pc00D8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 217:
                        Parameters.Pc00D9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 218:
                        Parameters.Pc00DA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 219:
                        Parameters.Pc00DB[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 224:
                        Parameters.Pc00E0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 225:
                        Parameters.Pc00E1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 226:
                        Parameters.Pc00E2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 232:
                        Parameters.Pc00E8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 233:
                        Parameters.Pc00E9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 234:
                        Parameters.Pc00EA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 236:
                        Parameters.Pc00EC[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 240:
                        Parameters.Pc00F0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        Parameters.Pc00F0[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 256:
                        Parameters.Pc0100[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 257:
                        Parameters.Pc0101[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 258:
                        Parameters.Pc0102[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 259:
                        Parameters.Pc0103[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 260:
                        Parameters.Pc0104[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    // Slot parameters start at 768 for slot index 0, and each further slot adds
                    // 128 (896, 1024, … 1920). Within a slot, offsets 0, 1, 16, 17, 18, 20, 22,
                    // 24, 26, 28, 30, 31 and 32 map to PORTA through STOPREACTION.
                    case 768:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 769:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 784:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 785:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 786:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 788:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 790:
                        Parameters.sltPrmtr[0][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 792:
                        Parameters.sltPrmtr[0][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 794:
                        Parameters.sltPrmtr[0][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 796:
                        Parameters.sltPrmtr[0][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 798:
                        Parameters.sltPrmtr[0][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 799:
                        Parameters.sltPrmtr[0][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 800:
                        Parameters.sltPrmtr[0][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    // 896 = 768 + 128, the first entry of slot index 1. The offsets that follow
                    // repeat the pattern of slot 0.
                    case 896:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 897:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 912:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 913:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 914:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 916:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 918:
                        Parameters.sltPrmtr[1][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 920:
                        Parameters.sltPrmtr[1][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 922:
                        Parameters.sltPrmtr[1][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 924:
                        Parameters.sltPrmtr[1][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 926:
                        Parameters.sltPrmtr[1][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 927:
                        Parameters.sltPrmtr[1][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 928:
                        Parameters.sltPrmtr[1][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1024:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1025:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1040:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1041:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1042:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1044:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1046:
                        Parameters.sltPrmtr[2][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1048:
                        Parameters.sltPrmtr[2][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1050:
                        Parameters.sltPrmtr[2][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1052:
                        Parameters.sltPrmtr[2][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1054:
                        Parameters.sltPrmtr[2][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1055:
                        Parameters.sltPrmtr[2][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1056:
                        Parameters.sltPrmtr[2][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1152:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1153:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1168:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1169:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1170:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1172:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1174:
                        Parameters.sltPrmtr[3][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1176:
                        Parameters.sltPrmtr[3][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1178:
                        Parameters.sltPrmtr[3][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1180:
                        Parameters.sltPrmtr[3][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1182:
                        Parameters.sltPrmtr[3][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1183:
                        Parameters.sltPrmtr[3][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1184:
                        Parameters.sltPrmtr[3][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1280:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1281:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1296:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1297:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1298:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1300:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1302:
                        Parameters.sltPrmtr[4][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1304:
                        Parameters.sltPrmtr[4][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1306:
                        Parameters.sltPrmtr[4][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1308:
                        Parameters.sltPrmtr[4][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1310:
                        Parameters.sltPrmtr[4][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1311:
                        Parameters.sltPrmtr[4][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1312:
                        Parameters.sltPrmtr[4][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1408:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1409:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1424:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1425:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1426:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1428:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1430:
                        Parameters.sltPrmtr[5][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1432:
                        Parameters.sltPrmtr[5][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1434:
                        Parameters.sltPrmtr[5][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1436:
                        Parameters.sltPrmtr[5][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1438:
                        Parameters.sltPrmtr[5][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1439:
                        Parameters.sltPrmtr[5][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1440:
                        Parameters.sltPrmtr[5][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1536:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1537:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1552:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1553:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1554:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1556:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1558:
                        Parameters.sltPrmtr[6][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1560:
                        Parameters.sltPrmtr[6][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1562:
                        Parameters.sltPrmtr[6][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1564:
                        Parameters.sltPrmtr[6][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1566:
                        Parameters.sltPrmtr[6][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1567:
                        Parameters.sltPrmtr[6][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1568:
                        Parameters.sltPrmtr[6][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1664:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1665:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1680:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1681:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1682:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1684:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1686:
                        Parameters.sltPrmtr[7][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1688:
                        Parameters.sltPrmtr[7][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1690:
                        Parameters.sltPrmtr[7][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1692:
                        Parameters.sltPrmtr[7][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1694:
                        Parameters.sltPrmtr[7][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1695:
                        Parameters.sltPrmtr[7][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1696:
                        Parameters.sltPrmtr[7][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1792:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1793:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1808:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1809:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1810:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1812:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1814:
                        Parameters.sltPrmtr[8][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1816:
                        Parameters.sltPrmtr[8][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1818:
                        Parameters.sltPrmtr[8][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1820:
                        Parameters.sltPrmtr[8][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1822:
                        Parameters.sltPrmtr[8][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1823:
                        Parameters.sltPrmtr[8][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1824:
                        Parameters.sltPrmtr[8][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1920:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1921:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1936:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1937:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1938:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1940:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1942:
                        Parameters.sltPrmtr[9][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1944:
                        Parameters.sltPrmtr[9][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1946:
                        Parameters.sltPrmtr[9][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1948:
                        Parameters.sltPrmtr[9][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1950:
                        Parameters.sltPrmtr[9][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1951:
                        Parameters.sltPrmtr[9][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1952:
                        Parameters.sltPrmtr[9][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    // 3895 is 0xF37. The whole word is loaded, and GeneralDeviceParamLoad later
                    // shows only its low byte as the encoder filter.
                    case 3895:
                        Parameters.Pc0F37[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    default:
                        //Since we are working on a slot based parameter system we need to check for parameters that do have parameter numbers in memory
                        //but are not supported since the referenced slot is not configured any longer
                        message = string.Format(Properties.ASM7Strings.ParameterIDX0NotFound, m_tProject.m_Parameters[i].m_ParamIdent);
                       // One modal information box appears for each unmatched entry, and the loop
                       // then continues with the next parameter.
                       MessageBox.Show(message, Properties.ASM7Strings.Info, buttonOK, iconInfo);
                        break;
                }
            }
            // Makes the next GeneralDeviceParamLoad refill the controls from the Parameters values
            // just written, rather than resetting them to defaults.
            setOpenExisting(true);
            setProjDesc(m_tProject.m_Description);
        }

        /// <summary>
        /// The Load event and VisibleChanged both lead to GeneralDeviceParamLoad, so the same
        /// filling logic serves the first display and later reloads.
        /// </summary>
        private void GeneralDeviceParam_Load(object sender, EventArgs e)
        {
            GeneralDeviceParamLoad();
        }

        /// <summary>
        /// Runs in two stages. Without a pending reload, the radio buttons are reset, and a new
        /// project also gets its defaults from Parameters. On a reload request or for an opened
        /// project, the controls are refilled from Parameters and the radio buttons are locked. In
        /// every case GeneralDeviceParamShow runs last and m_bParamLoaded becomes true.
        /// </summary>
        public void GeneralDeviceParamLoad()
        {
            if (!s_bReloadData)
            {
                // Unchecks and enables the radio buttons. For an opened project the second stage
                // checks one button again and disables both.
                AdaptSettingsForModuleType();

                if (!openExisting)
                {
                    radioButtonFSoEmasterYes.Checked = false;
                    radioButtonFSoEmasterNo.Checked = false;
                    textBoxFSoEaddress.Enabled = false;
                    groupBoxFSoEaddress.Visible = false;
                    textBoxLVDDT.Text = Parameters.Pc009E[1];
                    UInt16 usEncoderFilter = Convert.ToUInt16(Parameters.Pc0F37[1]);
                    // Only the low byte of Pc0F37 is shown. Example: "4624" is 0x1210, and 0x1210
                    // & 0xFF is 16, so the box shows "16".
                    textBoxEncoderFilter.Text = (usEncoderFilter & 0x00FF).ToString();
                }
            }
            if (s_bReloadData || openExisting)
            {
                // The address text is set before a radio button is checked. Checking one raises
                // CheckedChanged: No resets the text to 0x0000, and Yes with openExisting false
                // writes 0x0001.
                textBoxFSoEaddress.Text = Parameters.Pc0070[1];

                int iParam;
                // The stored text may be hex with a prefix or plain decimal. "0x0" written by
                // CheckAndCommit parses to 0 and selects No.
                if (Parameters.Pc0070[1].Contains("0x"))
                {
                    iParam = Convert.ToInt32(Parameters.Pc0070[1], 16);
                }
                else
                {
                    iParam = Convert.ToInt32(Parameters.Pc0070[1]);
                }
                if (iParam == 0)
                {
                    radioButtonFSoEmasterNo.Checked = true;
                    groupBoxFSoEaddress.Visible = false;
                }
                else
                {
                    radioButtonFSoEmasterYes.Checked = true;
                    groupBoxFSoEaddress.Visible = true;
                }                

                // On reload the master choice is shown but cannot be changed from this control.
                this.radioButtonFSoEmasterYes.Enabled = false;
                this.radioButtonFSoEmasterNo.Enabled = false;
                textBoxLVDDT.Text = Parameters.Pc009E[1];

                // The encoder filter is taken from the low byte again, as for new projects, so the
                // upper byte never appears in the text box.
                UInt16 usEncoderFilter = Convert.ToUInt16(Parameters.Pc0F37[1]);
                textBoxEncoderFilter.Text = (usEncoderFilter & 0x00FF).ToString();
            }


            // Copies the description and serial number from the project and sets the accept-all
            // button from the radio state.
            GeneralDeviceParamShow();
            m_bParamLoaded = true;
        }

        /// <summary>
        /// Checks if the user control was made visible.
        /// </summary>
        private void GeneralDeviceParam_VisibleChanged(object sender, EventArgs e)
        {
            // When the control becomes visible, a pending reload is done first. The description
            // and serial number are then refreshed from the project, and the flag is cleared so
            // each ReloadData call causes one refill. Hiding the control disables the accept-all
            // button.
            if (Visible == true)
            {
                if (GeneralDeviceParam.s_bReloadData)
                {
                    GeneralDeviceParamLoad();
                }
                GeneralDeviceParamShow();
                // Cleared only here. A reload done through the Load event alone leaves the flag
                // set for the next time the control is shown.
                GeneralDeviceParam.s_bReloadData = false;
            }
            else
            {
                FormMainDialogYA.enableAcceptAllButton(false);
            }
        }

        /// <summary>
        /// The accept-all button is enabled only after a master choice has been made. The
        /// description and serial text boxes are overwritten from the project, which discards any
        /// unsaved edits.
        /// </summary>
        public void GeneralDeviceParamShow()
        {
            if (radioButtonFSoEmasterYes.Checked || radioButtonFSoEmasterNo.Checked)
            {
                FormMainDialogYA.enableAcceptAllButton(true);
            }
            else
            {
                FormMainDialogYA.enableAcceptAllButton(false);
            }

            setProjDesc(m_tProject.m_Description);
            textBoxPrjctDesc.Text = m_tProject.m_Description;
            textBoxSerial.Text = m_tProject.m_SerialNumber;

        }
        #endregion

        /// <summary>
        /// First runs the per-slot PORTB check, which stops at the first failure. Then, if any
        /// slot's converted PORTA value is 12 or 16, at least one slot must have 18, or an error is
        /// shown. Example: slot index 2 holds 12 and no slot holds 18, so the check fails. A slot
        /// with 18 and no 12 or 16 anywhere passes.
        /// </summary>
        public bool DoPlausibilityCheck()
        {
            // plausibility check safe inputs
            if (!CheckSlotPlausabilityLVAI())
                return false;
            bool foundSCA_SLPpair = false;
            bool boolLvFound = false;
            // Exactly ten slots are scanned, so sltPrmtr must hold at least ten entries. The outer
            // loop stops as soon as a matching pair is found.
            for (int i = 0; i < 10; i++)
            {
                if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[i][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 12 ||
                    Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[i][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 16)
                {
                    boolLvFound = true;
                    for (int j = 0; j < 10; j++)
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[j][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 18)
                        {
                            foundSCA_SLPpair = true;
                            break;
                        }
                    }
                }
                if (foundSCA_SLPpair)
                {
                    break;
                }
            }

            if ((boolLvFound) && !foundSCA_SLPpair)
            {
                message = Properties.ASM7Strings.ForSafetyFunctionsSLPAndSCATheSafetyFuncti;
                MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each of the ten slots in order, a PORTB value whose conversion is 48 or more is
        /// passed with its 1-based slot number to checkLvPlausibilty. The first failing slot ends
        /// the scan. Example: slot 4 with a PORTB value of 49 has sltPrmtr[1] PORTA checked, and
        /// any message names slot 4.
        /// </summary>
        private bool CheckSlotPlausabilityLVAI()
        {
            bool bRet = false;
            // plausibility check slot 1
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[0][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[0][(int)SLTparameter.PORTB][1], 1);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 2
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[1][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[1][(int)SLTparameter.PORTB][1], 2);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 3
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[2][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[2][(int)SLTparameter.PORTB][1], 3);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 4
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[3][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[3][(int)SLTparameter.PORTB][1], 4);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 5
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[4][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[4][(int)SLTparameter.PORTB][1], 5);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 6
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[5][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[5][(int)SLTparameter.PORTB][1], 6);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 7
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[6][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[6][(int)SLTparameter.PORTB][1], 7);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 8
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[7][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[7][(int)SLTparameter.PORTB][1], 8);
                if (!bRet)
                {
                    return false;
                }
            }


            // plausibility check slot 9
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[8][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[8][(int)SLTparameter.PORTB][1], 9);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 10
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(Parameters.sltPrmtr[9][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(Parameters.sltPrmtr[9][(int)SLTparameter.PORTB][1], 10);
                if (!bRet)
                {
                    return false;
                }
            }
            return true;
        }
        #region user ctr events
        /// <summary>
        /// Blocks typed keys other than digits, control characters such as backspace, '.' and '-'.
        /// Text set by code or pasted is not filtered here, so CheckAndCommit still runs its range
        /// checks on both boxes that use this handler.
        /// </summary>
        private void numericTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accept only numeric input and -...
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) &&
                e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        ///     This method displays a quick info help for the control that was clicked by the user.
        /// </summary>
        /// <param name="sender">The object that issued this event.</param>
        /// <param name="e">Additional edvent information.</param>
        private void ShowParamHelp_Click(object sender, EventArgs e)
        {
            // The help topic is looked up by the clicked control's Name, so renaming one of the
            // help PictureBoxes in the designer changes which help entry is requested.
            FormMainDialogYA.ShowParameterHelp(((Control)sender).Name);
        }
        #endregion

    }
}
