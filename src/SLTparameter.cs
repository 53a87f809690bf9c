namespace ELTAZA
{
    /// <summary>
    /// Index of a value in Parameters.sltPrmtr[slot], in the order of the slot parameter IDs
    /// (0x0300 + 0x80 * slot + offset). The names are the historic ones the callers use; the comments
    /// tell what each value holds.
    /// </summary>
    public enum SLTparameter
    {
        /// <summary>
        /// Each value is an array index, not the ID offset. Offsets skip (0x01 to 0x10, then steps
        /// of 2), so keep this order and never compute an ID from the value.
        /// </summary>
        PORTA = 0,      // 0x00 Configuration I
        PORTB,          // 0x01 Configuration II
        PORTC,          // 0x10 Waiting time t1
        PORTD,          // 0x11 Monitoring time t2
        PORTE,          // 0x12 Speed limit s1
        PORTF,          // 0x14 Speed limit s2
        PORTG,          // 0x16 Acceleration limit a1
        POSUNIT,        // 0x18 Distance limit p1
        VELUNIT,        // 0x1A Distance limit p2
        ACCUNIT,        // 0x1C Distance limit p3
        E1CONST,        // 0x1E Torque limit tq1
        E1DIRCT,        // 0x1F Temperature limit tp1
        STOPREACTION    // 0x20 Temperature limit tp2
    }
}
