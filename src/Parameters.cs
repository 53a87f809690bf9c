/*
 * Holds a process-wide table of configuration parameters in static fields. There is one small
 * string array per fixed parameter ID plus a grid of 10 slots by 13 entries, and in every array
 * index 0 is the display name and index 1 the value. Initialize must run first: on its first call
 * it allocates every array and writes built-in English names, and on every call it resets all
 * values through AssignDefaultValues. AssignParameterNames(ModuleDesc) can later replace the names
 * with ones found in a module description, looking each ID up through GetParameterNameById. Values
 * are kept as strings throughout.
 */
using System;


/// <summary>
/// Static-only holder with no instance members, so every caller reads and writes the same shared
/// arrays through the class name.
/// </summary>
public class Parameters
{
    /// <summary>
    /// Guards the one-time allocation in Initialize and gates the parameterless
    /// AssignParameterNames. Nothing here sets it back to false, so later Initialize calls keep the
    /// existing arrays.
    /// </summary>
    public static bool s_bInitialized = false;

    #region Direct parameter declaration
    /// <summary>
    /// Each field is named after the parameter ID it is paired with in
    /// AssignParameterNames(ModuleDesc), and it stays null until Initialize allocates it. Arrays
    /// given length 3 carry an extra index 2 entry, and AssignDefaultValues writes index 2 on
    /// exactly those arrays.
    /// </summary>
    public static string[] Pc0050 = null;
    public static string[] Pc0051 = null;
    public static string[] Pc005A = null;
    public static string[] Pc005C = null;
    public static string[] Pc0060 = null;
    public static string[] Pc0062 = null;
    public static string[] Pc0063 = null;
    public static string[] Pc0065 = null;
    public static string[] Pc0066 = null;
    public static string[] Pc0068 = null;
    public static string[] Pc0069 = null;
    public static string[] Pc006A = null;
    public static string[] Pc006B = null;
    public static string[] Pc006C = null;
    public static string[] Pc006D = null;
    public static string[] Pc006F = null;
    public static string[] Pc0070 = null;
    public static string[] Pc0072 = null;
    public static string[] Pc0074 = null;
    public static string[] Pc0076 = null;
    public static string[] Pc0078 = null;
    public static string[] Pc007A = null;
    public static string[] Pc007C = null;
    public static string[] Pc007E = null;
    public static string[] Pc0080 = null;
    public static string[] Pc0082 = null;
    public static string[] Pc0084 = null;
    public static string[] Pc0086 = null;
    public static string[] Pc0088 = null;
    public static string[] Pc008A = null;
    public static string[] Pc008B = null;
    public static string[] Pc008C = null;
    public static string[] Pc008D = null;
    public static string[] Pc008E = null;
    public static string[] Pc008F = null;
    public static string[] Pc0090 = null;
    public static string[] Pc0091 = null;
    public static string[] Pc0092 = null;
    public static string[] Pc0093 = null;
    public static string[] Pc0094 = null;
    public static string[] Pc0095 = null;
    public static string[] Pc0096 = null;
    public static string[] Pc0097 = null;
    public static string[] Pc0099 = null;

    public static string[] Pc009A = null;
    public static string[] Pc009C = null;
    public static string[] Pc009E = null;
    public static string[] Pc009F = null;
    public static string[] Pc0F37 = null;


    public static string[] Pc00C0 = null;
    public static string[] Pc00C1 = null;
    public static string[] Pc00C2 = null;
    public static string[] Pc00C3 = null;

    public static string[] Pc00C8 = null;
    public static string[] Pc00C9 = null;
    public static string[] Pc00CA = null;
    public static string[] Pc00CB = null;

    public static string[] Pc00D0 = null;
    public static string[] Pc00D1 = null;
    public static string[] Pc00D2 = null;
    public static string[] Pc00D3 = null;

    public static string[] Pc00D8 = null;
    public static string[] Pc00D9 = null;
    public static string[] Pc00DA = null;
    public static string[] Pc00DB = null;

    public static string[] Pc00E0 = null;
    public static string[] Pc00E1 = null;
    public static string[] Pc00E2 = null;
    
