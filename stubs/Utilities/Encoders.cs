// Stand-in for the Utilities library (SafeTech utilities): encoder entries of the encoder file. Not the real library.
using System.Collections.Generic;

namespace Utilities
{
    /// <summary>Encoder groups of the encoder file</summary>
    public enum eEncoderGroup
    {
        eRotaryMotor,
        eLinearMotor,
        eRotaryExternal,
        eLinearExternal
    }

    /// <summary>One parameter value that an encoder entry sets: its ID text, the nibbles (digits) it sets and the value</summary>
    public class Parameter
    {
        public string ParamId;
        public string Digits;
        public uint Value;
    }

    /// <summary>One motor, encoder or serial converter unit of the encoder file</summary>
    public class MotorEncEntry
    {
        public string Name;
        public string MultiTurn;
        public int Resolution;
        public List<Parameter> lstParameters = new List<Parameter>();
    }
}
