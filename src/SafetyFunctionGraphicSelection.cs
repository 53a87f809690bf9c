/*
 * Builds the file name of the diagram image shown for a safety function and its activation and
 * data input types. The three-argument GetGraphicFileName covers every function but SHP, which it
 * rejects. The overload taking ShpParameters handles SHP and hands every other function back to
 * it. Both build names from format constants and small switch helpers that turn enum values into
 * name fragments, and those helpers throw ArgumentException for values that have no fragment.
 */
using System;
using ELTAZA.Properties;

namespace ELTAZA
{
    internal static class SafetyFunctionGraphicSelection
    {
        private const string FILE_EXTENSION = ".png";
        /// <summary>
        /// This is the generic diagram, used when no activation input drives the function; {0} is
        /// the function name only.
        /// </summary>
        private const string FILE_NAME_NONE = "{0}_Safety_Function_Diagram_ASM7_EN.png";
        /// <summary>
        /// {0} is the function, {1} the activation input fragment and {2} the suffix from
        /// GetSelectionString; for example, STO with SafeInput yields
        /// STO_Safety_Function_Diagram_ASM7_Safe_Port_Selection_EN.png.
        /// </summary>
        private const string FILE_NAME_WO_DI = "{0}_Safety_Function_Diagram_ASM7_{1}{2}_EN.png";
        /// <summary>
        /// This matches FILE_NAME_WO_DI with the data input fragment inserted as {2} and the suffix
        /// moved to {3}; only SLI uses it.
        /// </summary>
        private const string FILE_NAME_W_DI = "{0}_Safety_Function_Diagram_ASM7_{1}_{2}{3}_EN.png";

        /// <summary>
        /// None and Mapping map to fixed names, and SLI alone also uses dataInputType while every
        /// other function passes only the activation input. SHP throws here because its name needs
        /// ShpParameters.
        /// </summary>
        public static string GetGraphicFileName(eSafetyFunction safetyFunction, eInputType activationInputType, eInputType dataInputType)
        {
            switch (safetyFunction)
            {
                case eSafetyFunction.None:
                    return "Empty.jpg";
                case eSafetyFunction.Mapping:
                    return "Mapping.png";
                case eSafetyFunction.STO:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SS1r:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SS1t:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SS2r:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SS2t:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SOS:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SLS:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SLA:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SSR:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SDI:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SLP:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SLI:
                    return GetFileName(safetyFunction, activationInputType, dataInputType);
                case eSafetyFunction.SLT:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SMT:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SCA:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SSM:
                    return GetFileName(safetyFunction, activationInputType);
                case eSafetyFunction.SHP:
                    throw new ArgumentException(safetyFunction.ToString() + " unexpected");
                default:
                    throw new ArgumentException(safetyFunction.ToString() + " unkown");
            }
        }

        /// <summary>
        /// {0} is the function, {1} the application, {2} the motor or position-difference fragment,
        /// {3} the activation input and {4} the data input; SHP with a Rotary application, position
        /// difference, SafeInput and SafeInput gives
        /// SHP_Rotary_app_with_PosDiff_ASM7_Safe_Port_Safe_Data_Input_Selection_EN.png.
        /// </summary>
        private const string FILE_NAME_SHP = "{0}_{1}_{2}_ASM7_{3}_{4}_Selection_EN.png";
        private const string FILE_NAME_SHP_AI_Inactive = "{0}_{1}_{2}_ASM7_Activation_Input_Always_Inactive_EN.png";
        /// <summary>
        /// shpParameters is read only when safetyFunction is SHP, so other functions may pass any
        /// value for it.
        /// </summary>
        public static string GetGraphicFileName(eSafetyFunction safetyFunction, eInputType activationInputType, eInputType dataInputType, ShpParameters shpParameters)
        {
            if (safetyFunction != eSafetyFunction.SHP)
                return GetGraphicFileName(safetyFunction, activationInputType, dataInputType);

            string functionName = GetSafetyFunctionName(safetyFunction);
            string application = GetApplicationName(shpParameters.Application);
            // A rotary application is told apart by whether it uses position difference, and a
            // linear one by its motor type.
            string motorType   = shpParameters.Application == eApplicationType.Rotary ? GetPosDiffName(shpParameters.WithPositionDifference) : GetMotorTypeName(shpParameters.MotorType);  
                
            // With no activation input, or one that is always inactive, the single inactive
            // diagram applies whatever the data input is.
            switch (activationInputType)
            {
                case eInputType.AlwaysInactive:
                case eInputType.None:
                    return String.Format(FILE_NAME_SHP_AI_Inactive, functionName, application, motorType);
            }

            // A missing data input also falls back to the inactive diagram, so the helpers below
            // never see a None data input or a None or AlwaysInactive activation input.
            if (dataInputType == eInputType.None)
                return String.Format(FILE_NAME_SHP_AI_Inactive, functionName, application, motorType);

            string activationInput = GetActivationInputName(activationInputType);
            // A data input of AlwaysActive or AlwaysInactive still reaches this call and makes
            // GetDataInputName throw.
            string dataInput = GetDataInputName(dataInputType);

            return String.Format(FILE_NAME_SHP, functionName, application, motorType, activationInput, dataInput);
        }

