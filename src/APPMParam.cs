namespace ELTAZA
{
    /// <summary>
    /// Identifiers of the application (motor and encoder) parameters
    /// </summary>
    public enum APPMParam : ushort
    {
        /// <summary>Pc0050: motor setting switch (motor type and direction)</summary>
        eMOT_setting_switch = 0x0050
    }
}
