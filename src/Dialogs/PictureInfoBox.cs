/*
 * Shows an image file in a zoomed picture box; the whole file is read into memory first, so no
 * file handle stays open.
 */
#region Using

using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion

namespace ELTAZA
{
    public partial class PictureInfoBox : Form
    {
        #region construction

        public PictureInfoBox(string strImagePath)
        {
            InitializeComponent();
            pictureBoxInfo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(strImagePath)));
        }

        #endregion
    }
}
