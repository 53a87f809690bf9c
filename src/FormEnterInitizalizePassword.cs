/*
 * Password entry dialog. The designer gives OK and Cancel the DialogResult values OK and Cancel.
 * OK is enabled only while the box has text, and clicking OK stores that text for GetPassword.
 * FormEnterContainerPassword reuses the dialog unchanged.
 */
using System;
using System.Windows.Forms;

namespace ELTAZA
{
    public partial class FormEnterInitizalizePassword : Form
    {
        private string m_strPassword = null;

        public FormEnterInitizalizePassword()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_strPassword = textBoxPassword.Text;
        }

        /// <summary>
        /// Returns null rather than an empty string when OK was never clicked.
        /// </summary>
        public string GetPassword()
        {
            if (string.IsNullOrEmpty(m_strPassword) == false)
            {
                return m_strPassword;
            }

            return null;
        }

        private void textBoxPassword_TextChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !(string.IsNullOrEmpty(textBoxPassword.Text));
        }
    }

    public class FormEnterContainerPassword : FormEnterInitizalizePassword { }
}
