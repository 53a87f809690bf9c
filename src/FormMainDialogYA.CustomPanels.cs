/*
 * Runs the parameter view in custom mode. Each parameter group button (General, Motor, User units,
 * Port, Slot) gets a panel that is built on first use, shown in the parameter table and committed
 * through a confirmation pop-up. The groups form a chain: Motor needs General validated, Port
 * needs General and Motor, and Slots need all three. Static validated flags on the panel classes
 * carry that chain state between calls. SetGroupButtonBackColor and AcceptAllParametersCustom turn
 * commit counts or confirm results into red, light-green or neutral button colors and enabled
 * flags. Expert mode switches the chain off, and the same class also imports password-checked
 * container files and loads help texts from XML into a lookup.
 */
using SCTLParamView;
using Utilities;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
namespace ELTAZA
{
    public partial class FormMainDialogYA : Form
    {
        #region CUSTOM_PANELS
        /// <summary>
        /// Delete all previously stored control panel referenced by member variables.
        /// </summary>
        private void DeleteCustomDialogs()
        {
            // Each panel is disposed only if it exists and is still alive, so a second call in a
            // row changes nothing.
            if (m_tGeneralDevParam != null && !m_tGeneralDevParam.IsDisposed)
            {
                m_tGeneralDevParam.Dispose();
            }
            if (m_tMotorEncParam != null && !m_tMotorEncParam.IsDisposed)
            {
                m_tMotorEncParam.Dispose();
            }
            if (m_tUserUnits != null && !m_tUserUnits.IsDisposed)
            {
                m_tUserUnits.Dispose();
            }
            if (m_tIOPorts != null && !m_tIOPorts.IsDisposed)
            {
                m_tIOPorts.Dispose();
            }
            // Entries of the slot array stay null for slots that were never opened, so each entry
            // is checked on its own.
            if (m_atSlots != null)
            {
                foreach (var pSlot in m_atSlots)
                {
                    if (pSlot != null && !pSlot.IsDisposed)
                    {
                        pSlot.Dispose();
                    }
                }
            }

            // Clearing the references makes DisplayParameterCustomDialog build fresh panels on its
            // next call, and a null m_atSlots makes it allocate a new slot array.
            m_tGeneralDevParam = null;
            m_tMotorEncParam = null;
            m_tUserUnits = null;
            m_tIOPorts = null;
            m_atSlots = null;
        }

