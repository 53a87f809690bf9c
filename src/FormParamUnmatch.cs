/*
 * Shows the mismatch count in a label and fills a list view with one row per parameter index,
 * giving the drive and safety values as eight-digit hex, e.g. 255 as 0x000000FF.
 */
#region Using

using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    /// <summary>Lists the safety parameters whose values differ between the drive and the safety module.</summary>
    public partial class FormParamUnmatch : Form
    {
        #region construction

        public FormParamUnmatch(ushort usCount, ushort[] ausIndices, uint[] auiDriveValues, uint[] auiSafetyValues)
        {
            InitializeComponent();
            labelInfo.Text = string.Format(Properties.ASM7Strings.ParamConfirmationFailed, usCount);
            // Rows stop at usCount or at the end of the index array, whichever comes first.
            for (int i = 0; i < usCount && i < ausIndices.Length; i++)
            {
                listViewUnmatch.Items.Add(new ListViewItem(new[] {
                    ausIndices[i].ToString(),
                    "0x" + auiDriveValues[i].ToString("X8"),
                    "0x" + auiSafetyValues[i].ToString("X8") }));
            }
        }

        #endregion
    }
}