    public static string[] Pc00E8 = null;
    public static string[] Pc00E9 = null;
    public static string[] Pc00EA = null;
    public static string[] Pc00EC = null;

    public static string[] Pc00F0 = null;
    
    public static string[] Pc0100 = null;
    public static string[] Pc0101 = null;
    public static string[] Pc0102 = null;
    public static string[] Pc0103 = null;
    public static string[] Pc0104 = null;
    #endregion

    /// <summary>
    /// Slot parameters indexed as [slot][entry][0 = name, 1 = value]. Entry order follows the ID
    /// offsets used in AssignParameterNames(ModuleDesc).
    /// </summary>
    public static string[][][] sltPrmtr = null;





    #region Initialize related fonctions
    /// <summary>
    /// Must be called before any other member touches the arrays. The first call allocates them,
    /// sets the flag and writes the built-in names. Every call, the first included, ends by
    /// resetting all values to defaults, so calling it again discards edited values but keeps
    /// whatever names were last assigned.
    /// </summary>
    public static void Initialize()
    {
        // Skipping allocation on repeat calls keeps the existing arrays, and with them any names
        // read from a module description.
        if (s_bInitialized == false)
        {
            #region Initialize arrays size for each parameter
            // A length change here must be matched in AssignDefaultValues, which writes index 2 of
            // every length-3 array; that write would throw IndexOutOfRangeException on a length-2
            // array.
            Pc0050 = new string[3];
            Pc0051 = new string[2];
            Pc005A = new string[3];
            Pc005C = new string[2];
            Pc0060 = new string[3];
            Pc0062 = new string[2];
            Pc0063 = new string[2];
            Pc0065 = new string[2];
            Pc0066 = new string[2];
            Pc0068 = new string[2];
            Pc0069 = new string[3];
            Pc006A = new string[2];
            Pc006B = new string[2];
            Pc006C = new string[3];
            Pc006D = new string[2];
            Pc006F = new string[2];
            Pc0070 = new string[2];
            Pc0072 = new string[3];
            Pc0074 = new string[3];
            Pc007A = new string[3];
            Pc007C = new string[3];
            Pc0082 = new string[3];
            Pc0084 = new string[3];
            Pc0076 = new string[3];
            Pc0078 = new string[3];
            Pc007E = new string[3];
            Pc0080 = new string[3];
            Pc0086 = new string[3];
            Pc0088 = new string[3];
            Pc008A = new string[3];
            Pc008B = new string[2];
            Pc008C = new string[2];
            Pc008D = new string[2];
            Pc008E = new string[2];
            Pc008F = new string[2];
            Pc0090 = new string[2];
            Pc0091 = new string[2];
            Pc0092 = new string[2];
            Pc0093 = new string[2];
            Pc0094 = new string[2];
            Pc0095 = new string[2];
            Pc0096 = new string[3];
            Pc0097 = new string[2];
            Pc0099 = new string[2];
            Pc009A = new string[3];
            Pc009C = new string[3];
            Pc009E = new string[2];
            Pc009F = new string[2];
            Pc0F37 = new string[2];


            Pc00C0 = new string[2];
            Pc00C1 = new string[2];
            Pc00C2 = new string[2];
            Pc00C3 = new string[2];

            Pc00C8 = new string[2];
            Pc00C9 = new string[2];
            Pc00CA = new string[2];
            Pc00CB = new string[2];

            Pc00D0 = new string[2];
            Pc00D1 = new string[2];
            Pc00D2 = new string[2];
            Pc00D3 = new string[2];

            Pc00D8 = new string[2];
            Pc00D9 = new string[2];
            Pc00DA = new string[2];
            Pc00DB = new string[2];

            Pc00E0 = new string[2];
            Pc00E1 = new string[2];
            Pc00E2 = new string[2];
            
            Pc00E8 = new string[2];
            Pc00E9 = new string[2];
            Pc00EA = new string[2];
            Pc00EC = new string[2];

            Pc00F0 = new string[3];

            Pc0100 = new string[2];
            Pc0101 = new string[2];
            Pc0102 = new string[2];
            Pc0103 = new string[2];
            Pc0104 = new string[2];


            // Jagged rather than rectangular: ten slot rows, each of thirteen entries, each entry
            // sized 2 for name and value. Both AssignParameterNames overloads index up to [9][12]
            // directly, so these counts must not shrink.
            sltPrmtr = new string[10][][];
            for (int i = 0; i < 10; i++)
            {
                sltPrmtr[i] = new string[13][];
                for (int j = 0; j < 13; j++)
                {
                    sltPrmtr[i][j] = new string[2];
                }
            }

            // Set before the names are written because the parameterless AssignParameterNames does
            // nothing unless the flag is already true.
            s_bInitialized = true;
            #endregion


            AssignParameterNames();

        }
        
        // Sits outside the if block, so it runs on every call and overwrites any values changed
        // since the previous call.
        AssignDefaultValues();

    }