        /// <summary>
        /// Gets the input values that correspond to the supplied group name.
        /// 
        /// InputParam - Parameter meta data and user input (current value) combined.
        /// </summary>
        /// <param name="strGroupName">Group name corresponds to the property name of the parameter group.</param>
        /// <returns>Null if there is no values for the group or otherwise a list of (userinput) string arrays each containing the parameters attributes.</returns>
        private List<string[]> GetGroupInputValues(string strGroupName)
        {
            // Group names are matched by substring in a fixed order and the first match wins. The
            // result stays null for Brake groups, for names with no known keyword and for slot
            // names whose number is not positive.
            List<string[]> lstInputValues = null;
            if (strGroupName.Contains("General"))
            {
                lstInputValues = GeneralDeviceParam.GetUserInputValues();
            }
            else if (strGroupName.Contains("Motor"))
            {
                lstInputValues = MotorEncoderParam.GetUserInputValues();
            }
            else if (strGroupName.Contains("User"))
            {
                // The user units group gets the motor and encoder input list, the same one the
                // Motor branch returns.
                lstInputValues = MotorEncoderParam.GetUserInputValues();
            }
            else if (strGroupName.Contains("Port"))
            {
                lstInputValues = IOPortTemplate.GetUserInputValues();
            }
            else if (strGroupName.Contains("Brake"))
            {
            }
            else if (strGroupName.Contains("Slot_"))
            {
                // Slot values are fetched by module name and slot number, so m_tModuleDesc must be
                // set before a slot group is queried.
                int iSlotNo = GetSlotNumberFromName(strGroupName);
                if (iSlotNo > 0)
                {
                    lstInputValues = SlotTemplate.GetUserInputValues(m_tModuleDesc.ModulName, iSlotNo);
                }
            }
            return lstInputValues;
        }
        /// <summary>
        /// Sets the color of the button -> background will be groupbox like if no input needed or red/green if there is data to commit.
        /// </summary>
        /// <param name="rbGroup"></param>
        private void SetGroupButtonBackColor(RadioButton rbGroup)
        {

            // Outside the custom view, the else branch at the end gives every button the neutral
            // group box color and enables it, so expert mode has no ordering chain.
            if (m_bParameterCustomView)
            {
                if (IsProjectValid())
                {
                    List<string[]> lstInputValues = null;

                    // The button's Name is the group name for every substring check below.
                    string strGroupName = rbGroup.Name;

                    // a special case to enable/disable the user units GUI el.
                    // Because it is always predefined it has the same properties as motor & encoder
                    if (strGroupName.Contains("User"))
                    {
                        // The user units group has no inputs of its own, so it copies color and
                        // enabled state from the motor button. lstInputValues stays null here, and
                        // the final else branch does not touch its Enabled value.
                        RadioButton pMotorGroup = GetNamedGroupButton("2_Motor_and_Encoder_Parameters");
                        if (pMotorGroup != null)
                        {
                            rbGroup.BackColor = pMotorGroup.BackColor;
                            rbGroup.Enabled = pMotorGroup.Enabled;
                        }
                        else
                        {
                            // With no motor button present, the motor group's static validated
                            // flag decides. The color turns light green only when that flag is
                            // set; otherwise the old color is kept.
                            rbGroup.Enabled = MotorEncoderParam.getValidatedState();
                            if (rbGroup.Enabled)
                            {
                                rbGroup.BackColor = System.Drawing.Color.LightGreen;
                                rbGroup.Tag = "Committed";
                            }
                        }
                    }
                    else
                    {
                        lstInputValues = GetGroupInputValues(strGroupName);
                    }
                    if (lstInputValues != null)
                    {
                        // The number of uncommitted entries picks one of three states. With 5
                        // input values, 5 uncommitted gives the neutral state, 2 gives red and 0
                        // gives light green. An empty list always lands in the neutral branch
                        // because 0 >= 0.
                        int iUncommitted = CConfirmParamList.CountUncommitted(m_tModuleDesc, m_tProject, lstInputValues);
                        if (iUncommitted >= lstInputValues.Count)
                        {
                            // A red button keeps its color and tag here, so an earlier failed
                            // confirmation stays visible until the group is fully committed.
                            if (rbGroup.BackColor != Color.Red)
                            {
                                rbGroup.BackColor = groupBoxParam.BackColor;
                                rbGroup.Tag = "Undefined";
                            }
                            // Each branch clears the group's validated flag and enables the button
                            // only if every earlier group in the chain is validated. General has
                            // no predecessor and is always enabled.
                            if (strGroupName.Contains("General"))
                            {
                                GeneralDeviceParam.setValidatedState(false);
                                rbGroup.Enabled = true;
                            }
                            else if (strGroupName.Contains("Motor"))
                            {
                                MotorEncoderParam.setValidatedState(false);
                                rbGroup.Enabled = GeneralDeviceParam.getValidatedState();
                            }
                            else if (strGroupName.Contains("Port"))
                            {
                                IOPortTemplate.setValidatedState(false);
                                rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState();
                            }
                            else if (strGroupName.Contains("Slot_"))
                            {
                                // A slot group invalidates only its own slot number, while its
                                // button still follows the General, Motor and Port flags.
                                int iSlotNo = GetSlotNumberFromName(strGroupName);
                                if (iSlotNo > 0)
                                {
                                    SlotTemplate.setValidatedState(iSlotNo, false);
                                }
                                rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState() && IOPortTemplate.getValidatedState();
                            }
                        }
                        else
                            if (iUncommitted > 0)
                            {
                                // A partial commit marks the group as an error. The per-group
                                // branches below then apply the chain rule again, which can
                                // disable the button even though it is red.
                                rbGroup.BackColor = System.Drawing.Color.Red;
                                rbGroup.Enabled = true;
                                rbGroup.Tag = "Error";
                                if (strGroupName.Contains("General"))
                                {
                                    GeneralDeviceParam.setValidatedState(false);
                                }
                                else if (strGroupName.Contains("Motor"))
                                {
                                    MotorEncoderParam.setValidatedState(false);
                                    rbGroup.Enabled = GeneralDeviceParam.getValidatedState();
                                    // An unvalidated motor group also resets the user units button
                                    // to neutral, because that button mirrors the motor one.
                                    SetParamGroupBackColor("3_User_Unit_Encoder_Parameters", groupBoxParam.BackColor);
                                }
                                else if (strGroupName.Contains("Port"))
                                {
                                    IOPortTemplate.setValidatedState(false);
                                    rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState();
                                }
                                else if (strGroupName.Contains("Slot_"))
                                {
                                    int iSlotNo = GetSlotNumberFromName(strGroupName);
                                    if (iSlotNo > 0)
                                    {
                                        SlotTemplate.setValidatedState(iSlotNo, false);
                                    }
                                    rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState() && IOPortTemplate.getValidatedState();

                                }
                            }
                            else
                                if (iUncommitted == 0)
                                {
                                    // When all values are committed, the group is validated. As in
                                    // the other states, its enabled flag still depends on its
                                    // predecessors.
                                    rbGroup.BackColor = System.Drawing.Color.LightGreen;
                                    rbGroup.Enabled = true;
                                    rbGroup.Tag = "Committed";
                                    if (strGroupName.Contains("General"))
                                    {
                                        GeneralDeviceParam.setValidatedState(true);
                                    }
                                    else if (strGroupName.Contains("Motor"))
                                    {
                                        MotorEncoderParam.setValidatedState(true);
                                        // For this one module name the port group needs no input,
                                        // so validating the motor group also validates the ports.
                                        // AcceptAllParametersCustom applies the same rule.
                                        if (m_tModuleDesc.ModulName == "SGD7S-OSB01A")
                                        {
                                            IOPortTemplate.setValidatedState(true);
                                        }
                                        rbGroup.Enabled = GeneralDeviceParam.getValidatedState();
                                        // The user units button takes over the light green of the
                                        // motor button.
                                        SetParamGroupBackColor("3_User_Unit_Encoder_Parameters", rbGroup.BackColor);
                                    }
                                    else if (strGroupName.Contains("Port"))
                                    {
                                        IOPortTemplate.setValidatedState(true);
                                        rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState();
                                    }
                                    else if (strGroupName.Contains("Slot_"))
                                    {
                                        int iSlotNo = GetSlotNumberFromName(strGroupName);
                                        if (iSlotNo > 0)
                                        {
                                            SlotTemplate.setValidatedState(iSlotNo, true);
                                        }
                                        rbGroup.Enabled = GeneralDeviceParam.getValidatedState() && MotorEncoderParam.getValidatedState() && IOPortTemplate.getValidatedState();
                                    }
                                }
                    }
                    else
                    {
                        // With no input list the group is simply enabled, except user units, whose
                        // state was already copied from the motor button above.
                        if (!strGroupName.Contains("User"))
                            rbGroup.Enabled = true;
                    }
                }
                else
                {
                    // Without a valid project the passed button is left as it is, and only the
                    // General group, the start of the chain, is enabled.
                    EnableParamGroupButton("General", true);
                }
            }
            else
            {
                rbGroup.BackColor = groupBoxParam.BackColor;
                rbGroup.Enabled = true;
            }
        }
        /// <summary>
        /// Called from outside clears the group lock state (red/green).
        /// </summary>
        /// <param name="strGroupName"></param>
        public static void RevokeCommittedState(string strGroupName)
        {
            // Static entry point for other classes. It works through the stored dialog instance
            // s_mainDlg and does nothing if no instance is stored, the project is invalid or the
            // custom view is inactive.
            if (s_mainDlg != null)
            {
                if (s_mainDlg.IsProjectValid() && IsCustomViewActive())
                {
                    s_mainDlg.RestoreParamGroupBackColor(strGroupName);
                }
            }
        }
        /// <summary>
        /// Confirms all Saftey Module parameters and change state color
        /// </summary>
        private void AcceptAllParametersCustom()
        {
            // Starts empty, so that with an empty group list the color and lock calls at the end
            // still get a defined name.
            string strGroupName = "";
            string strGroupDesc = "";

            // The neutral group box color is the default result. It changes only when a commit is
            // finalized and the confirm dialog then decides between green and red.
            Color tBackColor = this.groupBoxParam.BackColor;
            // Because of the break at the end of the loop body, only the first entry of
            // m_setGroupList is processed per call.
            foreach (var tItem in m_setGroupList)
            {
                strGroupName = tItem.Item1;
                strGroupDesc = tItem.Item2;
                if (strGroupName.Contains("General"))
                {
                    if (m_tGeneralDevParam != null && !m_tGeneralDevParam.IsDisposed)
                    {
                        bool bIsFinalized = false;
                        // An exception from CheckAndCommit is logged and handled like an
                        // unfinished commit: the confirm dialog is skipped and the color stays
                        // neutral.
                        try
                        {
                            bIsFinalized = m_tGeneralDevParam.CheckAndCommit();
                        }
                        catch (Exception ex)
                        {
                            logMessage(eErrorType.ERR_CRITICAL, "CheckAndCommit failed with: " + ex.Message);
                        }
                        if (bIsFinalized)
                        {
                            List<string[]> lstInputValues = GeneralDeviceParam.GetUserInputValues();
                            // ShowConfirmDialog returns true only when the user answers Yes. On
                            // any other answer it has already revoked the checked values.
                            if (ShowConfirmDialog(lstInputValues, strGroupDesc))
                            {
                                tBackColor = Color.LightGreen;

                                // we have to disable the basic application change after confirming
                                GeneralDeviceParam.setValidatedState(true);

                                // Confirming General unlocks Motor and User units at once. Port
                                // and Slots open only if their own predecessors are already
                                // validated, so confirming General again after later groups
                                // restores the whole chain.
                                EnableParamGroupButton("Motor", true);
                                EnableParamGroupButton("User", true);
                                // the port depends on the motor settings as well
                                if (MotorEncoderParam.getValidatedState())
                                {
                                    EnableParamGroupButton("Port", true);
                                    // slot depend on the ports settings as well
                                    if (IOPortTemplate.getValidatedState())
                                    {
                                        EnableParamGroupButton("Slot_", true);
                                    }
                                }
                            }
                            else
                            {
                                // A rejected General confirmation invalidates the group and
                                // disables every dependent button, since all of them require
                                // General.
                                tBackColor = Color.Red;
                                GeneralDeviceParam.setValidatedState(false);
                                EnableParamGroupButton("Motor", false);
                                EnableParamGroupButton("User", false);
                                EnableParamGroupButton("Port", false);
                                EnableParamGroupButton("Slot_", false);
                            }
                        }

                    }
                }
                else if (strGroupName.Contains("Motor"))
                {
                    if (m_tMotorEncParam != null && !m_tMotorEncParam.IsDisposed)
                    {
                        bool bIsFinalized = false;
                        try
                        {
                            bIsFinalized = m_tMotorEncParam.CheckAndCommit();
                        }
                        catch (Exception ex)
                        {
                            logMessage(eErrorType.ERR_CRITICAL, "CheckAndCommit failed with: " + ex.Message);
                        }
                        if (bIsFinalized)
                        {
                            List<string[]> lstInputValues = MotorEncoderParam.GetUserInputValues();
                            if (ShowConfirmDialog(lstInputValues, strGroupDesc))
                            {
                                tBackColor = Color.LightGreen;

                                MotorEncoderParam.setValidatedState(true);
                                // A confirmed motor group enables Port. Slots follow when the
                                // ports are already validated, or for the one module name below,
                                // where the ports are validated implicitly.
                                EnableParamGroupButton("Port", true);
                                // SGD-OSB is used for saftey module port interface. No additional input for 
                                // port to module assignment is required. Proceed directy with slots onfirmation.
                                if (m_tModuleDesc.ModulName == "SGD7S-OSB01A")
                                {
                                    IOPortTemplate.setValidatedState(true);
                                    EnableParamGroupButton("Slot_", true);
                                }
                                else if (IOPortTemplate.getValidatedState())
                                {
                                    EnableParamGroupButton("Slot_", true);
                                }
                                // The user units button mirrors the confirmed result: light green,
                                // enabled and tagged Committed.
                                RadioButton pGroupButton = GetNamedGroupButton("3_User_Unit_Encoder_Parameters");
                                if (pGroupButton != null)
                                {
                                    pGroupButton.BackColor = tBackColor;
                                    pGroupButton.Enabled = true;
                                    pGroupButton.Tag = "Committed";
                                }
                                // After confirmation, the motor panel's basic application and
                                // motor type selectors are locked against further change.
                                m_tMotorEncParam.DisableBasicApplicationChange();
                                m_tMotorEncParam.DisableMotorTypeChange();

                            }
                            else
                            {
                                // On rejection, Port and Slots are disabled, and the user units
                                // button becomes neutral, disabled and tagged Error.
                                tBackColor = Color.Red;
                                MotorEncoderParam.setValidatedState(false);
                                EnableParamGroupButton("Port", false);
                                EnableParamGroupButton("Slot_", false);
                                RadioButton pGroupButton = GetNamedGroupButton("3_User_Unit_Encoder_Parameters");
                                if (pGroupButton != null)
                                {
                                    pGroupButton.BackColor = this.groupBoxParam.BackColor;
                                    pGroupButton.Enabled = false;
                                    pGroupButton.Tag = "Error";
                                }
                            }
                        }
                        else
                        {
                            // An unfinished motor commit only resets the user units button here.
                            // The motor button itself gets the neutral color at the end of the
                            // method.
                            SetParamGroupBackColor("3_User_Unit_Encoder_Parameters", this.groupBoxParam.BackColor);
                        }
                    }
                }
                else if (strGroupName.Contains("User"))
                {
                    // nothing to do
                }
                else if (strGroupName.Contains("Port"))
                {
                    if (m_tIOPorts != null && !m_tIOPorts.IsDisposed)
                    {
                        bool bIsFinalized = false;
                        try
                        {
                            bIsFinalized = m_tIOPorts.CheckAndCommit();
                        }
                        catch (Exception ex)
                        {
                            logMessage(eErrorType.ERR_CRITICAL, "CheckAndCommit failed with: " + ex.Message);
                        }
                        if (bIsFinalized)
                        {
                            List<string[]> lstInputValues = IOPortTemplate.GetUserInputValues();
                            if (ShowConfirmDialog(lstInputValues, strGroupDesc))
                            {
                                // Confirmed ports validate their group and enable the Slot
                                // buttons, while rejected ports disable them.
                                tBackColor = Color.LightGreen;
                                IOPortTemplate.setValidatedState(true);
                                EnableParamGroupButton("Slot_", true);
                            }
                            else
                            {
                                tBackColor = Color.Red;
                                IOPortTemplate.setValidatedState(false);
                                EnableParamGroupButton("Slot_", false);
                            }
                        }
                    }
                }
                else if (strGroupName.Contains("Brake"))
                {
                }
                else if (strGroupName.Contains("Slot_"))
                {
                    // Slot confirmation is delegated, and it returns either the unchanged color or
                    // the result of the confirm dialog.
                    int iSlotNo = GetSlotNumberFromName(strGroupName);
                    if (iSlotNo > 0)
                    {
                        tBackColor = ConfirmSlotParameters(iSlotNo, strGroupDesc, tBackColor);
                    }
                }
                break;
            }
            // The processed group's button gets the resulting color, then its lock state is
            // refreshed. With an empty group list, the empty name is passed.
            SetParamGroupBackColor(strGroupName, tBackColor);
            RadioButton rbGroup = GetNamedGroupButton(strGroupName);
            if (rbGroup != null)
            {
                SetParamGroupLockState(rbGroup);
            }
        }
        /// <summary>
        /// Confirm slot assignements of the module to the current motion devices' slot.
        /// </summary>
        /// <param name="iSlotNo">slot numer as part of the maximum of 10</param>
        /// <param name="strGroupDesc">the parameter group that the temporary data of the slot is linked to</param>
        /// <param name="tBackColor">the color of the group button</param>
        /// <returns></returns>
        private Color ConfirmSlotParameters(int iSlotNo, string strGroupDesc, Color tBackColor)
        {
            // Slot numbers start at 1 and the array at 0, so slot 3 uses index 2. The check admits
            // indices 0 to 9 only.
            int iSlotIndex = iSlotNo - 1;
            if (m_atSlots != null && iSlotIndex >= 0 && iSlotIndex < 10)
            {
                if (m_atSlots[iSlotIndex] != null && !m_atSlots[iSlotIndex].IsDisposed)
                {
                    bool bIsFinalized = false;
                    try
                    {
                        bIsFinalized = m_atSlots[iSlotIndex].CheckAndCommit();
                    }
                    catch (Exception ex)
                    {
                        logMessage(eErrorType.ERR_CRITICAL, "CheckAndCommit failed with: " + ex.Message);
                    }
                    if (bIsFinalized)
                    {
                        // get the requested input values
                        List<string[]> lstInputValues = SlotTemplate.GetUserInputValues(m_tModuleDesc.ModulName, iSlotNo);
                        // show the confirm dialog
                        if (ShowConfirmDialog(lstInputValues, strGroupDesc))
                        {
                            tBackColor = Color.LightGreen;
                            SlotTemplate.setValidatedState(iSlotNo, true);
                        }
                        else
                        {
                            tBackColor = Color.Red;
                            SlotTemplate.setValidatedState(iSlotNo, false);
                        }
                    }
                }
            }
            // The caller's color comes back unchanged if the slot panel is missing or disposed,
            // the number is out of range or the commit was not finalized.
            return tBackColor;
        }
        /// <summary>
        /// Pass the respective parameter group panel to the left panel of the current dialog
        /// </summary>
        /// <param name="strGroupName">Used in comperison (Contains()) to current panel controls</param>
        /// <param name="strGroupDesc">Used to show the parameter group owning the panel already parameterized</param>
        private void DisplayParameterCustomDialog(string strGroupName, string strGroupDesc)
        {
            // The previous panel is removed before a new one is added, because
            // ShowCustomParameterPanel always places its control in cell 0,0.
            CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView, false);
            
