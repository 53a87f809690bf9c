/*
 * Dialog for entering a new container password twice; both text boxes share one handler that
 * enables OK only while ContainerPasswordUtil accepts the pair.
 */
#region Using

using System;
using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    public partial class FormCreateContainerPassword : Form
    {
        #region construction

        public FormCreateContainerPassword()
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public string GetPassword()
        {
            // Returns null unless the current pair is still accepted, so callers must check for
            // null.
            return IsPasswordConfirmed() ? textBoxPassword.Text : null;
        }

        #endregion

        #region private methods

        private bool IsPasswordConfirmed()
        {
            return ContainerPasswordUtil.IsValidPassword(textBoxPassword.Text, textBoxConfirm.Text);
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = IsPasswordConfirmed();
        }

        #endregion
    }
}
