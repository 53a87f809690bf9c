using System.Text;
using System.Windows.Forms;
using ASM7CMIF;
using ASM7SCTL;

using SCTL;
namespace ELTAZA
{
    //========================================================================================
    /// <summary>
    /// Custom control for Motor and Stage Encoder Param
    /// </summary>
    public partial class MotorEncoderParam : UserControl
    {
        /// <summary>
        /// These flags are static, so every instance of the control shares them, and the public
        /// ones can be set from other classes.
        /// </summary>
        private static bool s_bParameterValidated = false;
        public static bool s_bReloadData = false;
        public static bool s_bMotorMaxSpeedSmallestInteger = true;
    }
}