    #region Get Parameter name specifying parameter ID
    /// <summary>
    /// Linear search of atParams for the first entry whose ParamIdent equals usParamId, so when IDs
    /// are duplicated the earliest match wins. A miss returns the preset message instead of null;
    /// for example 0x5A gives "ID not supported: 0x005A".
    /// </summary>
    public static string GetParameterNameById(SCTL.ParameterType[] atParams, UInt16 usParamId)
    {
        // The X4 format pads to four uppercase hex digits, which covers the whole UInt16 range.
        string strMsg = string.Format("ID not supported: 0x{0}", usParamId.ToString("X4"));
        foreach (SCTL.ParameterType tParam in atParams)
        {
            if (tParam.ParamIdent == usParamId)
            {
                strMsg = tParam.ParamName;
                break;
            }
        }
        return strMsg;
    }

    /// <summary>
    /// Replaces the names at index 0 with names from a module description and leaves values
    /// untouched. Each ID is looked up separately, so an ID the description lacks gets the "ID not
    /// supported" message instead of keeping its previous name.
    /// </summary>
    public static void AssignParameterNames(SCTL.ModuleDescription ModuleDesc)
    {
        // A non-null Pc0050 is taken as proof that Initialize has run, since Initialize creates
        // every array together, sltPrmtr included. A null description leaves all names as they
        // were.
        if (Pc0050 != null && ModuleDesc != null)
        {
            // Each field must be paired with the ID in its own name; a mismatched pair here would
            // silently give a field another parameter's name.
            Pc0050[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0050);
            Pc0051[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0051);


            Pc005A[0] = GetParameterNameById(ModuleDesc.Parameters, 0x005A);
            Pc005C[0] = GetParameterNameById(ModuleDesc.Parameters, 0x005C);


            Pc0060[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0060);
            Pc0062[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0062);
            Pc0063[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0063);
            Pc0065[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0065);
            Pc0066[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0066);
            Pc0068[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0068);
            Pc0069[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0069);
            Pc006A[0] = GetParameterNameById(ModuleDesc.Parameters, 0x006A);
            Pc006B[0] = GetParameterNameById(ModuleDesc.Parameters, 0x006B);
            Pc006C[0] = GetParameterNameById(ModuleDesc.Parameters, 0x006C);
            Pc006D[0] = GetParameterNameById(ModuleDesc.Parameters, 0x006D);
            Pc006F[0] = GetParameterNameById(ModuleDesc.Parameters, 0x006F);
            Pc0070[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0070);


            Pc0072[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0072);
            Pc0074[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0074);
            Pc007A[0] = GetParameterNameById(ModuleDesc.Parameters, 0x007A);
            Pc007C[0] = GetParameterNameById(ModuleDesc.Parameters, 0x007C);
            Pc0082[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0082);
            Pc0084[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0084);

            Pc0076[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0076);
            Pc0078[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0078);
            Pc007E[0] = GetParameterNameById(ModuleDesc.Parameters, 0x007E);
            Pc0080[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0080);
            Pc0086[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0086);
            Pc0088[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0088);
            Pc008A[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008A);
            Pc008B[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008B);
            Pc008C[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008C);
            Pc008D[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008D);
            Pc008E[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008E);
            Pc008F[0] = GetParameterNameById(ModuleDesc.Parameters, 0x008F);
            Pc0090[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0090);
            Pc0091[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0091);
            Pc0092[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0092);
            Pc0093[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0093);
            Pc0094[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0094);
            Pc0095[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0095);
            Pc0096[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0096);
            Pc0097[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0097);
            Pc0099[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0099);


            Pc009A[0] = GetParameterNameById(ModuleDesc.Parameters, 0x009A);
            Pc009C[0] = GetParameterNameById(ModuleDesc.Parameters, 0x009C);
            Pc009E[0] = GetParameterNameById(ModuleDesc.Parameters, 0x009E);
            Pc009F[0] = GetParameterNameById(ModuleDesc.Parameters, 0x009F);
            Pc0F37[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0F37);




            Pc00C0[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C0);
            Pc00C1[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C1);
            Pc00C2[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C2);
            Pc00C3[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C3);

            Pc00C8[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C8);
            Pc00C9[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00C9);
            Pc00CA[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00CA);
            Pc00CB[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00CB);

            Pc00D0[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D0);
            Pc00D1[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D1);
            Pc00D2[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D2);
            Pc00D3[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D3);

            Pc00D8[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D8);
            Pc00D9[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00D9);
            Pc00DA[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00DA);
            Pc00DB[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00DB);

            Pc00E0[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00E0);
            Pc00E1[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00E1);
            Pc00E2[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00E2);

            Pc00E8[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00E8);
            Pc00E9[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00E9);
            Pc00EA[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00EA);
            Pc00EC[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00EC);

            Pc00F0[0] = GetParameterNameById(ModuleDesc.Parameters, 0x00F0);

            Pc0100[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0100);
            Pc0101[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0101);
            Pc0102[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0102);
            Pc0103[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0103);
            Pc0104[0] = GetParameterNameById(ModuleDesc.Parameters, 0x0104);



            // Assinging
            UInt16 ID = 0x300;
            // Slot IDs start at 0x300, and each of the 10 slots takes a block 0x80 wide, so slot i
            // uses base 0x300 + i * 0x80. The last slot, i = 9, has base 0x780.
            for (int i = 0; i < 10; i++)
			{
                
                // Within a block the entries map to fixed offsets: 0x00 and 0x01, then 0x10, 0x11
                // and 0x12, then every second offset from 0x14 to 0x1E, then 0x1F and 0x20. For
                // example slot i = 2 has base 0x400, so its entry 5 is ID 0x414. The highest ID
                // reached is 0x780 + 0x20 = 0x7A0.
                sltPrmtr[i][0][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x00));
                sltPrmtr[i][1][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x01));

                sltPrmtr[i][2][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x10));
                sltPrmtr[i][3][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x11));
                sltPrmtr[i][4][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x12));
                sltPrmtr[i][5][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x14));
                sltPrmtr[i][6][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x16));
                sltPrmtr[i][7][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x18));
                sltPrmtr[i][8][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x1A));
                sltPrmtr[i][9][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x1C));
                sltPrmtr[i][10][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x1E));
                sltPrmtr[i][11][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x1F));
                sltPrmtr[i][12][0] = GetParameterNameById(ModuleDesc.Parameters, (UInt16)(ID + 0x20));

                // Moves to the next slot's block. After the tenth iteration ID is 0x800, far below
                // the UInt16 limit, so it cannot wrap.
                ID += 0x80;
            }
            
        }
    }
    #endregion





    #region Assign parameters names and default values
    /// <summary>
    /// Writes fixed English names at index 0 only and leaves values to AssignDefaultValues.
    /// Initialize calls it on its first run, and a later call restores these names after
    /// AssignParameterNames(ModuleDesc) has replaced them.
    /// </summary>
    public static void AssignParameterNames()
    {
        // Before Initialize allocates the arrays every assignment below would throw
        // NullReferenceException, so this check turns an early call into a no-op.
        if (s_bInitialized == true)
        {
            Pc0050[0] = "Motor Setting Switch";
            Pc0051[0] = "Function Setting Switch";

            Pc005A[0] = "External Encoder Setting Switch";
            Pc005C[0] = "Encoder Number of Pulses (External Encoder)";

            Pc0060[0] = "Encoder Data Format Configuration1 (Motor Encoder)";
            Pc0062[0] = "Motor Max.Speed (Motor Encoder)";
            Pc0063[0] = "Linear Scale Pitch, Mantissa Part (Motor Encoder)";
            Pc0065[0] = "Linear Scale Pitch, Exponent & Linear Encoder Resolution (Motor Encoder)";
            Pc0066[0] = "Encoder Number of Pulses (Motor Encoder)";
            Pc0068[0] = "Encoder Information (Motor Encoder)";
            Pc0069[0] = "Encoder Data Format Configuration2 (Motor Encoder)";
            Pc006A[0] = "Multiturn limit";
            Pc006B[0] = "Encoder Information (External Encoder)";
            Pc006C[0] = "Encoder Data Format Configuration2 (External Encoder)";
            Pc006D[0] = "Linear Scale Pitch, Mantissa Part (External Encoder)";
            Pc006F[0] = "Linear Scale Pitch, Exponent & Linear Encoder Resolution (External Encoder)";
            Pc0070[0] = "FSoE Hardware Address";

            Pc0072[0] = "Numerator Position User Units Encoder 1";
            Pc0074[0] = "Denominator Position User Units Encoder 1";
            Pc007A[0] = "Numerator Velocity User Units Encoder 1";
            Pc007C[0] = "Denominator Velocity User Units Encoder 1";
            Pc0082[0] = "Numerator Acceleration User Units Encoder 1";
            Pc0084[0] = "Denominator Acceleration User Units Encoder 1";
            Pc0076[0] = "Numerator Position User Units Encoder 2";
            Pc0078[0] = "Denominator Position User Units Encoder 2";
            Pc007E[0] = "Numerator Velocity User Units Encoder 2";
            Pc0080[0] = "Denominator Velocity User Units Encoder 2";
            Pc0086[0] = "Numerator Acceleration User Units Encoder 2";
            Pc0088[0] = "Denominator Acceleration User Units Encoder 2";
            Pc008A[0] = "User Units (Position), character 1, 2";
            Pc008B[0] = "User Units (Position), character 3, 4";
            Pc008C[0] = "User Units (Position), character 5, 6";
            Pc008D[0] = "User Units (Position), character 7, 8";
            Pc008E[0] = "User Units (Velocity), character 1, 2";
            Pc008F[0] = "User Units (Velocity), character 3, 4";
            Pc0090[0] = "User Units (Velocity), character 5, 6";
            Pc0091[0] = "User Units (Velocity), character 7, 8";
            Pc0092[0] = "User Units (Acceleration), character 1, 2";
            Pc0093[0] = "User Units (Acceleration), character 3, 4";
            Pc0094[0] = "User Units (Acceleration), character 5, 6";
            Pc0095[0] = "User Units (Acceleration), character 7, 8";
            Pc0096[0] = "User Units (Torque)";
            Pc0097[0] = "Encoder Deviation";
            Pc0099[0] = "Encoder Deviation Window";

            Pc009A[0] = "Encoder Absolute Position Difference E1 to E2";
            Pc009C[0] = "Encoder Offset E1 to Homing Position (Origin)";
            Pc009E[0] = "Limit Violation Deactivation Delay Time (LVDDT)";
            Pc009F[0] = "Daisy Chain Slot Number";
            Pc0F37[0] = "Encoder Filter - Encoder Safety Usage";


            Pc00C0[0] = "Safe Port A - Configuration";
            Pc00C1[0] = "Safe Port A - Filter Time";
            Pc00C2[0] = "Safe Port A - Discrepancy Time";
            Pc00C3[0] = "Safe Port A - Test Pulse Length";

            Pc00C8[0] = "Safe Port B - Configuration";
            Pc00C9[0] = "Safe Port B - Filter Time";
            Pc00CA[0] = "Safe Port B - Discrepancy Time";
            Pc00CB[0] = "Safe Port B - Test Pulse Length";

            Pc00D0[0] = "Safe Port C - Configuration";
            Pc00D1[0] = "Safe Port C - Filter Time";
            Pc00D2[0] = "Safe Port C - Discrepancy Time";
            Pc00D3[0] = "Safe Port C - Test Pulse Length";

            Pc00D8[0] = "Safe Port D - Configuration";
            Pc00D9[0] = "Safe Port D - Filter Time";
            Pc00DA[0] = "Safe Port D - Discrepancy Time";
            Pc00DB[0] = "Safe Port D - Test Pulse Length";

            Pc00E0[0] = "Safe Port E - Configuration";
            Pc00E1[0] = "Safe Port E - Filter Time";
            Pc00E2[0] = "Safe Port E - Discrepancy Time";
            
            Pc00E8[0] = "Safe Port F - Configuration";
            Pc00E9[0] = "Safe Port F - Filter Time";
            Pc00EA[0] = "Safe Port F - Discrepancy Time";
            Pc00EC[0] = "Safe Port F - Channel Tolerance";

            Pc00F0[0] = "Port G - Configuration";

            Pc0100[0] = "Brake Reference - Servo OFF Delay Time";
            Pc0101[0] = "Brake Reference Output Speed Level (rotary servo motor)";
            Pc0102[0] = "Servo OFF-Brake Reference Waiting Time";
            Pc0103[0] = "Brake Reference Output Speed Level (linear servo motor)";
            Pc0104[0] = "Built-in Brake Relay Usage Selection";



            // Add No to slot parameters
            for (int i = 0; i < 10; i++)
            {
                // Rows are stored zero-based but named one-based, so row 0 is shown as Slot 1 and
                // row 9 as Slot 10.
                string strNb = Convert.ToString(i + 1);

                // These thirteen names must stay in the same entry order as the ID offsets in
                // AssignParameterNames(ModuleDesc), because both fill the same entry index.
                sltPrmtr[i][0][0] = string.Format("Slot {0} - Configuration I", strNb);
                sltPrmtr[i][1][0] = string.Format("Slot {0} - Configuration II", strNb);

                sltPrmtr[i][2][0] = string.Format("Slot {0} - Waiting Time (t1)", strNb);
                sltPrmtr[i][3][0] = string.Format("Slot {0} - Monitoring Time (t2)", strNb);
                sltPrmtr[i][4][0] = string.Format("Slot {0} - Speed Limit (s1)", strNb);
                sltPrmtr[i][5][0] = string.Format("Slot {0} - Speed Limit (s2)", strNb);
                sltPrmtr[i][6][0] = string.Format("Slot {0} - Acceleration Limit (a1)", strNb);
                sltPrmtr[i][7][0] = string.Format("Slot {0} - Distance Limit (p1)", strNb);
                sltPrmtr[i][8][0] = string.Format("Slot {0} - Distance Limit (p2)", strNb);
                sltPrmtr[i][9][0] = string.Format("Slot {0} - Distance Limit (p3)", strNb);
                sltPrmtr[i][10][0] = string.Format("Slot {0} - Torque Limit (tq1)", strNb);
                sltPrmtr[i][11][0] = string.Format("Slot {0} - Temperature Limit (tp1)", strNb);
                sltPrmtr[i][12][0] = string.Format("Slot {0} - Temperature Limit (tp2)", strNb);
                
            }


        }
    }


    /// <summary>
    /// Resets index 1 of every array to a default string, and index 2 of every length-3 array as
    /// well; names at index 0 are not touched. It needs the arrays from Initialize, otherwise the
    /// first assignment throws NullReferenceException.
    /// </summary>
    public static void AssignDefaultValues()
    {
        Pc0050[1] = "0";
        Pc0050[2] = "";
        Pc0051[1] = "0";
        Pc005A[1] = "0";
        Pc005A[2] = "";
        Pc005C[1] = "0";
        Pc0060[1] = "0";
        Pc0060[2] = "";
        Pc0062[1] = "60";
        Pc0063[1] = "0";
        Pc0065[1] = "0";
        Pc0066[1] = "16777216";
        Pc0068[1] = (0x0100).ToString();
        Pc0069[1] = (0x0050).ToString();
        Pc0069[2] = "";
        Pc006A[1] = "0";
        Pc006B[1] = "0";
        Pc006C[1] = "0";
        Pc006C[2] = "";
        Pc006D[1] = "0";
        Pc006F[1] = "0";
        Pc0070[1] = "0";
        Pc0072[1] = "1";
        Pc0072[2] = "";
        Pc0074[1] = "1";
        Pc0074[2] = "";
        Pc007A[1] = "1";
        Pc007A[2] = "";
        Pc007C[1] = "1";
        Pc007C[2] = "";
        Pc0082[1] = "1";
        Pc0082[2] = "";
        // The two acceleration denominators default to "10000", while every other numerator and
        // denominator defaults to "1".
        Pc0084[1] = "10000";
        Pc0084[2] = "";
        Pc0076[1] = "1";
        Pc0076[2] = "";
        Pc0078[1] = "1";
        Pc0078[2] = "";
        Pc007E[1] = "1";
        Pc007E[2] = "";
        Pc0080[1] = "1";
        Pc0080[2] = "";
        Pc0086[1] = "1";
        Pc0086[2] = "";
        Pc0088[1] = "10000";
        Pc0088[2] = "";
        // Each user-unit value holds at most two characters, matching the character pair in its
        // name, and some pairs default to the empty string.
        Pc008A[1] = "in";
        Pc008A[2] = "";
        Pc008B[1] = "c";
        Pc008C[1] = "";
        Pc008D[1] = "";
        Pc008E[1] = "in";
        Pc008F[1] = "c/";
        Pc0090[1] = "s";
        Pc0091[1] = "";
        Pc0092[1] = "in";
        Pc0093[1] = "c/";
        Pc0094[1] = "s^";
        Pc0095[1] = "2";
        Pc0096[1] = "0";
        // This is the only index 2 default that is not the empty string.
        Pc0096[2] = "SltNo";
        Pc0097[1] = "0";
        Pc0099[1] = "0";
        Pc009A[1] = "1";
        Pc009A[2] = "";
        Pc009C[1] = "0";
        Pc009C[2] = "";
        Pc009E[1] = "0";
        Pc009F[1] = "0";
        Pc0F37[1] = "1";

        // Port configuration entries default to the text "None" rather than a number, unlike the
        // timing entries that follow.
        Pc00C0[1] = "None";
        Pc00C1[1] = "0";
        Pc00C2[1] = "0";
        Pc00C3[1] = "0";

        Pc00C8[1] = "None";
        Pc00C9[1] = "0";
        Pc00CA[1] = "0";
        Pc00CB[1] = "0";

        Pc00D0[1] = "None";
        Pc00D1[1] = "0";
        Pc00D2[1] = "0";
        Pc00D3[1] = "0";

        Pc00D8[1] = "None";
        Pc00D9[1] = "0";
        Pc00DA[1] = "0";
        Pc00DB[1] = "0";

        Pc00E0[1] = "None";
        Pc00E1[1] = "0";
        Pc00E2[1] = "0";

        Pc00E8[1] = "None";
        Pc00E9[1] = "0";
        Pc00EA[1] = "0";
        Pc00EC[1] = "0";

        Pc00F0[1] = "None";
        Pc00F0[2] = "";

        Pc0100[1] = "0";
        Pc0101[1] = "100";
        Pc0102[1] = "50";
        Pc0103[1] = "10";
        Pc0104[1] = "0";

        // Assigning Default values
        for (int i = 0; i < sltPrmtr.Length; i++)
        {
            // Loops by the arrays' own lengths rather than the constants 10 and 13, so every
            // allocated slot entry gets a value whatever shape Initialize gives the grid.
            for (int j = 0; j < sltPrmtr[i].Length; j++)
			{
                // All 13 entry kinds in every slot start as "0"; unlike the fixed parameters,
                // slots have no per-entry defaults.
                sltPrmtr[i][j][1] = "0";
			}
        }

    }
    #endregion

    #endregion



}
