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
        public ModuleDescription m_tModuleDesc = null;
        public ProjectDataSet m_tProject = null;

        private NumberFormatInfo invInfo;
        private bool gelungen;
        private bool portFisAnalog;
        private bool m_bParamLoaded;
        private string parameterTyp;
        private string units;
        private IOPortTemplate ioPortSlot;
        private List<DataEntry> cbSIL2entries;
        private List<DataEntry> cbPosUnitsEntries;
        private List<DataEntry> cbVelUnitsEntries;
        private List<DataEntry> cbSIL3entries;
        private MessageBoxButtons buttonOK = MessageBoxButtons.OK;
        private MessageBoxIcon iconInfo = MessageBoxIcon.None;
        private MessageBoxIcon iconError = MessageBoxIcon.None;
        private iSCTL m_SctlDll = null;
        private string posUnit;
        private string velUnit;
        private string accUnit;

        private string message;
        private string caption;

        private string projectDescription;
        private static bool s_bParameterValidated = false;
        private bool openExisting;
        public static bool s_bReloadData = false;
        public static bool s_bEditEnabled = true;

        #endregion

        #region delegate stuff

        private static CConfirmParamList.CommitParamValueDelegate _CommitParamValue = null;
        private static CConfirmParamList.RevokeParamValueDelegate _RevokeParamValue = null;

        public void SetCommitParamValueFunc(CConfirmParamList.CommitParamValueDelegate CommitParamValueFunc)
        {
            _CommitParamValue = CommitParamValueFunc;
        }

        public void SetRevokeParamValueFunc(CConfirmParamList.RevokeParamValueDelegate RevokeParamValueFunc)
        {
            _RevokeParamValue = RevokeParamValueFunc;
        }

        public static bool CommitParamValue(string ParamName, string ParamValue, string Formula)
        {
            bool bRet = false;
            if (_CommitParamValue != null)
            {
                bRet = _CommitParamValue.Invoke(ParamName, ParamValue, Formula);
            }
            return bRet;
        }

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
            this.radioButtonFSoEmasterYes.Checked = false;
            this.radioButtonFSoEmasterNo.Checked = false;
            this.textBoxFSoEaddress.Text = "0x0000";
            this.ioPortSlot = null;
            GeneralDeviceParam.s_bReloadData = false;
            GeneralDeviceParam.s_bEditEnabled = true;
        }

        public void setIOPortReference(IOPortTemplate tIOPorts)
        {
            ioPortSlot = tIOPorts;
        }


        public bool IsParamLoaded()
        {
            return m_bParamLoaded;
        }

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

        public bool IsModule01Selected()
        {
            if (m_tModuleDesc.ModulName == "SGD7S-OSB01A")
            {
                return true;
            }
            else
                return false;
        }

        public bool IsModule02Selected()
        {
            if (m_tModuleDesc.ModulName == "SGD7S-OSB02A")
            {
                return true;
            }
            else
                return false;
        }

        public bool FSoE_MasterIsPresent()
        {
            int checkValue;
            if (!(radioButtonFSoEmasterYes.Checked || radioButtonFSoEmasterNo.Checked))
            {
                if (EltaZameter.Pc0070[1].Contains("0x"))
                {
                    checkValue = Convert.ToInt32(EltaZameter.Pc0070[1], 16);
                }
                else
                {
                    checkValue = Convert.ToInt32(EltaZameter.Pc0070[1]);
                }
                if (checkValue != 0)
                    return true;
            }
            return radioButtonFSoEmasterYes.Checked;
        }
        #endregion

        #region total input and plausibility check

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

        public void PortFAnalogStatus(bool status)
        {
            portFisAnalog = status;
        }

        public string[] getUserUnits()
        {
            return new string[] {
                (EltaZameter.Pc008A[1] + EltaZameter.Pc008B[1] + EltaZameter.Pc008C[1] + EltaZameter.Pc008D[1]).Trim(),
                (EltaZameter.Pc008E[1] + EltaZameter.Pc008F[1] + EltaZameter.Pc0090[1] + EltaZameter.Pc0091[1]).Trim(),
                (EltaZameter.Pc0092[1] + EltaZameter.Pc0093[1] + EltaZameter.Pc0094[1] + EltaZameter.Pc0095[1]).Trim()
            };
        }

        public bool checkLvPlausibilty(string ConfigII, ushort sltNmberWithLvAi)
        {
            bool bRet = true;
            switch (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(ConfigII)).Substring(2), 16))
            {
                case 48:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi1, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 49:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi2, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi3, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 50:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi4, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi5, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 51:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi6, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi7, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 52:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi8, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi9, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 53:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi10, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi11, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 54:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi12, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi13, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 55:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi14, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi15, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 56:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi16, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi17, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
                case 57:
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 0)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi18, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                        else if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTA][1])).Substring(2), 16) < 7)
                        {
                            message = string.Format(Properties.ASM7Strings.InvalidConfigurationNNSlotX0IsConfiguredWi19, sltNmberWithLvAi);
                            MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                            bRet = false;
                        }
                    }
                    break;
            }

            return bRet;
        }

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

        public static void setEditEnabledState(bool bState)
        {
            s_bEditEnabled = bState;
        }

        public bool getOpenExisting()
        {
            return openExisting;
        }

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
            if (radioButtonFSoEmasterYes.Checked)
            {
                textBoxFSoEaddress.Enabled = true;
                groupBoxFSoEaddress.Visible = true;
                if (!openExisting)
                {
                    textBoxFSoEaddress.Text = "0x0001";
                }
            }
            else
            {
                textBoxFSoEaddress.Enabled = false;
                groupBoxFSoEaddress.Visible = false;
                textBoxFSoEaddress.Text = "0x0000";
            }
            FormMainDialogYA.enableAcceptAllButton(true);
        }

        /// <summary>
        ///     Clears the FSoE master selection, enables its radio buttons and disables the FSoE address input field
        /// </summary>
        private void AdaptSettingsForModuleType()
        {
                radioButtonFSoEmasterYes.Checked = false;
                radioButtonFSoEmasterNo.Checked = false;
                this.radioButtonFSoEmasterYes.Enabled = true;
                this.radioButtonFSoEmasterNo.Enabled = true;
                textBoxFSoEaddress.Enabled = false;
        }

        public string GetFSoE_Address()
        {
            return textBoxFSoEaddress.Text.Trim();
        }

        public bool CheckAndCommit()
        {
            int maxValue = 0;
            int minValue = 0;

            if (!IsModule01Selected() && !IsModule02Selected())
            {
                MessageBox.Show(Properties.ASM7Strings.ASM7ModuleTypeNotSelected,
                    Properties.ASM7Strings.Error, buttonOK, iconError);
                return false;
            }
            if (!(radioButtonFSoEmasterYes.Checked || radioButtonFSoEmasterNo.Checked))
            {
                MessageBox.Show(Properties.ASM7Strings.IsTheASM7ModuleConnectedNtoAnFSoEMasterOrN,
                    Properties.ASM7Strings.Error, buttonOK, iconError);
                return false;
            }

            if (FSoE_MasterIsPresent())
            {
                string strFSoEaddress = GetFSoE_Address();
                if (string.IsNullOrWhiteSpace(strFSoEaddress))
                {

                    message = Properties.ASM7Strings.TheFSoEAddressWasNotEntered;
                    MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                    textBoxFSoEaddress.Focus();
                    textBoxFSoEaddress.SelectAll();
                    return false;
                }
                if (strFSoEaddress.Length != 6 || !strFSoEaddress.Contains("0x") || strFSoEaddress.IndexOf("0x") != 0)
                {
                    message = Properties.ASM7Strings.TheFormatOfTheFSoEAddressIsIncorrectNNTheF;
                    MessageBox.Show(message, Properties.ASM7Strings.Error, buttonOK, iconError);
                    textBoxFSoEaddress.Focus();
                    textBoxFSoEaddress.SelectAll();
                    return false;
                }
                strFSoEaddress = strFSoEaddress.Remove(0, 2);

                try
                {
                    ushort usFSoEaddress_tmp = Convert.ToUInt16(strFSoEaddress, 16);
                    try
                    {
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
                        if (FSoE_MasterIsPresent())
                        {
                            strFSoEaddress_tmp = GetFSoE_Address();
                            if (strFSoEaddress_tmp.Length > 2)
                            {
                                if ((strFSoEaddress_tmp[0] == '0') && (strFSoEaddress_tmp[1] == 'x'))
                                {
                                    UInt16 cpy = Convert.ToUInt16(strFSoEaddress_tmp, 16);
                                    CultureInfo ci = new CultureInfo("en-US");
                                    strFSoEaddress_tmp = String.Format("0x{0}", cpy.ToString("X4", ci));
                                }
                            }
                            EltaZameter.Pc0070[1] = strFSoEaddress_tmp;
                        }
                        else
                        {
                            EltaZameter.Pc0070[1] = "0x0";
                        }
                        EltaZameter.Pc009E[1] = textBoxLVDDT.Text.Trim();
                        UInt16 tmp = Convert.ToUInt16(EltaZameter.Pc0F37[1]);
                        UInt16 encFilter = Convert.ToUInt16(textBoxEncoderFilter.Text.Trim());
                        tmp &= 255 << 8;//Upper 8 Bits kommen aus Memory, lower 8 Bits werden neu überschrieben
                        tmp |= encFilter;
                        EltaZameter.Pc0F37[1] = tmp.ToString();
                        projectDescription = textBoxPrjctDesc.Text.Trim();
                        if (projectDescription != m_tProject.m_Description)
                        {
                            m_SctlDll.SCTL_ChangeProjectName(m_tProject, projectDescription);
                        }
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

        public static List<string[]> GetUserInputValues()
        {
            List<string[]> strArray = new List<string[]>();
            if (EltaZameter.sltPrmtr != null)
            {
                strArray.Add(EltaZameter.Pc0070);
                strArray.Add(EltaZameter.Pc009E);
                strArray.Add(EltaZameter.Pc0F37);
            }
            return strArray;
        }

        public void LoadExistingProjectValues()
        {
            for (int i = 0; i < m_tProject.m_Parameters.Length; i++)
            {
                switch (m_tProject.m_Parameters[i].m_ParamIdent)
                {
                    case 80:
                        EltaZameter.Pc0050[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0050[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);                        
                        break;
                    case 81:
                        EltaZameter.Pc0051[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 90:
                        EltaZameter.Pc005A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc005A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 92:
                        EltaZameter.Pc005C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 96:
                        EltaZameter.Pc0060[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0060[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 98:
                        EltaZameter.Pc0062[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 99:
                        EltaZameter.Pc0063[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 101:
                        EltaZameter.Pc0065[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 102:
                        EltaZameter.Pc0066[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 104:
                        EltaZameter.Pc0068[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 105:
                        EltaZameter.Pc0069[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0069[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 106:
                        EltaZameter.Pc006A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 107:
                        EltaZameter.Pc006B[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 108:
                        EltaZameter.Pc006C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc006C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 109:
                        EltaZameter.Pc006D[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 111:
                        EltaZameter.Pc006F[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 112:
                        EltaZameter.Pc0070[1] = "0x" + m_tProject.m_Parameters[i].m_iSelectedValue.ToString("X4");
                        break;
                    case 114:
                        EltaZameter.Pc0072[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0072[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 116:
                        EltaZameter.Pc0074[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0074[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 118:
                        EltaZameter.Pc0076[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0076[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 120:
                        EltaZameter.Pc0078[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0078[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 122:
                        EltaZameter.Pc007A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc007A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 124:
                        EltaZameter.Pc007C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc007C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 126:
                        EltaZameter.Pc007E[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc007E[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 128:
                        EltaZameter.Pc0080[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0080[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 130:
                        EltaZameter.Pc0082[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0082[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 132:
                        EltaZameter.Pc0084[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0084[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 134:
                        EltaZameter.Pc0086[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0086[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 136:
                        EltaZameter.Pc0088[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0088[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 138:
                        EltaZameter.Pc008A[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        EltaZameter.Pc008A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 139:
                        EltaZameter.Pc008B[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 140:
                        EltaZameter.Pc008C[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 141:
                        EltaZameter.Pc008D[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 142:
                        EltaZameter.Pc008E[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 143:
                        EltaZameter.Pc008F[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 144:
                        EltaZameter.Pc0090[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 145:
                        EltaZameter.Pc0091[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 146:
                        EltaZameter.Pc0092[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 147:
                        EltaZameter.Pc0093[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 148:
                        EltaZameter.Pc0094[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 149:
                        EltaZameter.Pc0095[1] = m_tProject.m_Parameters[i].m_sSelectedValue;
                        break;
                    case 150:
                        EltaZameter.Pc0096[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc0096[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 151:
                        EltaZameter.Pc0097[1] = Convert.ToString((UInt32)m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 153:
                        EltaZameter.Pc0099[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 154:
                        EltaZameter.Pc009A[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc009A[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 156:
                        EltaZameter.Pc009C[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc009C[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 158:
                        EltaZameter.Pc009E[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 159:
                        EltaZameter.Pc009F[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 192:
                        EltaZameter.Pc00C0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 193:
                        EltaZameter.Pc00C1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 194:
                        EltaZameter.Pc00C2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 195:
                        EltaZameter.Pc00C3[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 200:
                        EltaZameter.Pc00C8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 201:
                        EltaZameter.Pc00C9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 202:
                        EltaZameter.Pc00CA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 203:
                        EltaZameter.Pc00CB[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 208:
                        EltaZameter.Pc00D0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 209:
                        EltaZameter.Pc00D1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 210:
                        EltaZameter.Pc00D2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 211:
                        EltaZameter.Pc00D3[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 216:
                        EltaZameter.Pc00D8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 217:
                        EltaZameter.Pc00D9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 218:
                        EltaZameter.Pc00DA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 219:
                        EltaZameter.Pc00DB[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 224:
                        EltaZameter.Pc00E0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 225:
                        EltaZameter.Pc00E1[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 226:
                        EltaZameter.Pc00E2[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 232:
                        EltaZameter.Pc00E8[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 233:
                        EltaZameter.Pc00E9[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 234:
                        EltaZameter.Pc00EA[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 236:
                        EltaZameter.Pc00EC[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 240:
                        EltaZameter.Pc00F0[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        EltaZameter.Pc00F0[2] = Convert.ToString(m_tProject.m_Parameters[i].m_sParamFormula);
                        break;
                    case 256:
                        EltaZameter.Pc0100[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 257:
                        EltaZameter.Pc0101[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 258:
                        EltaZameter.Pc0102[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 259:
                        EltaZameter.Pc0103[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 260:
                        EltaZameter.Pc0104[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 768:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 769:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 784:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 785:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 786:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 788:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 790:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 792:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 794:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 796:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 798:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 799:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 800:
                        EltaZameter.sltPrmtr[0][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 896:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 897:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 912:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 913:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 914:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 916:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 918:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 920:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 922:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 924:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 926:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 927:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 928:
                        EltaZameter.sltPrmtr[1][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1024:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1025:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1040:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1041:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1042:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1044:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1046:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1048:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1050:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1052:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1054:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1055:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1056:
                        EltaZameter.sltPrmtr[2][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1152:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1153:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1168:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1169:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1170:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1172:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1174:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1176:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1178:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1180:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1182:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1183:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1184:
                        EltaZameter.sltPrmtr[3][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1280:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1281:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1296:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1297:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1298:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1300:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1302:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1304:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1306:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1308:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1310:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1311:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1312:
                        EltaZameter.sltPrmtr[4][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1408:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1409:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1424:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1425:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1426:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1428:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1430:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1432:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1434:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1436:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1438:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1439:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1440:
                        EltaZameter.sltPrmtr[5][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1536:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1537:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1552:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1553:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1554:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1556:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1558:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1560:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1562:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1564:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1566:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1567:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1568:
                        EltaZameter.sltPrmtr[6][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1664:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1665:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1680:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1681:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1682:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1684:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1686:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1688:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1690:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1692:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1694:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1695:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1696:
                        EltaZameter.sltPrmtr[7][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1792:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1793:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1808:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1809:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1810:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1812:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1814:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1816:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1818:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1820:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1822:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1823:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1824:
                        EltaZameter.sltPrmtr[8][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1920:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTA][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1921:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTB][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1936:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTC][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1937:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTD][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1938:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTE][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1940:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTF][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1942:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTG][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1944:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.POSUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1946:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.VELUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1948:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.ACCUNIT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1950:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.E1CONST][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1951:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.E1DIRCT][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 1952:
                        EltaZameter.sltPrmtr[9][(int)SLTparameter.STOPREACTION][1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    case 3895:
                        EltaZameter.Pc0F37[1] = Convert.ToString(m_tProject.m_Parameters[i].m_iSelectedValue);
                        break;
                    default:
                        //Since we are working on a slot based parameter system we need to check for parameters that do have parameter numbers in memory
                        //but are not supported since the referenced slot is not configured any longer
                        message = string.Format(Properties.ASM7Strings.ParameterIDX0NotFound, m_tProject.m_Parameters[i].m_ParamIdent);
                       MessageBox.Show(message, Properties.ASM7Strings.Info, buttonOK, iconInfo);
                        break;
                }
            }
            setOpenExisting(true);
            setProjDesc(m_tProject.m_Description);
        }

        private void GeneralDeviceParam_Load(object sender, EventArgs e)
        {
            GeneralDeviceParamLoad();
        }

        public void GeneralDeviceParamLoad()
        {
            if (!s_bReloadData)
            {
                AdaptSettingsForModuleType();

                if (!openExisting)
                {
                    radioButtonFSoEmasterYes.Checked = false;
                    radioButtonFSoEmasterNo.Checked = false;
                    textBoxFSoEaddress.Enabled = false;
                    groupBoxFSoEaddress.Visible = false;
                    textBoxLVDDT.Text = EltaZameter.Pc009E[1];
                    UInt16 gasfd = Convert.ToUInt16(EltaZameter.Pc0F37[1]);
                    textBoxEncoderFilter.Text = (gasfd & 0x00FF).ToString();
                }
            }
            if (s_bReloadData || openExisting)
            {
                textBoxFSoEaddress.Text = EltaZameter.Pc0070[1];

                int iParam;
                if (EltaZameter.Pc0070[1].Contains("0x"))
                {
                    iParam = Convert.ToInt32(EltaZameter.Pc0070[1], 16);
                }
                else
                {
                    iParam = Convert.ToInt32(EltaZameter.Pc0070[1]);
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

                this.radioButtonFSoEmasterYes.Enabled = false;
                this.radioButtonFSoEmasterNo.Enabled = false;
                textBoxLVDDT.Text = EltaZameter.Pc009E[1];

                UInt16 gasfd = Convert.ToUInt16(EltaZameter.Pc0F37[1]);
                textBoxEncoderFilter.Text = (gasfd & 0x00FF).ToString();
            }


            GeneralDeviceParamShow();
            m_bParamLoaded = true;
        }

        /// <summary>
        /// Checks if the user control was made visible.
        /// </summary>
        private void GeneralDeviceParam_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == true)
            {
                if (GeneralDeviceParam.s_bReloadData)
                {
                    GeneralDeviceParamLoad();
                }
                GeneralDeviceParamShow();
                GeneralDeviceParam.s_bReloadData = false;
            }
            else
            {
                FormMainDialogYA.enableAcceptAllButton(false);
            }
        }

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

        public bool DoPlausibilityCheck()
        {
            // plausibility check safe inputs
            if (!CheckSlotPlausabilityLVAI())
                return false;
            bool foundSCA_SLPpair = false;
            bool boolLvFound = false;
            for (int i = 0; i < 10; i++)
            {
                if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[i][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 12 ||
                    Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[i][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 16)
                {
                    boolLvFound = true;
                    for (int j = 0; j < 10; j++)
                    {
                        if (Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[j][(int)SLTparameter.PORTA][1])).Substring(2), 16) == 18)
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

        private bool CheckSlotPlausabilityLVAI()
        {
            bool bRet = false;
            // plausibility check slot 1
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[0][(int)SLTparameter.PORTB][1], 1);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 2
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[1][(int)SLTparameter.PORTB][1], 2);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 3
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[2][(int)SLTparameter.PORTB][1], 3);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 4
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[3][(int)SLTparameter.PORTB][1], 4);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 5
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[4][(int)SLTparameter.PORTB][1], 5);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 6
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[5][(int)SLTparameter.PORTB][1], 6);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 7
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[6][(int)SLTparameter.PORTB][1], 7);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 8
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[7][(int)SLTparameter.PORTB][1], 8);
                if (!bRet)
                {
                    return false;
                }
            }


            // plausibility check slot 9
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[8][(int)SLTparameter.PORTB][1], 9);
                if (!bRet)
                {
                    return false;
                }
            }

            // plausibility check slot 10
            if (!(Convert.ToUInt16(GlobalMembers.dez2Hex16Bit(Convert.ToUInt16(EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTB][1])).Substring(2), 16) < 48))
            {
                bRet = checkLvPlausibilty(EltaZameter.sltPrmtr[9][(int)SLTparameter.PORTB][1], 10);
                if (!bRet)
                {
                    return false;
                }
            }
            return true;
        }
        #region user ctr events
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
            FormMainDialogYA.ShowParameterHelp(((Control)sender).Name);
        }
        #endregion

    }
}