            // general device dialog initialized first, because the module specific dialogs need the general device as model reference
            if (m_tGeneralDevParam == null || m_tGeneralDevParam.IsDisposed)
            {
                // The commit and revoke callbacks are handed to the general panel so it can write
                // and withdraw values through this dialog.
                m_tGeneralDevParam = new GeneralDeviceParam(m_tModuleDesc, m_tProject, m_SctlDll);
                m_tGeneralDevParam.SetCommitParamValueFunc(CommitParamValue);
                m_tGeneralDevParam.SetRevokeParamValueFunc(RevokeParamValue);
                // With module 01 selected, the port group is marked validated at creation, so the
                // slot chain does not depend on port input.
                if (m_tGeneralDevParam.IsModule01Selected())
                {
                    IOPortTemplate.setValidatedState(true);
                }
            }
            if (m_atSlots == null)
            {
                // The slot array is sized from Parameters.sltPrmtr and filled with nulls. Slot
                // panels are created one by one when first shown.
                m_atSlots = new SlotTemplate[Parameters.sltPrmtr.Length];
                for (int iSlotIndex = 0; iSlotIndex < m_atSlots.Length; iSlotIndex++)
                {
                    m_atSlots[iSlotIndex] = null;
                }
            }
            // Loading existing project values is a one-time request: the flag is cleared right
            // after. Leaving expert mode while a project is open sets it again.
            if (m_bLoadExistingProjectValues)
            {
                m_tGeneralDevParam.LoadExistingProjectValues();
                m_bLoadExistingProjectValues = false;
            }
            else
                if (!m_bExistingProjectOpen)
                {
                    // Otherwise, when no existing project is open, the general panel is told that
                    // a new project is being edited.
                    m_tGeneralDevParam.setOpenExisting(false);
                }

