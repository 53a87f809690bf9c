/*
 * Login dialog that shows the user name and asks for a password, with labels stating the limits
 * passed in. IsPasswordValid checks the entry either against a password the engine derives from
 * the user name or against length, digit and name-length rules, and the caller reads name and
 * password through the getters.
 */
#region Using

using SCTL;
using System;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    public partial class FormLoginYA : Form
    {
        #region private variables
        private iSCTL m_SctlDll = null;
        private int m_iMinLen;
        private int m_iMaxLen;
        private bool m_bNumbers;
        private int m_iMinNameLen;
        private bool m_bDictionary;
        #endregion

        #region construction

        public FormLoginYA(iSCTL tSctl, string strUser, string strManufacturer, string strTitle, int iMinLen, int iMaxLen, bool bNumbers, int iMinNameLen, bool bDictionary)
        {
            InitializeComponent();
            m_SctlDll = tSctl;
            m_iMinLen = iMinLen;
            m_iMaxLen = iMaxLen;
            m_bNumbers = bNumbers;
            m_iMinNameLen = iMinNameLen;
            m_bDictionary = bDictionary;
            Text = strManufacturer + " - " + strTitle;
            textBoxUser.Text = strUser;
            labelUser.Text = string.Format(Properties.Strings.CurrentUserNameWithMinX0Characters, iMinNameLen);
            labelPassword.Text = string.Format(Properties.Strings.EnterPasswordWithX0ToX1Characters, iMinLen, iMaxLen);
        }

        #endregion

        #region public methods

        public string GetUserName()
        {
            // Surrounding spaces are trimmed, both for the caller and for the checks below.
            return textBoxUser.Text.Trim();
        }

        public string GetPassword()
        {
            return textBoxPassword.Text;
        }

        public bool IsPasswordValid()
        {
            string strPassword = GetPassword();
            if (m_bDictionary)
            {
                // the password of the user dictionary is the only valid one
                string strDictPassword = "";
                // Only an engine that also implements iASM7SCTL can supply this password; any
                // other engine fails the check, and an empty supplied password never matches.
                iASM7SCTL tSctl = m_SctlDll as iASM7SCTL;
                return (tSctl != null)
                    && (tSctl.SCTL_GetDictionaryPassword(GetUserName(), m_iMinLen, m_iMaxLen, m_bNumbers, ref strDictPassword) == E_SCTL_RET.SCTL_OK)
                    && !string.IsNullOrEmpty(strDictPassword)
                    && (strPassword == strDictPassword);
            }
            // Example: limits 6 to 12 with digits required reject "abc12" as too short and accept
            // "abcde1" if the trimmed name is long enough; the name length is checked only on this
            // path.
            return (strPassword.Length >= m_iMinLen)
                && (strPassword.Length <= m_iMaxLen)
                && (!m_bNumbers || strPassword.Any(char.IsDigit))
                && (GetUserName().Length >= m_iMinNameLen);
        }

        #endregion
    }
}
