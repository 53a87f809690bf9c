// Stand-in for the SCTL parameter engine DLL (its interface): not the real library.
using System;
using System.Collections.Generic;

namespace SCTL
{
    /// <summary>Result of an SCTL call; the aliases name the same result.</summary>
    public enum E_SCTL_RET
    {
        OK = 0,
        SCTL_OK = OK,
        SCTL_RET_OK = OK,
        SCTL_RET_RESULT_OK = OK,
        SCTL_SUCCESS = OK,
        SCTL_ERR_NONE = OK,
        SCTL_ERR_PARAM = SctlCfg.SCTL_RET_BASE_ASM7 | 0x01,
        SCTL_ERR_NOT_INITIALIZED = SctlCfg.SCTL_RET_BASE_ASM7 | 0x02,
        SCTL_ERR_NOT_FOUND = SctlCfg.SCTL_RET_BASE_ASM7 | 0x03,
        SCTL_ERR_FILE = SctlCfg.SCTL_RET_BASE_ASM7 | 0x04,
        SCTL_ERR_VALUE = SctlCfg.SCTL_RET_BASE_ASM7 | 0x05,
        SCTL_ERR_PLAUSIBILITY = SctlCfg.SCTL_RET_BASE_ASM7 | 0x06,
        SCTL_ERR_CRC = SctlCfg.SCTL_RET_BASE_ASM7 | 0x07,
        SCTL_ERR_ACCESS = SctlCfg.SCTL_RET_BASE_ASM7 | 0x08,
        SCTL_CONTAINER_FFU = SctlCfg.SCTL_RET_BASE_ASM7 | 0x09,
        SCTL_ERR_RESERVED = SctlCfg.SCTL_RET_BASE_ASM7 | SctlCfg.SCTL_RET_RESULT_RESERVED
    }

    /// <summary>Configuration constants of the SCTL results</summary>
    public static class SctlCfg
    {
        public const int SCTL_RET_BASE_ASM7 = 0x7000;
        public const int SCTL_RET_RESULT_RESERVED = 0x00FF;
    }

    /// <summary>The SCTL parameter engine</summary>
    public interface iSCTL : IDisposable
    {
        E_SCTL_RET SCTL_Initialize(string strConfigPath, string strOutputPath, bool bCheckConfig);
        E_SCTL_RET SCTL_SetManufacturer(string strManufacturer);
        E_SCTL_RET SCTL_GetManufacturerList(out List<string> lstManufacturers);
        E_SCTL_RET SCTL_SelectChangeManufacturer(string strManufacturer);
        E_SCTL_RET SCTL_GetDeviceTypeList(out List<string> lstDevices);
        E_SCTL_RET SCTL_GetModuleTypeList(string strDevice, out List<string> lstModules);
        E_SCTL_RET SCTL_GetModuleDescription(string strDevice, string strModule, ref ModuleDescription tModuleDesc);
        E_SCTL_RET SCTL_SetUserName(string strUserName);
        E_SCTL_RET SCTL_SetPassword(string strPassword);
        E_SCTL_RET SCTL_SetOutputPath(string strOutputPath);
        E_SCTL_RET SCTL_GetLastErrorMessage(ref string strErrorMessage);
        string SCTL_EncryptToAsciiHex(string strPlain);
        string SCTL_DecryptFromAsciiHex(string strAsciiHex);
        string SCTL_CalculateXmlFileHash(string strFileName, string strStartTag, string strEndTag);

        E_SCTL_RET SCTL_CreateProject(string strDescription, string strDevice, string strModule, out ProjectDataSet tProject);
        E_SCTL_RET SCTL_ReadProjectFile(string strFileName, out ProjectDataSet tProject);
        E_SCTL_RET SCTL_WriteProjectFile(string strFileName, ProjectDataSet tProject, bool bOverwrite);
        E_SCTL_RET SCTL_CloseProject(string strDescription);
        E_SCTL_RET SCTL_DeleteProjectFile(string strFileName);
        E_SCTL_RET SCTL_ChangeProjectName(ProjectDataSet tProject, string strDescription);
        E_SCTL_RET SCTL_SetSerialNumber(string strSerialNumber);
        E_SCTL_RET SCTL_CommitParamValue(ProjectDataSet tProject, string strParamName, string strValue, string strFormula);
        E_SCTL_RET SCTL_RevokeParamValue(ProjectDataSet tProject, string strParamName);

        E_SCTL_RET SCTL_DoPlausibilityCheck(ProjectDataSet tProject);
        E_SCTL_RET SCTL_GenerateParameterStream(ProjectDataSet tProject);
        E_SCTL_RET SCTL_WriteSafeContainer(string strFileName, ProjectDataSet tProject, bool bOverwrite);
        E_SCTL_RET SCTL_PostAppendCheckSum(string strFileName, ProjectDataSet tProject);
        E_SCTL_RET SCTL_ReadSafeContainer(string strFileName, ref byte[] abyContainer);
        E_SCTL_RET SCTL_GetSafeContainerInfo(byte[] abyContainer, ref uint uiContainerVersion, ref uint uiParameterCnt,
            ref string strContainerUser, ref string strContainerInfo, ref string strSerialNumber, ref string strContainerUuid);
    }

    /// <summary>The ASM7 extension of the SCTL engine</summary>
    public interface iASM7SCTL : iSCTL
    {
        E_SCTL_RET SCTL_GetDictionaryPassword(string strUser, int iMinLen, int iMaxLen, bool bNumbers, ref string strPassword);
    }
}