            // differenciate based on group name and create or reactivate group dialogs
            if (strGroupName.Contains("General"))
            {
                ShowCustomParameterPanel(tableLayoutPanelParameter, m_tGeneralDevParam, false);

                tabPara.Text = strGroupDesc; // General device parameters
            }
            else if (strGroupName.Contains("Motor"))
            {
                if (m_tMotorEncParam == null || m_tMotorEncParam.IsDisposed)
                {
                    // The motor, port and slot panels take the general panel as their model
                    // reference, which is why it is created first.
                    m_tMotorEncParam = new MotorEncoderParam(m_tGeneralDevParam);
                }

                ShowCustomParameterPanel(tableLayoutPanelParameter, m_tMotorEncParam, false);

                tabPara.Text = strGroupDesc; // Motor and encoder parameters
            }
            else if (strGroupName.Contains("User"))
            {
                // own user control - delete first -> parent control might have been changed that old one is not valid anymore.
                if (m_tUserUnits != null && !m_tUserUnits.IsDisposed)
                {
                    // A user units panel whose table is gone is disposed, so the check below
                    // builds a new one.
                    TableLayoutPanel tlpDummy = m_tUserUnits.GetControlPanel();
                    if (tlpDummy == null || tlpDummy.IsDisposed)
                    {
                        m_tUserUnits.Dispose();
                    }
                }

                if (m_tUserUnits == null || m_tUserUnits.IsDisposed)
                {
                    // Only a newly created user units panel gets the read-only tooltip on its
                    // table.
                    m_tUserUnits = new FormUserUnits();
                    TableLayoutPanel tlp = m_tUserUnits.GetControlPanel();
                    toolTipMainDlg.SetToolTip(tlp, ELTAZA.Properties.Strings.UserUnitsReadOnly);
                }
                // The user units view is initialized again on every display and made read-only.
                // Accept All is disabled because this group has nothing to commit.
                m_tUserUnits.Initialize();
                m_tUserUnits.DisableInputs();
                enableAcceptAllButton(false);

                ShowCustomParameterPanel(tableLayoutPanelParameter, m_tUserUnits.GetControlPanel(), false);

                tabPara.Text = strGroupDesc; // User unit and encoder parameters
            }
            else if (strGroupName.Contains("Port"))
            {
                if (m_tIOPorts == null || m_tIOPorts.IsDisposed)
                {
                    // The port panel is created on first use and reused while it is alive, like
                    // the motor panel.
                    m_tIOPorts = new IOPortTemplate(m_tGeneralDevParam);
                }

                ShowCustomParameterPanel(tableLayoutPanelParameter, m_tIOPorts, false);

                tabPara.Text = strGroupDesc; // IO port assignment
            }
            else if (strGroupName.Contains("Brake"))
            {
            }

