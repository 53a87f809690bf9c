/*
 * Dialog for creating a project on a device: the device is shown read-only, and a module must be
 * chosen and a description entered before OK is enabled. On OK the public fields take the chosen
 * module and the trimmed description, which the caller reads after the dialog closes.
 */
#region Using

using System;
using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    public partial class FormNewProjectYA : Form
    {
        #region public variables
        public string m_strModule = "";
        public string m_strDescription = "";
        #endregion

        #region construction

        public FormNewProjectYA(string strDevice, string strModule, string strDescription)
        {
            InitializeComponent();
            textBoxDevice.Text = strDevice;
            textBoxDescription.Text = strDescription;
            // With no module given, the list is built from the main window's device tree; if that
            // window or tree is missing, the list stays empty and OK stays disabled.
            if (!string.IsNullOrEmpty(strModule))
            {
                // an existing project keeps its module
                comboBoxModule.Items.Add(strModule);
                comboBoxModule.Enabled = false;
            }
            else
            {
                // the modules of the device, as the device tree of the main window lists them
                Form tMainForm = FormMainDialogYA.GetMainForm();
                if (tMainForm != null)
                {
                    foreach (Control tCtrl in tMainForm.Controls.Find("treeViewDevices", true))
                    {
                        // Nodes are found by their key across all levels, and the names of each
                        // matching node's children become the choices.
                        foreach (TreeNode tDevice in ((TreeView)tCtrl).Nodes.Find(strDevice, true))
                        {
                            foreach (TreeNode tModule in tDevice.Nodes)
                            {
                                comboBoxModule.Items.Add(tModule.Name);
                            }
                        }
                    }
                }
            }
            // A single choice is selected at once, which also raises the index-changed handler.
            if (comboBoxModule.Items.Count == 1)
            {
                comboBoxModule.SelectedIndex = 0;
            }
            // Sets the initial OK state, since the designer leaves the button enabled.
            UpdateOkButton(this, EventArgs.Empty);
        }

        #endregion

        #region public methods

        public void SetMaxLength(int iMaxLength)
        {
            textBoxDescription.MaxLength = iMaxLength;
        }

        public void SetDescriptionLabel(string strLabel)
        {
            labelDescription.Text = strLabel;
        }

        #endregion

        #region event handler

        private void UpdateOkButton(object sender, EventArgs e)
        {
            btnOK.Enabled = (comboBoxModule.SelectedIndex >= 0) && (textBoxDescription.Text.Trim().Length > 0);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_strModule = comboBoxModule.SelectedItem.ToString();
            m_strDescription = textBoxDescription.Text.Trim();
        }

        #endregion
    }
}
