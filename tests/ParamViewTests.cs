using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using SCTLParamView;
using Xunit;

public class ParamViewTests : IDisposable
{
    private readonly iSCTL m_tSctl = new ASM7SCTL.SctlDll();
    private readonly ModuleDescription m_tDesc;
    private readonly ProjectDataSet m_tProject;
    private readonly CSafeParamViewer m_tViewer;

    public ParamViewTests()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        m_tSctl.SCTL_SetManufacturer("ELTAZA");
        Assert.Equal(E_SCTL_RET.OK, m_tSctl.SCTL_Initialize(Path.Combine("Input", "ASM7_ModuleConfig.xml"), Path.GetTempPath(), true));
        List<string> lstDevices;
        m_tSctl.SCTL_GetDeviceTypeList(out lstDevices);
        m_tSctl.SCTL_GetModuleDescription(lstDevices[0], "SGD7S-OSB02A", ref m_tDesc);
        m_tSctl.SCTL_CreateProject("Param view test", lstDevices[0], "SGD7S-OSB02A", out m_tProject);
        m_tViewer = new CSafeParamViewer((n, v, f) => m_tSctl.SCTL_CommitParamValue(m_tProject, n, v, f) == E_SCTL_RET.OK,
            n => m_tSctl.SCTL_RevokeParamValue(m_tProject, n) == E_SCTL_RET.OK, m_tSctl);
    }

    public void Dispose()
    {
        m_tSctl.Dispose();
    }

    private TableLayoutPanel ShowGroup(TableLayoutPanel tlp, string strGroup)
    {
        Assert.True(m_tViewer.showModuleParameter(tlp, m_tDesc, m_tProject, new List<Tuple<string, string>> { Tuple.Create(strGroup, strGroup) }, 1, 1));
        return (TableLayoutPanel)tlp.Controls[0];
    }

    private ParameterType[] Shown(string strGroup)
    {
        return m_tDesc.Parameters.Where(p => p.ParamGroup == strGroup && p.ParamVisible && p.ParamGroupVisible).ToArray();
    }

    private ProjectParamItem Item(ParameterType p)
    {
        return m_tProject.m_Parameters.Single(it => it.m_ParamIdent == p.ParamIdent);
    }

    private static T Ctrl<T>(Control parent, string strName) where T : Control
    {
        return (T)parent.Controls.Find(strName, true)[0];
    }

    [Fact]
    public void TableCommitsAnEditedRowAndRefusesAnOutOfRangeValueWithTheEngineMessage()
    {
        ParameterType p = m_tDesc.Parameters.First(x => x.ParamVisible && x.ParamGroupVisible && x.ParamType == "UInt" && x.ParamView == "Value" && x.ParamMaxValue < uint.MaxValue);
        TableLayoutPanel tlp = ShowGroup(new TableLayoutPanel(), p.ParamGroup);
        TextBox tbValue = Ctrl<TextBox>(tlp, "value_" + p.ParamName);
        CheckBox cbCommit = Ctrl<CheckBox>(tlp, "commit_" + p.ParamName);

        tbValue.Text = (p.ParamMaxValue + 1).ToString();
        cbCommit.Checked = true;
        string strError = "";
        m_tSctl.SCTL_GetLastErrorMessage(ref strError);
        Assert.False(cbCommit.Checked);
        Assert.False(Item(p).m_Accepted);
        Assert.NotEmpty(strError);
        Assert.Contains(strError, Ctrl<Label>(tlp, "labelMessage").Text);

        tbValue.Text = p.ParamMaxValue.ToString();
        cbCommit.Checked = true;
        Assert.True(cbCommit.Checked);
        Assert.True(Item(p).m_Accepted);
        Assert.Equal(p.ParamMaxValue, Item(p).m_iSelectedValue);
        Assert.Equal("manual", Item(p).m_sParamFormula);
        Assert.False(tbValue.Enabled);
        Assert.Equal(p.ParamMaxValue.ToString(), Ctrl<Label>(tlp, "stored_" + p.ParamName).Text);
    }

    [Fact]
    public void AcceptAllCommitsEveryShownRowAndNoHiddenOne()
    {
        string strGroup = m_tDesc.GroupNames.First(g => m_tDesc.Parameters.Any(p => p.ParamGroup == g && !p.ParamVisible));
        ShowGroup(new TableLayoutPanel(), strGroup);
        m_tViewer.acceptAllParameters();
        foreach (ParameterType p in m_tDesc.Parameters.Where(x => x.ParamGroup == strGroup))
            Assert.Equal(p.ParamVisible, Item(p).m_Accepted);
    }

    [Fact]
    public void FindSelectsTheRowOfAParameterName()
    {
        string strGroup = m_tDesc.GroupNames[2];
        ParameterType p = Shown(strGroup).Last();
        using (Form host = new Form())
        {
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Fill };
            host.Controls.Add(tlp);
            TableLayoutPanel table = ShowGroup(tlp, strGroup);
            host.Show();
            using (FormFindParam find = new FormFindParam(table))
            {
                find.Show(host);
                Ctrl<TextBox>(find, "textBoxFind").Text = p.ParamName.ToLower();
                Ctrl<Button>(find, "buttonFind").PerformClick();
                Assert.Same(Ctrl<Control>(table, "value_" + p.ParamName), host.ActiveControl);
            }
        }
    }

    [Fact]
    public void PrintoutHoldsModuleProjectAndEveryParameterRow()
    {
        string strFolder = Path.Combine(Path.GetTempPath(), "ParamViewPrint_" + Guid.NewGuid().ToString("N"));
        m_tProject.m_ProjectFileName = "PrintTest.sprj";
        try
        {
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
            if (Directory.Exists(strFolder))
                Directory.Delete(strFolder, true);
        }
    }
}
