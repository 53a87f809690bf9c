using System;
using System.IO;
using System.Linq;
using ASM7SCTL;
using ELTAZA;
using SCTL;
using Xunit;

public sealed class SctlEngineTests : IDisposable
{
    private readonly string m_strOutput = Path.Combine(Path.GetTempPath(), "sctl_" + Guid.NewGuid().ToString("N"));
    private readonly SctlDll m_Sctl = new SctlDll();
    private readonly ModuleDescription m_tDesc = null;

    public SctlEngineTests()
    {
        string strConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Input", "ASM7_ModuleConfig.xml");
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_Initialize(strConfig, m_strOutput, true));
        m_Sctl.SCTL_SetUserName("tester");
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_GetModuleDescription("SGD7S", "SGD7S-OSB02A", ref m_tDesc));
    }

    public void Dispose()
    {
        m_Sctl.Dispose();
        if (Directory.Exists(m_strOutput))
            Directory.Delete(m_strOutput, true);
    }

    private ProjectDataSet NewProject(string strDescription)
    {
        ProjectDataSet tProject;
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_CreateProject(strDescription, "SGD7S", "SGD7S-OSB02A", out tProject));
        return tProject;
    }

    private string Name(ushort usIdent)
    {
        return m_tDesc.Parameters.First(p => p.ParamIdent == usIdent).ParamName;
    }

    private string LastError()
    {
        string strError = "";
        m_Sctl.SCTL_GetLastErrorMessage(ref strError);
        return strError;
    }

    /// <summary>Every parameter committed with its default, as the program's hidden-parameter commit does.</summary>
    private void CommitAll(ProjectDataSet tProject)
    {
        foreach (ParameterType p in m_tDesc.Parameters)
            Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_CommitParamValue(tProject, p.ParamName, p.ParamType == "String" ? p.sParamValueDefault : p.ParamValue.ToString(), "hidden"));
    }

    private string ExportContainer(ProjectDataSet tProject)
    {
        CommitAll(tProject);
        m_Sctl.SCTL_CommitParamValue(tProject, Name(0x009E), "250", "");
        m_Sctl.SCTL_CommitParamValue(tProject, Name(0x008A), "mm", "");
        m_Sctl.SCTL_SetPassword("secret1");
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_DoPlausibilityCheck(tProject));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_GenerateParameterStream(tProject));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_WriteSafeContainer("a.bin", tProject, true));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_PostAppendCheckSum("a.bin", tProject));
        return Path.Combine(m_strOutput, "a.bin");
    }

    [Fact]
    public void ProjectWrittenAndReadBackHasTheSameValuesAndDescription()
    {
        ProjectDataSet tProject = NewProject("Axis 1");
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_CommitParamValue(tProject, Name(0x0070), "0x1A", "fsoe"));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_CommitParamValue(tProject, Name(0x0094), "s^", ""));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_SetSerialNumber("D0123456789ABCD"));
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_WriteProjectFile("p1.xml", tProject, false));
        Assert.NotEqual(E_SCTL_RET.OK, m_Sctl.SCTL_WriteProjectFile("p1.xml", tProject, false));

        ProjectDataSet tRead;
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_ReadProjectFile("p1.xml", out tRead));

        Assert.Equal("Axis 1", tRead.m_Description);
        Assert.Equal("D0123456789ABCD", tRead.m_SerialNumber);
        Assert.Equal("tester", tRead.m_UserName);
        ProjectParamItem tFsoe = tRead.m_Parameters.First(p => p.m_ParamIdent == 0x0070);
        Assert.Equal(new object[] { 0x1Au, true, "fsoe" }, new object[] { tFsoe.m_iSelectedValue, tFsoe.m_Accepted, tFsoe.m_sParamFormula });
        Assert.Equal("s^", tRead.m_Parameters.First(p => p.m_ParamIdent == 0x0094).m_sSelectedValue);
        Assert.False(tRead.m_Parameters.First(p => p.m_ParamIdent == 0x0050).m_Accepted);
        Assert.Equal(tProject.m_Parameters.Length, tRead.m_Parameters.Length);
    }

    [Fact]
    public void CommitOfOutOfRangeOrWronglyTypedValueIsRefusedWithTheReason()
    {
        ProjectDataSet tProject = NewProject("Axis 1");
        Assert.Equal(E_SCTL_RET.SCTL_ERR_VALUE, m_Sctl.SCTL_CommitParamValue(tProject, Name(0x009E), "10001", ""));
        Assert.Contains("out of range [0 .. 10000]", LastError());
        Assert.Equal(E_SCTL_RET.SCTL_ERR_VALUE, m_Sctl.SCTL_CommitParamValue(tProject, Name(0x009E), "1.5ms", ""));
        Assert.Contains("'1.5ms' is not an unsigned number", LastError());
        Assert.Equal(E_SCTL_RET.SCTL_ERR_NOT_FOUND, m_Sctl.SCTL_CommitParamValue(tProject, "No such parameter", "1", ""));
        Assert.False(tProject.m_Parameters.First(p => p.m_ParamIdent == 0x009E).m_Accepted);
    }

    [Fact]
    public void RevokeTakesBackTheCommit()
    {
        ProjectDataSet tProject = NewProject("Axis 1");
        m_Sctl.SCTL_CommitParamValue(tProject, Name(0x00C0), "None", "");
        Assert.True(tProject.m_Parameters.First(p => p.m_ParamIdent == 0x00C0).m_Accepted);
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_RevokeParamValue(tProject, Name(0x00C0)));
        Assert.False(tProject.m_Parameters.First(p => p.m_ParamIdent == 0x00C0).m_Accepted);
    }

    [Fact]
    public void DeleteRemovesTheFileFromTheOutputFolder()
    {
        m_Sctl.SCTL_WriteProjectFile("p2.xml", NewProject("Axis 2"), true);
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_DeleteProjectFile("p2.xml"));
        Assert.False(File.Exists(Path.Combine(m_strOutput, "p2.xml")));
        Assert.NotEqual(E_SCTL_RET.OK, m_Sctl.SCTL_DeleteProjectFile("p2.xml"));
    }

    [Fact]
    public void ProjectFileOfAnUnknownModuleIsRefused()
    {
        m_Sctl.SCTL_WriteProjectFile("p3.xml", NewProject("Axis 3"), true);
        string strPath = Path.Combine(m_strOutput, "p3.xml");
        File.WriteAllText(strPath, File.ReadAllText(strPath).Replace("SGD7S-OSB02A", "SGD7S-OSB09A"));
        ProjectDataSet tRead;
        Assert.Equal(E_SCTL_RET.SCTL_ERR_NOT_FOUND, m_Sctl.SCTL_ReadProjectFile("p3.xml", out tRead));
        Assert.Null(tRead);
        Assert.Contains("SGD7S-OSB09A", LastError());
    }

    [Fact]
    public void PlausibilityCheckNamesTheFirstUncommittedVisibleParameter()
    {
        ProjectDataSet tProject = NewProject("Axis 1");
        CommitAll(tProject);
        m_Sctl.SCTL_RevokeParamValue(tProject, Name(0x009E));
        Assert.Equal(E_SCTL_RET.SCTL_ERR_PLAUSIBILITY, m_Sctl.SCTL_DoPlausibilityCheck(tProject));
        Assert.Contains(Name(0x009E), LastError());
    }

    [Fact]
    public void EncodedTextComesBackAndTheFileHashFollowsTheTextBetweenTheTags()
    {
        Assert.Equal("Pass wörd", m_Sctl.SCTL_DecryptFromAsciiHex(m_Sctl.SCTL_EncryptToAsciiHex("Pass wörd")));
        string strFile = Path.Combine(m_strOutput, "enc.xml");
        File.WriteAllText(strFile, "<E><Hash value=\"1\"/><A>1</A><B>2</B></E>");
        string strHash = m_Sctl.SCTL_CalculateXmlFileHash(strFile, "<A>", "</B>");
        File.WriteAllText(strFile, "<E><Hash value=\"2\"/><A>1</A><B>2</B></E>");
        Assert.Equal(strHash, m_Sctl.SCTL_CalculateXmlFileHash(strFile, "<A>", "</B>"));
        File.WriteAllText(strFile, "<E><Hash value=\"2\"/><A>1</A><B>3</B></E>");
        Assert.NotEqual(strHash, m_Sctl.SCTL_CalculateXmlFileHash(strFile, "<A>", "</B>"));
    }

    [Fact]
    public void ContainerInfoChecksHeaderAndChecksum()
    {
        ProjectDataSet tProject = NewProject("Axis 1");
        m_Sctl.SCTL_SetSerialNumber("D0123456789ABCD");
        ExportContainer(tProject);
        byte[] aby = null;
        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_ReadSafeContainer("a.bin", ref aby));
        ContainerPasswordUtil.StorePasswordInContainer(aby, "secret1");
        uint uiVersion = 0, uiCount = 0;
        string strUser = null, strInfo = null, strSerial = null, strUuid = null;

        Assert.Equal(E_SCTL_RET.OK, m_Sctl.SCTL_GetSafeContainerInfo(aby, ref uiVersion, ref uiCount, ref strUser, ref strInfo, ref strSerial, ref strUuid));

        Assert.Equal(new object[] { 1u, (uint)m_tDesc.Parameters.Length, "tester", "SGD7S-OSB02A", "D0123456789ABCD" },
            new object[] { uiVersion, uiCount, strUser, strInfo, strSerial });
        Assert.Equal(tProject.m_CrcValues[0], BitConverter.ToUInt32(aby, aby.Length - 4));
        aby[70] ^= 1;
        Assert.Equal(E_SCTL_RET.SCTL_ERR_CRC, m_Sctl.SCTL_GetSafeContainerInfo(aby, ref uiVersion, ref uiCount, ref strUser, ref strInfo, ref strSerial, ref strUuid));
    }

    [Fact]
    public void BinaryReaderImportGivesTheExportedValuesBack()
    {
        ProjectDataSet tExported = NewProject("Axis 1");
        m_Sctl.SCTL_SetSerialNumber("D0123456789ABCD");
        string strFile = ExportContainer(tExported);
        ProjectDataSet tImported = NewProject("Axis 2");

        ELTAZA.BinaryReader tReader = new ELTAZA.BinaryReader(m_strOutput, m_Sctl);
        Assert.Equal(E_SCTL_RET.SCTL_SUCCESS, tReader.ImportSafeContainer(strFile, "a.bin"));
        Assert.True(tReader.ExtractByteStream(tImported, m_tDesc, null));

        Assert.Equal(tExported.m_Parameters.Select(p => p.m_sSelectedValue), tImported.m_Parameters.Select(p => p.m_sSelectedValue));
        Assert.All(tImported.m_Parameters, p => Assert.True(p.m_Accepted));
        Assert.Equal(new object[] { "D0123456789ABCD", tExported.m_CrcValues[0] }, new object[] { tImported.m_SerialNumber, tImported.m_CrcValues[0] });
    }
}