            // special behavior for slot dialogs
            if (strGroupName.Contains("Slot_"))
            {
                // Slot panels need the general parameters loaded, even if the General group was
                // never opened in this session.
                if (!m_tGeneralDevParam.IsParamLoaded())
                {
                    // load critical parameters
                    m_tGeneralDevParam.GeneralDeviceParamLoad();
                }
                // For module 02, a port panel is created and loaded if none exists, because slot
                // assignment for that module needs the communication port assignment.
                if (m_tGeneralDevParam.IsModule02Selected())
                {
                    // For safety module 02 we need port assignment for communication module
                    if (m_tIOPorts == null || m_tIOPorts.IsDisposed)
                    {
                        m_tIOPorts = new IOPortTemplate(m_tGeneralDevParam);
                        m_tIOPorts.IOPortTemplateLoad();
                    }
                }
                // The general panel receives the current port panel. This reference can still be
                // null when module 02 is not selected and the Port group was never opened.
                m_tGeneralDevParam.setIOPortReference(m_tIOPorts);
                int iSlotNo = GetSlotNumberFromName(strGroupName);
                if (iSlotNo > 0)
                {
                    // Slot number n uses index n-1 of m_atSlots. Its panel is created once and
                    // reused while it is alive.
                    if (m_atSlots[iSlotNo-1] == null || m_atSlots[iSlotNo-1].IsDisposed)
                    {
                        m_atSlots[iSlotNo-1] = new SlotTemplate(m_tGeneralDevParam,m_strInputPath, iSlotNo);
                    }

                    ShowCustomParameterPanel(tableLayoutPanelParameter, m_atSlots[iSlotNo-1], false);

                    tabPara.Text = strGroupDesc; // Slot assignments
                }
            }
        }
        /// <summary>
        /// Show a pop up that show all selected parameters before confirming them.
        /// </summary>
        /// <param name="lstInputValues">List of parameter meta data and requested input value</param>
        /// <param name="strGroupDescription">Description of parameter group title</param>
        /// <returns>false if confirmation interrupted</returns>
        private bool ShowConfirmDialog(List<string[]> lstInputValues,string strGroupDescription)
        {
            // Starts as true and is cleared only when the user does not answer Yes or an exception
            // occurs.
            bool bIsConfirmed = true;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // A new pop-up is created on each call, while the shared m_ConfirmList is
                // formatted and filled again for it.
                SCTLParamView.FormConfirmList formConfirmList = new SCTLParamView.FormConfirmList();
                // The confirm list gets a callback to enable the pop-up's confirm button, then
                // fills the pop-up's parameter panel with the module values for this group.
                m_ConfirmList.SetConfirmButtonFunc(new SCTLParamView.CConfirmParamList.enableConfirmButton(formConfirmList.enableConfirmButton));
                m_ConfirmList.formatParameterView(formConfirmList.GetParameterPanel());
                m_ConfirmList.showModuleParameter(formConfirmList.GetParameterPanel(), m_tModuleDesc, m_tProject, 
                    lstInputValues, strGroupDescription);
                // The wait cursor covers only the filling of the list, not the time the modal
                // pop-up is open.
                Cursor.Current = Cursors.Default;
                // Any result other than Yes, including closing the window, revokes every checked
                // parameter of the group and makes the method return false.
                if (formConfirmList.ShowDialog() != System.Windows.Forms.DialogResult.Yes)
                {
                    SCTLParamView.SplashBusy busyScreen = new SCTLParamView.SplashBusy();
                    busyScreen.Show();
                    busyScreen.SetInfoText(ELTAZA.Properties.Strings.RevokingParameters);
                    CLogger.logMessageExt(eErrorType.ERR_WARNING, string.Format(ELTAZA.Properties.Strings.RevokingAllParametersOfTheGroupX0, strGroupDescription));
                    int iProgress = 0;
                    int iStep = 0;
                    try
                    {
                        List<CGenericBaseControl> tParamCtrlList = m_ConfirmList.getParamCtrlList();
                        foreach (CGenericBaseControl pParamCtrl in tParamCtrlList)
                        {
                            // Progress uses integer math. With 4 controls, 1000/4 is 250, and step
                            // 2 gives 250*2/10 = 50. With 3 controls it shows 0, 33 and 66, and it
                            // is set before each step, so it never reaches 100. With more than
                            // 1000 controls, 1000/Count is 0 and the bar stays at 0. An empty list
                            // never enters the loop, so it never divides by zero.
                            iProgress = (1000/tParamCtrlList.Count)*iStep/10;
                            busyScreen.SetProgress(iProgress);
                            // Only parameters ticked in the confirm list are revoked, by their
                            // name.
                            if (pParamCtrl.getCheckedFlag())
                            {
                                RevokeParamValue(pParamCtrl.getName());
                            }
                            iStep++;
                        }
                    }
                    finally
                    {
                        // The busy screen closes even when revoking throws, and the exception then
                        // reaches the outer catch.
                        busyScreen.Close();
                    }
                    bIsConfirmed = false;
                }
                formConfirmList.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any exception counts as not confirmed and is logged as critical.
                bIsConfirmed = false;
                logMessage(eErrorType.ERR_CRITICAL, "ShowConfirmDialog caused exception: " + ex.Message);
            }
            return bIsConfirmed;
        }
        /// <summary>
        /// Goes together with DeleteCustomDialogs method. Used statically to alter top panel control.
        /// </summary>
        /// <param name="tlpParent">The container that the control is supposed to be added to</param>
        /// <param name="tControl">The custom UI control</param>
        /// <param name="bSizable">Initially only one column and one row is assigned to </param>
        private void ShowCustomParameterPanel(TableLayoutPanel tlpParent, Control tControl, bool bSizable)
        {
            // Layout is suspended while the table is reshaped to a single cell, so the control is
            // not laid out several times on the way.
            tlpParent.SuspendLayout();
            tlpParent.RowCount = 1;
            tlpParent.ColumnCount = 1;
            if (bSizable)
            {
                // Percent styles are added only when bSizable is set; every call in this file
                // passes false.
                tlpParent.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
                tlpParent.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            }
            tlpParent.AutoSize = false;
            tlpParent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding tPadding = tlpParent.Padding;
            // The right padding is widened to the system's vertical scroll bar width so the scroll
            // bar does not cover the docked panel.
            tlpParent.Padding = new Padding(tPadding.Left,tPadding.Top,SystemInformation.VerticalScrollBarWidth,tPadding.Bottom);
            tlpParent.AutoScroll = true;
            // insert panel at the end
            tlpParent.Controls.Add(tControl, 0, 0);

            // Docking fills the single cell, so the panel follows the table's size.
            tControl.Dock = DockStyle.Fill;

            tlpParent.ResumeLayout();

            tControl.Show();
        }
        /// <summary>
        /// Expert mode pop up dialog.
        /// </summary>
        private void expertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the view mode from before the click so that a change can be detected at the
            // end.
            bool bIsMenuItemChecked = m_bParameterCustomView;
            if (expertToolStripMenuItem.Checked == true)
            {
                // A checked item needs a successful expert login before the custom view is
                // switched off.
                if (loginExpert())
                {
                    // After a granted login the custom chain is dropped: the tab caption is
                    // restored from AccessibleDescription and the find menu and parameter table
                    // allow full editing.
                    m_bParameterCustomView = false;
                    tabPara.Text = tabPara.AccessibleDescription;

                    // allow complete manipulation of parameters.
                    findMenuItem.Enabled = true;

                    // In expert mode, the Accept All button is hidden only when
                    // m_iHideAcceptAllButton is non-zero.
                    if (m_iHideAcceptAllButton != 0 && m_btnAcceptAll != null)
                    {
                        m_btnAcceptAll.Visible = false;
                    }
                    tableLayoutPanelParameter.Enabled = true;

                    // let the general parameter determine what can be edited
                    GeneralDeviceParam.setEditEnabledState(true);

                    // allow re-import of  *.k4u
                    importSafeContainerExpertToolStripMenuItem.Enabled = true;

                    RenameGroupBoxParam(ELTAZA.Properties.Strings.ParameterGroupsExpert);
                    logMessage(eErrorType.ERR_INFO, ELTAZA.Properties.ASM7Strings.ExpertModeGranted);
                }
                else
                {
                    // A failed login unchecks the item again and leaves the custom view flag
                    // unchanged, so no cleanup happens below.
                    expertToolStripMenuItem.Checked = false;
                    importSafeContainerExpertToolStripMenuItem.Enabled = false;
                    RenameGroupBoxParam(ELTAZA.Properties.Strings.ParameterGroups);
                    logMessage(eErrorType.ERR_WARNING, ELTAZA.Properties.ASM7Strings.ExpertModeDenied);
                }
            }
            else
            {
                m_bParameterCustomView = true;
                findMenuItem.Enabled = false;

                // Do not allow re-import of *.k4u
                importSafeContainerExpertToolStripMenuItem.Enabled = false;

                RenameGroupBoxParam(ELTAZA.Properties.Strings.ParameterGroups);

                // Returning to the custom view loads existing project values on the next panel
                // display if a project is open.
                m_bLoadExistingProjectValues = m_bExistingProjectOpen;
            }
            // Only an actual change of view mode unchecks all group buttons and clears the
            // parameter table, and the previous mode is passed to the cleanup.
            if (bIsMenuItemChecked != m_bParameterCustomView)
            {
                UncheckAllGroupButtons(groupBoxParam);
                CleanupParameterView(tableLayoutPanelParameter, bIsMenuItemChecked,true);
            }
            // show the lock group option only in customview
            if (m_cbGroupLocked != null)
            {
                // The group lock checkbox is shown in the custom view only.
                m_cbGroupLocked.Visible = m_bParameterCustomView;
            }
        }

        private void importSafeContainerExpertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only delegates, and the item itself is enabled only after a granted expert login.
            importSafeContainerFile();
        }
        /// <summary>
        /// Import an *.k4u that contains its project data.
        /// 
        /// Password is checked and when Expert mode is enabled the GUI object is updated
        /// </summary>
        private void importSafeContainerFile()
        {
            // Import needs a valid project and a module description; without them only a warning
            // is shown.
            if (IsProjectValid() && m_tModuleDesc != null)
            {
                bool bImportOK = readSafeContainerFile(m_tProject, m_tModuleDesc, ref m_tProject.m_ParamFileName);
                if (bImportOK)
                {
                    UncheckAllGroupButtons(groupBoxParam);
                    // After a successful import, the group selection and the parameter table are
                    // cleared so that no panel shows old values.
                    CleanupParameterView(tableLayoutPanelParameter, m_bParameterCustomView,true);

                    SetSerialNumber(m_tProject.m_SerialNumber);

                    // The project description and the status text are both built from the imported
                    // file name.
                    m_tProject.m_Description = "imported file " + m_tProject.m_ParamFileName;

                    string strStatusText = string.Format("{0}.{1}", m_tProject.m_ParamFileName, m_strProjectFileExt);
                    UpdateProjectInfo(strStatusText);

                    // The user is told the imported values are not yet applied, and
                    // m_bSafeContainerImportActive records that an import took place.
                    MessageBox.Show(this, ELTAZA.Properties.Strings.WarnImportValuesNotApplied,
                        ELTAZA.Properties.Strings.Attention, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Warning, 
                        MessageBoxDefaultButton.Button1);

                    m_bSafeContainerImportActive = true;
                }
            }
            else
            {
                MessageBox.Show(this, ELTAZA.Properties.Strings.PleaseOpenOrCreateAProjectFirst,
                    ELTAZA.Properties.Strings.OpenBinaryFile, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning, 
                    MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Read and deserialize a *.k4u file.
        /// </summary>
        /// <param name="tProject">The project is required to get an instance of module description. Module description setters have
        /// to be called to update this member variable.</param>
        /// <param name="tModuleDesc">The current module description is required to de-/serialize properly.</param>
        /// <param name="strFileName">The file name of the *.k4u is taken from the open file dialog and is copied to the referenced param</param>
        /// <returns></returns>
        private bool readSafeContainerFile(SCTL.ProjectDataSet tProject, SCTL.ModuleDescription tModuleDesc, ref string strFileName)
        {
            // Returns true only if a file was chosen, its header read, any password accepted, the
            // import succeeded and the byte stream was extracted into the project. Header,
            // password and import failures and caught exceptions each show a message box.
            bool bIsSuccess = false;
            string strPath = "";
            try
            {
                if (tProject != null)
                {
                    OpenFileDialog pOpenDlg = new OpenFileDialog();
                    pOpenDlg.InitialDirectory = GetOutputPath();
                    pOpenDlg.Title = ELTAZA.Properties.Strings.OpenBinaryFile;
                    pOpenDlg.FileName = "";
                    pOpenDlg.Filter = string.Format(ELTAZA.Properties.Strings.BinaryFilesX0X1, m_strBinaryFileExt, m_strBinaryFileExt);
                    DialogResult rDlgResult = pOpenDlg.ShowDialog();
                    // The path is taken before the result check so that the exception message
                    // below can name it.
                    strPath = pOpenDlg.FileName;
                    if (rDlgResult == DialogResult.OK)
                    {
                        // Only *.k4u file format require loading from an existing file and passing the entire path to inport method.
                        byte[] abHeader;
                        // The header is read first, so password protection is detected before
                        // anything is imported.
                        if (!ContainerPasswordUtil.ReadHeaderFromFile(strPath, out abHeader))
                        {
                            string strText = string.Format(ELTAZA.Properties.Strings.ImportBinaryFileFailed,
                                strPath, SCTL.E_SCTL_RET.SCTL_CONTAINER_FFU);
                            MessageBox.Show(this, 
                                strText, 
                                ELTAZA.Properties.Strings.OpenBinaryFile, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error, 
                                MessageBoxDefaultButton.Button1);
                            return false;
                        }
                        else
                        {
                            // Unprotected containers skip the password prompt. Protected ones need
                            // the prompt closed with OK and a password that matches the header.
                            if (ContainerPasswordUtil.IsContainerProtectedByPassword(abHeader))
                            {
                                FormEnterContainerPassword formPassword = new FormEnterContainerPassword();
                                if (formPassword.ShowDialog() != DialogResult.OK)
                                {
                                    string strText = "No file password. File not loaded.";
                                    CLogger.logMessageExt(eErrorType.ERR_CRITICAL, strText);
                                    MessageBox.Show(this,
                                        strText,
                                        ELTAZA.Properties.ASM7Strings.OpenBinaryFile,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                                    return false;
                                }
                                if (!ContainerPasswordUtil.CheckPasswordInContainer(abHeader, formPassword.GetPassword()))
                                {
                                    string strText = "Invalid file password. File not loaded.";
                                    CLogger.logMessageExt(eErrorType.ERR_CRITICAL, strText);
                                    MessageBox.Show(this,
                                        strText,
                                        ELTAZA.Properties.ASM7Strings.OpenBinaryFile,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error,
                                        MessageBoxDefaultButton.Button1);
                                    return false;
                                }
                            }
                        }
                        // The referenced file name is updated before the import, so it changes
                        // even if import or extraction fails later. SafeFileName holds the name
                        // without its directory.
                        strFileName = pOpenDlg.SafeFileName;
                        // use the reader and set values in project provided
                        BinaryReader pReader = new BinaryReader(m_strOutputPath, m_SctlDll);
                        // Import takes the full path and the bare file name, and only SCTL_SUCCESS
                        // moves on to extraction into the given project and module description.
                        SCTL.E_SCTL_RET eRetVal = pReader.ImportSafeContainer(strPath, pOpenDlg.SafeFileName);
                        if (eRetVal == SCTL.E_SCTL_RET.SCTL_SUCCESS)
                        {
                            // A failed extraction shows no message and leaves the result false.
                            if (pReader.ExtractByteStream(tProject, tModuleDesc, m_IniFile))
                            {
                                bIsSuccess = true;
                            }
                        }
                        else
                        {
                            string strText = string.Format(ELTAZA.Properties.Strings.ImportBinaryFileFailed, strPath, eRetVal.ToString());
                            MessageBox.Show(this,
                                strText, 
                                ELTAZA.Properties.Strings.OpenBinaryFile, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error, 
                                MessageBoxDefaultButton.Button1);
                        }
                        pReader = null;
                    }
                    pOpenDlg.Dispose();
                    pOpenDlg = null;
                }
                else
                {
                    MessageBox.Show(this, 
                        ELTAZA.Properties.Strings.NoProjectAvailableCreateProject,
                        ELTAZA.Properties.Strings.OpenBinaryFile, 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Error, 
                        MessageBoxDefaultButton.Button1);
                    logMessage(eErrorType.ERR_CRITICAL, ELTAZA.Properties.Strings.NoProjectAvailable);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the dialog, header check or import are reported with the path
                // known so far, which is empty if no file was chosen yet.
                string strText = string.Format(ELTAZA.Properties.Strings.ImportBinaryFileFailed, strPath, exc.Message);
                MessageBox.Show(this,
                    strText, 
                    ELTAZA.Properties.Strings.OpenBinaryFile, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, 
                    MessageBoxDefaultButton.Button1);
            }
            return bIsSuccess;
        }
        /// <summary>
        /// Read help information from the help xml file and create index member variable.
        /// </summary>
        private void ReadASM7HelpTexts(string strFileName)
        {
            // build path to input folder and helptext file from user input/default parameters
            string strFilePath = GetInputPath() + "\\" + strFileName;

            // The dictionary is replaced before loading, so after a failure it holds only the
            // entries read up to the error.
            m_dictHelpDisplay = new Dictionary<string, HelpCtrlEntry>();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, external resources referenced by the XML are not fetched
                // while loading.
                xmlDoc.XmlResolver = null;
                // Load the help xml file.
                xmlDoc.Load(strFilePath);
                XmlNodeList xmlHelpList;

                // Search for help text array
                xmlHelpList = xmlDoc.SelectNodes("/ASM7/HelpText");
                // Read content of Help/text xpath into array
                foreach (XmlNode helpNode in xmlHelpList)
                {
                    HelpCtrlEntry pCtrlHelpText = new HelpCtrlEntry();
                    // A missing attribute or Options node raises NullReferenceException, and a
                    // repeated control name or language raises ArgumentException from Add. Both
                    // end in the catch below.
                    pCtrlHelpText.ControlName = helpNode.Attributes.GetNamedItem("Control").Value;

                    XmlNode xmlOptions = helpNode.SelectSingleNode("Options");

                    XmlNodeList xmlDisplayList = xmlOptions.SelectNodes("Display");
                    foreach (XmlNode displayNode in xmlDisplayList)
                    {
                        HelpOption pOptionHelpText = new HelpOption();
                        pOptionHelpText.Language = displayNode.Attributes.GetNamedItem("Language").Value;
                        pOptionHelpText.Type = displayNode.Attributes.GetNamedItem("Type").Value;
                        pOptionHelpText.Display = (displayNode.InnerText);

                        // Options are keyed by language within a control, and controls are keyed
                        // by name in m_dictHelpDisplay.
                        pCtrlHelpText.dictLanguage.Add(pOptionHelpText.Language, pOptionHelpText);
                    }
                    m_dictHelpDisplay.Add(pCtrlHelpText.ControlName, pCtrlHelpText);
                }
            }
            catch (Exception exc)
            {
                // Any load or parse error is shown to the user together with the file path and is
                // not rethrown.
                string strText = string.Format(ELTAZA.Properties.ASM7Strings.ReadingHelpFileFailed, strFilePath, exc.Message);
                MessageBox.Show(this, 
                    strText, 
                    ELTAZA.Properties.ASM7Strings.ReadHelpStrings, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error, 
                    MessageBoxDefaultButton.Button1);
            }
        }
        #endregion
    }
}
