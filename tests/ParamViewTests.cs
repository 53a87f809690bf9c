/*
 * Builds a project directly through the DLL wrapper, without the main window, and checks the file
 * the parameter list printer writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ELTAZA;
using SCTL;
using SCTLParamView;
using Xunit;

public class ParamViewTests : IDisposable
{
    private readonly iSCTL m_tSctl = new ASM7SCTL.SctlDll();
    private readonly ModuleDescription m_tDesc;
    private readonly ProjectDataSet m_tProject;

    public ParamViewTests()
    {
        // The configuration path below is relative, so the current directory is moved to the test
        // binaries first. The description and project are then made for the first device type and
        // the named module.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        m_tSctl.SCTL_SetManufacturer("ELTAZA");
        Assert.Equal(E_SCTL_RET.OK, m_tSctl.SCTL_Initialize(Path.Combine("Input", "ASM7_ModuleConfig.xml"), Path.GetTempPath(), true));
        List<string> lstDevices;
        m_tSctl.SCTL_GetDeviceTypeList(out lstDevices);
        m_tSctl.SCTL_GetModuleDescription(lstDevices[0], "SGD7S-OSB02A", ref m_tDesc);
        m_tSctl.SCTL_CreateProject("Param view test", lstDevices[0], "SGD7S-OSB02A", out m_tProject);
    }

    public void Dispose()
    {
        m_tSctl.Dispose();
    }

    [Fact]
    public void PrintoutHoldsModuleProjectAndEveryParameterRow()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), "ParamViewPrint_" + Guid.NewGuid().ToString("N"));
        m_tProject.m_ProjectFileName = "PrintTest.sprj";
        try
        {
            // The printer writes into a new, unique folder, so Single proves that exactly one file
            // is produced.
            new CParameterListPrinterYA { OutputFolder = strFolder }.printParameterList(m_tDesc, m_tProject, true, 1);
            string strFile = Directory.GetFiles(strFolder).Single();
            Assert.StartsWith(m_tDesc.ModulName + "_ParameterList_", Path.GetFileName(strFile));
            string[] astrLines = File.ReadAllLines(strFile);
            Assert.Contains(m_tProject.m_ModuleName, astrLines[0]);
            Assert.Contains("PrintTest.sprj", astrLines[0]);
            foreach (ParameterType p in m_tDesc.Parameters)
                Assert.Contains(astrLines, l => l.StartsWith("0x" + p.ParamIdent.ToString("X4") + " | " + p.ParamName + " "));
        }
        finally
        {
            // Runs even when an assertion fails, and removes the folder together with its file.
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
        }
    }
}