        private static string GetFileName(eSafetyFunction safetyFunction, eInputType activationInputType)
        {
            string functionName = GetSafetyFunctionName(safetyFunction);

            // Both None and AlwaysInactive select the generic diagram, so GetActivationInputName
            // receives only the remaining values and throws for any it has no fragment for.
            if (activationInputType == eInputType.None || activationInputType == eInputType.AlwaysInactive)
                return String.Format(FILE_NAME_NONE, functionName);

            return String.Format(FILE_NAME_WO_DI, functionName, GetActivationInputName(activationInputType), GetSelectionString(activationInputType));
        }

        /// <summary>
        /// Port-based inputs get the _Selection suffix, while AlwaysActive gets none, giving names
        /// such as STO_Safety_Function_Diagram_ASM7_Always_Active_EN.png.
        /// </summary>
        private static string GetSelectionString(eInputType activationInputType)
        {
            switch (activationInputType)
            {
                case eInputType.SafeInput:
                case eInputType.VirtualInput:
                    return "_Selection";
                default:
                    return String.Empty;
            }
        }

        private static string GetFileName(eSafetyFunction safetyFunction, eInputType activationInputType, eInputType dataInputType)
        {
            string functionName = GetSafetyFunctionName(safetyFunction);

            // Unlike the two-argument GetFileName, this one has no AlwaysInactive fallback: SLI
            // with AlwaysInactive activation and a data input gets an Always_Inactive fragment and
            // an empty suffix.
            if (activationInputType == eInputType.None || dataInputType == eInputType.None)
                return String.Format(FILE_NAME_NONE, functionName);

            return String.Format(FILE_NAME_W_DI, functionName, GetActivationInputName(activationInputType), GetDataInputName(dataInputType), GetSelectionString(activationInputType));
        }

        /// <summary>
        /// Maps each function to its file-name prefix, where hyphenated forms such as SS1-r differ
        /// from the enum names. None returns the resource string ASM7Strings.None rather than a
        /// literal.
        /// </summary>
        private static string GetSafetyFunctionName(eSafetyFunction safetyFunction)
        {
            switch (safetyFunction)
            {
                case eSafetyFunction.None:
                    return ASM7Strings.None;
                case eSafetyFunction.Mapping:
                    return "Mapping";
                case eSafetyFunction.STO:
                    return "STO";
                case eSafetyFunction.SS1r:
                    return "SS1-r";
                case eSafetyFunction.SS1t:
                    return "SS1-t";
                case eSafetyFunction.SS2r:
                    return "SS2-r";
                case eSafetyFunction.SS2t:
                    return "SS2-t";
                case eSafetyFunction.SOS:
                    return "SOS";
                case eSafetyFunction.SLS:
                    return "SLS";
                case eSafetyFunction.SLA:
                    return "SLA";
                case eSafetyFunction.SSR:
                    return "SSR";
                case eSafetyFunction.SDI:
                    return "SDI";
                case eSafetyFunction.SLP:
                    return "SLP";
                case eSafetyFunction.SLI:
                    return "SLI";
                case eSafetyFunction.SLT:
                    return "SLT";
                case eSafetyFunction.SMT:
                    return "SMT";
                case eSafetyFunction.SCA:
                    return "SCA";
                case eSafetyFunction.SSM:
                    return "SSM";
                case eSafetyFunction.SHP:
                    return "SHP";
                default:
                    throw new ArgumentException(safetyFunction.ToString() + " unkown");
            }
        }

        /// <summary>
        /// AlwaysInactive has a fragment here because SLI names can still carry it.
        /// </summary>
        private static string GetActivationInputName(eInputType activationInput)
        {
            switch (activationInput)
            {
                case eInputType.SafeInput:
                    return "Safe_Port";
                case eInputType.VirtualInput:
                    return "Virtual_Input";
                case eInputType.AlwaysActive:
                    return "Always_Active";
                case eInputType.AlwaysInactive:
                    return "Always_Inactive";
                default:
                    throw new ArgumentException("illegal argument");
            }
        }

        /// <summary>
        /// Only SafeInput and VirtualInput are valid data inputs; callers screen out None
        /// beforehand.
        /// </summary>
        private static string GetDataInputName(eInputType digitalInput)
        {
            switch (digitalInput)
            {
                case eInputType.SafeInput:
                    return "Safe_Data_Input";
                case eInputType.VirtualInput:
                    return "Virtual_Data_Input";
                default:
                    throw new ArgumentException("illegal argument");
            }
        }

        /// <summary>
        /// Any application value other than Rotary or Linear throws, and the exception propagates
        /// out of the SHP overload.
        /// </summary>
        private static string GetApplicationName(eApplicationType applicationType)
        {
            switch (applicationType)
            {
                case eApplicationType.Rotary:
                    return "Rotary_app";
                case eApplicationType.Linear:
                    return "Linear_app";
                default:
                    throw new ArgumentException("illegal argument");
            }
        }

        private static string GetMotorTypeName(eMotorType motorType)
        {
            switch (motorType)
            {
                case eMotorType.Rotary:
                    return "rotary_motor";
                case eMotorType.Linear:
                    return "linear_motor";
                default:
                    throw new ArgumentException("illegal argument");
            }
        }

        /// <summary>
        /// Only the SHP overload calls this, and only for rotary applications.
        /// </summary>
        private static string GetPosDiffName(bool withPositionDifference)
        {
            return withPositionDifference ? "with_PosDiff" : "without_PosDiff";
        }
    }
}
