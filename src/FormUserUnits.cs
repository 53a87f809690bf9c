/*
 * Dialog for twelve encoder numerator/denominator values and three unit texts, each kept in
 * element 1 of the parameter arrays from GetNumDenParameters and GetUnitParameters. Initialize
 * copies those values into the text boxes. ApplyUserUnits checks every box, then every ratio, and
 * writes back only after all checks pass. The panel can also be lent out read-only through
 * GetControlPanel and DisableInputs.
 */
using System;
using System.Windows.Forms;
using ELTAZA.Properties;

namespace ELTAZA
{
    /// <summary>
    /// Advanced settings of the user units: numerators and denominators of encoder 1 and 2 for position, velocity and
    /// acceleration and the three unit texts (Pc0072 ... Pc0095). The main window shows its panel read-only.
    /// </summary>
    public partial class FormUserUnits : Form
    {
        #region members

        /// <summary>
        /// Set true by a successful ApplyUserUnits; callers set it with resetApplySuccess and read
        /// it with wasASDApplySuccessful.
        /// </summary>
        private bool m_bApplySuccess = false;

        /// <summary>
        /// Lowest allowed numerator/denominator ratio per quantity: position, velocity,
        /// acceleration, picked with i / 4 of the numerator box.
        /// </summary>
        private static readonly double[] s_adMinRatio = { 1.0, 1.0, 0.0001 };
        /// <summary>
        /// Highest allowed ratio per quantity in the same order: 2^20, 2^23 and 2^18.
        /// </summary>
        private static readonly double[] s_adMaxRatio = { Math.Pow(2.0, 20.0), Math.Pow(2.0, 23.0), Math.Pow(2.0, 18.0) };

        #endregion members

        public FormUserUnits()
        {
            InitializeComponent();
        }

        #region parameters

        /// <summary>
        /// numerator / denominator parameters in the order of the text boxes: per unit encoder 1 num, den, encoder 2 num, den
        /// </summary>
        private static string[][] GetNumDenParameters()
        {
            return new string[][] {
                Parameters.Pc0072, Parameters.Pc0074, Parameters.Pc0076, Parameters.Pc0078,
                Parameters.Pc007A, Parameters.Pc007C, Parameters.Pc007E, Parameters.Pc0080,
                Parameters.Pc0082, Parameters.Pc0084, Parameters.Pc0086, Parameters.Pc0088 };
        }

        /// <summary>
        /// unit text parameters: four parameters of two characters per unit (position, velocity, acceleration)
        /// </summary>
        private static string[][] GetUnitParameters()
        {
            return new string[][] {
                Parameters.Pc008A, Parameters.Pc008B, Parameters.Pc008C, Parameters.Pc008D,
                Parameters.Pc008E, Parameters.Pc008F, Parameters.Pc0090, Parameters.Pc0091,
                Parameters.Pc0092, Parameters.Pc0093, Parameters.Pc0094, Parameters.Pc0095 };
        }

        #endregion parameters

        /// <summary>
        /// fill the inputs with the current user unit parameter values
        /// </summary>
        public void Initialize()
        {
            string[][] atNumDen = GetNumDenParameters();
            for (int i = 0; i < m_atbNumDen.Length; i++)
            {
                m_atbNumDen[i].Text = atNumDen[i][1];
            }
            string[][] atUnit = GetUnitParameters();
            for (int i = 0; i < m_atbUnit.Length; i++)
            {
                // Each unit text is stored as four two-character parts; joining and trimming drops
                // the padding ApplyUserUnits adds, e.g. "mm", "  ", "  ", "  " gives "mm".
                m_atbUnit[i].Text = (atUnit[4 * i][1] + atUnit[4 * i + 1][1] + atUnit[4 * i + 2][1] + atUnit[4 * i + 3][1]).Trim();
            }
        }

        public void DisableInputs()
        {
            foreach (TextBox tTextBox in m_atbNumDen)
            {
                tTextBox.ReadOnly = true;
            }
            foreach (TextBox tTextBox in m_atbUnit)
            {
                tTextBox.ReadOnly = true;
            }
        }

        /// <summary>
        /// The panel can be placed on another container; the Designer's Dispose disposes it itself
        /// once its parent is no longer this form.
        /// </summary>
        public TableLayoutPanel GetControlPanel()
        {
            return tlpUserUnits;
        }

        public void resetApplySuccess(bool bApplySuccess)
        {
            m_bApplySuccess = bApplySuccess;
        }

        public bool wasASDApplySuccessful()
        {
            return m_bApplySuccess;
        }

        /// <summary>
        /// check the inputs and write them into the user unit parameters
        /// </summary>
        /// <returns>false if an input is refused (with its message)</returns>
        internal bool ApplyUserUnits()
        {
            for (int i = 0; i < m_atbNumDen.Length; i++)
            {
                // Any refused box ends the apply here, so the ratio loop runs only after all
                // twelve boxes passed the range 1 … 2^30.
                if (!GlobalMembers.checkEingabe(m_atbNumDen[i], m_atlNumDen[i].Text, 1L, (long)Math.Pow(2.0, 30.0)))
                {
                    return false;
                }
            }
            string[] astrRatioError = {
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1P1,
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2P1,
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1V1,
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2V1,
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder1A1,
                ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A, ASM7Strings.TheRatioOfNumeratorDenominatorForEncoder2A1 };
            for (int i = 0; i < m_atbNumDen.Length; i += 2)
            {
                // Pairs sit at even/odd box indices, and i / 4 maps i = 0, 2 to position, 4, 6 to
                // velocity and 8, 10 to acceleration. Example: numerator 1 over denominator 4 at i
                // = 4 gives 0.25, below 1.0, so message astrRatioError[4] is shown; a ratio above
                // the maximum shows the message at i + 1.
                double dRatio = Convert.ToDouble(m_atbNumDen[i].Text.Trim()) / Convert.ToDouble(m_atbNumDen[i + 1].Text.Trim());
                string strError = null;
                if (dRatio < s_adMinRatio[i / 4])
                {
                    strError = astrRatioError[i];
                }
                else if (dRatio > s_adMaxRatio[i / 4])
                {
                    strError = astrRatioError[i + 1];
                }
                if (strError != null)
                {
                    MessageBox.Show(strError, ASM7Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The numerator box of the refused pair gets the focus, and no parameter has
                    // been written yet.
                    m_atbNumDen[i].Focus();
                    m_atbNumDen[i].SelectAll();
                    return false;
                }
            }

            string[][] atNumDen = GetNumDenParameters();
            for (int i = 0; i < m_atbNumDen.Length; i++)
            {
                // Element 1 of each parameter takes the trimmed input and element 2 is emptied.
                atNumDen[i][1] = m_atbNumDen[i].Text.Trim();
                atNumDen[i][2] = "";
            }
            string[][] atUnit = GetUnitParameters();
            for (int i = 0; i < m_atbUnit.Length; i++)
            {
                // Padding to eight characters lets the text be cut into four two-character parts;
                // the Designer limits these boxes to eight characters, so Substring stays in
                // range. Example: "m/s" becomes "m/", "s ", "  ", "  ".
                string strUnit = m_atbUnit[i].Text.Trim().PadRight(8);
                for (int j = 0; j < 4; j++)
                {
                    atUnit[4 * i + j][1] = strUnit.Substring(2 * j, 2);
                }
            }
            m_bApplySuccess = true;
            return true;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            if (ApplyUserUnits())
            {
                // DialogResult is set only on success, so a refused input leaves the dialog open.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
