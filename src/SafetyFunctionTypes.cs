namespace ELTAZA
{
    #region Safety function selection types
    /// <summary>Safety function of a slot</summary>
    public enum eSafetyFunction
    {
        /// <summary>
        /// None is 0 and is the default of an unset field. Later members count up in this order, so
        /// inserting one renumbers every member after it.
        /// </summary>
        None,
        STO,
        SS1r,
        SS1t,
        SS2r,
        SS2t,
        SOS,
        SLS,
        SLA,
        SSR,
        SDI,
        SLP,
        SLI,
        SLT,
        SMT,
        SCA,
        SSM,
        SHP,
        Mapping
    }

    /// <summary>Source of a slot's activation or data input</summary>
    public enum eInputType
    {
        None,
        SafeInput,
        VirtualInput,
        AlwaysActive,
        AlwaysInactive
    }

    /// <summary>Application of the axis</summary>
    public enum eApplicationType
    {
        Rotary,
        Linear
    }

    /// <summary>Type of the motor</summary>
    public enum eMotorType
    {
        Rotary,
        Linear
    }

    /// <summary>Selection that names the SHP diagram</summary>
    public class ShpParameters
    {
        /// <summary>
        /// These fields read Rotary, Rotary and false until they are set.
        /// </summary>
        public eApplicationType Application;
        public eMotorType MotorType;
        public bool WithPositionDifference;
    }
    #endregion
}
