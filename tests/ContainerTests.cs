/*
 * Exercises the main window's safe container export, import, CRC checking, file removal and
 * parameter printing by calling its handlers through MainForm on a new project whose visible
 * parameters are all committed in expert mode after a safety login. Run wraps each handler call so
 * that any modal dialog it opens is answered by Answer from the current m_strFile and
 * m_strPassword. Export and Import set those two fields before their call so the dialogs pick up
 * the right file and password, and Dispose deletes the last file named. Log returns only the log
 * text added since its previous call, so each test sees just its own messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELTAZA;
using SCTL;
using Xunit;

/// <summary>
/// Validation, safe container export/import/removal and printing through the main window's handlers, on a project of
/// SGD7S-OSB02A whose visible parameters are committed in expert mode. Modal dialogs are answered by <see cref="Answer"/>:
/// text boxes get m_strPassword, file dialogs m_strFile (none: cancelled), message boxes No (else closed).
/// </summary>
public sealed class ContainerTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own window with its Load
    /// step already run.
    /// </summary>
    private readonly MainForm m_Main = new MainForm();
    /// <summary>
    /// Captions of the message boxes Answer has closed, in order of appearance.
    /// </summary>
    private readonly List<string> m_lstCaptions = new List<string>();
    /// <summary>
    /// m_strPassword is typed into every text box of a password or login dialog; m_strFile is given
    /// to file dialogs, and while it is null no Open or Save button is chosen, so the dialog is
    /// closed instead.
    /// </summary>
    private string m_strPassword = "secret123", m_strFile = null;
    /// <summary>
    /// Length of the log text already returned by Log; starting at 0 makes the first call return
    /// everything.
    /// </summary>
    private int m_iLogRead = 0;

    public ContainerTests()
    {
        // The project is created before the serial number, expert mode and commits, since all of
        // these act on the open project.
        m_Main.NewProject(1, "Container test");
        m_Main.Call("SetSerialNumber", "D7S0000000000AB");
        // Checked is set before the click handler runs, so the handler sees the state a user click
        // would have left.
        m_Main.Get<ToolStripMenuItem>("expertToolStripMenuItem").Checked = true;
        // Run rather than Call, so the expert login dialog is answered with "secret123" in each
        // text box.
        Run("expertToolStripMenuItem_Click", null, EventArgs.Empty);
        m_Main.CommitVisibleParameters();
        Run("loginSafety");
        // Discards the setup messages so that a test's first Log call sees only its own output.
        Log();
    }

    public void Dispose()
    {
        m_Main.Dispose();
        // Both Export and Import set m_strFile, so this removes the last container file the test
        // used.
        if (m_strFile != null)
            File.Delete(m_strFile);
    }

    /// <summary>
    /// Read through reflection on every access, so a project replaced by an import is the one seen.
    /// </summary>
    private ProjectDataSet Project => m_Main.Get<ProjectDataSet>("m_tProject");

    /// <summary>
    /// Same filter as CommitVisibleParameters: a parameter counts only if both it and its group are
    /// visible.
    /// </summary>
    private IEnumerable<ParameterType> Visible => m_Main.Get<ModuleDescription>("m_tModuleDesc").Parameters.Where(p => p.ParamVisible && p.ParamGroupVisible);

    /// <summary>
    /// The numeric and string values are concatenated, so a change to either alters the entry; for
    /// example, a numeric value of 250 with an empty string gives "Name=250".
    /// </summary>
    private string[] Values => Project.m_Parameters.Select(p => p.m_ParamName + "=" + p.m_iSelectedValue + p.m_sSelectedValue).ToArray();

    private object Run(string strMethod, params object[] args)
    {
        object ret = null;
        // The body runs synchronously while WithDialogs answers modal dialogs from
        // Application.Idle; ret is captured by the lambda because WithDialogs returns nothing.
        MainForm.WithDialogs(Answer, () => ret = m_Main.Call(strMethod, args));
        return ret;
    }

    private void Answer(Form dlg)
    {
        MainForm.Answer(dlg, m_strFile, m_strPassword, m_lstCaptions);
    }

    /// <summary>Log panel lines printed since the last call.</summary>
    private string Log()
    {
        // The tick handler runs once before the text box is read, so anything it writes to the
        // panel is included.
        m_Main.Call("timerMainDlg_Tick", null, EventArgs.Empty);
        string strLog = m_Main.Get<RichTextBox>("txtErrorMessages").Text;
        string strNew = strLog.Substring(m_iLogRead);
        m_iLogRead = strLog.Length;
        return strNew;
    }

    private string Export(string strName)
    {
        // The old file is deleted first so that a file left by an earlier run cannot pass the
        // later reads.
        m_strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output", strName);
        File.Delete(m_strFile);
        Run("exportBinary_Click", null, EventArgs.Empty);
        return m_strFile;
    }

    private bool Import(string strFile, string strPassword)
    {
        m_strFile = strFile;
        m_strPassword = strPassword;
        // Called directly with the project, the module description and the parameter file name;
        // the open dialog receives strFile, the password dialog receives strPassword, and the
        // result is the import's success.
        return (bool)Run("readSafeContainerFile", Project, m_Main.Get<ModuleDescription>("m_tModuleDesc"), Project.m_ParamFileName);
    }

    [Fact]
    public void ExportedContainerImportedAfterItsPasswordGivesTheValuesBack()
    {
        string[] astrExported = Values;
        Export("roundtrip.bin");
        // Two parameters are changed after the export so that the import has something to restore.
        m_Main.Form.CommitParamValue(Visible.First(p => p.ParamIdent == 0x009E).ParamName, "250", "manual");
        m_Main.Form.CommitParamValue(Visible.First(p => p.ParamIdent == 0x008A).ParamName, "mm", "manual");
        Assert.NotEqual(astrExported, Values);

        // The menu import gets the roundtrip.bin path and "secret123", the password the export was
        // made with.
        Run("importSafeContainerExpertToolStripMenuItem_Click", null, EventArgs.Empty);

        Assert.Equal(astrExported, Values);
        Assert.Equal("imported file roundtrip.bin", Project.m_Description);
        Assert.Equal("D7S0000000000AB", Project.m_SerialNumber);
        Assert.True(m_Main.Get<bool>("m_bSafeContainerImportActive"));
    }

    [Fact]
    public void ExportedFileEndsWithTheCrcTheValidationShows()
    {
        byte[] abyFile = File.ReadAllBytes(Export("crc.bin"));

        // The container's last four bytes, read in the machine's byte order.
        uint uiCrc = BitConverter.ToUInt32(abyFile, abyFile.Length - 4);
        Assert.Equal(Project.m_CrcValues[0], uiCrc);
        Assert.True(Project.m_CrcValuesValid[0]);
        // The log shows the CRC as 0x followed by eight upper-case hex digits, for example
        // 0x1A2B3C4D.
        Assert.Contains("0x" + uiCrc.ToString("X8"), Log());
    }

    [Fact]
    public void ContainerWithAChangedByteFailsItsCrc()
    {
        string strFile = Export("changed.bin");
        byte[] abyFile = File.ReadAllBytes(strFile);
        // Flips the lowest bit of a byte inside the CRC-covered data, just before the four CRC
        // bytes.
        abyFile[abyFile.Length - 10] ^= 1;
        File.WriteAllBytes(strFile, abyFile);
        string[] astrBefore = Values;

        Assert.False(Import(strFile, "secret123"));
        Assert.Contains("CRC32", Log());
        Assert.Equal(astrBefore, Values);
    }

    [Fact]
    public void ContainerNumberStoredInTwoBytesIsReadWithItsLength()
    {
        string strName = Visible.First(p => p.ParamIdent == 0x009E).ParamName;
        // 258 is 0x0102, which fits in two bytes, so the entry can be shortened without losing the
        // value.
        m_Main.Form.CommitParamValue(strName, "258", "manual");
        string strFile = Export("short.bin");
        byte[] abyFile = File.ReadAllBytes(strFile);
        // Entries start at offset 60, after the header; each entry is a 2-byte ident, a 1-byte
        // length and that many value bytes, so the loop skips 3 + length bytes, e.g. 7 bytes for a
        // 4-byte value.
        int iPos = 60;
        while (BitConverter.ToUInt16(abyFile, iPos) != 0x009E)
            iPos += 3 + abyFile[iPos + 2];
        // the entry of 0x009E with 2 value bytes (0x0102) instead of 4, and the CRC32 of the stream renewed
        List<byte> lstFile = abyFile.ToList();
        // The value starts at iPos + 3; removing the two bytes at iPos + 5 keeps its first two, so
        // a value stored low byte first as 02 01 00 00 becomes 02 01, which is 258.
        lstFile.RemoveRange(iPos + 5, 2);
        lstFile[iPos + 2] = 2;
        byte[] abyShort = lstFile.ToArray();
        // Reflected CRC-32 (polynomial 0xEDB88320, start value all ones, final inversion) over
        // every byte from offset 60 up to the trailing CRC, so the shortened file passes the CRC
        // check and the test reaches the length handling.
        uint uiCrc = 0xFFFFFFFF;
        for (int i = 60; i < abyShort.Length - 4; i++)
        {
            uiCrc ^= abyShort[i];
            for (int b = 0; b < 8; b++)
                uiCrc = (uiCrc & 1) != 0 ? (uiCrc >> 1) ^ 0xEDB88320 : uiCrc >> 1;
        }
        BitConverter.GetBytes(~uiCrc).CopyTo(abyShort, abyShort.Length - 4);
        File.WriteAllBytes(strFile, abyShort);
        // The value is set away from 258 so that reading 258 back proves it came from the file.
        m_Main.Form.CommitParamValue(strName, "250", "manual");

        Import(strFile, "secret123");

        Assert.Equal(258u, Project.m_Parameters.First(p => p.m_ParamIdent == 0x009E).m_iSelectedValue);
    }

    [Fact]
    public void WrongContainerPasswordIsRefused()
    {
        string strFile = Export("password.bin");
        m_Main.Form.CommitParamValue(Visible.First(p => p.ParamIdent == 0x009E).ParamName, "250", "manual");
        string[] astrBefore = Values;

        // Differs from the export password only in its last character.
        Assert.False(Import(strFile, "secret124"));
        Assert.Contains("Invalid file password", Log());
        Assert.Equal(astrBefore, Values);
    }

    [Fact]
    public void ValidationWithAnUncommittedVisibleParameterFailsAndNamesIt()
    {
        string strName = Visible.First(p => p.ParamIdent == 0x009E).ParamName;
        m_Main.Form.RevokeParamValue(strName);

        // Run returns the handler's E_SCTL_RET result boxed as object.
        Assert.NotEqual(E_SCTL_RET.OK, (E_SCTL_RET)Run("ValidateParameterValues"));
        Assert.False(Project.m_CrcValuesValid[0]);
        Assert.Contains(strName, Log());
    }

    [Fact]
    public void RemovedContainerFileIsDeletedAndLogged()
    {
        string strFile = Export("remove.bin");
        // Clears the export's messages, which may also name remove.bin, so the check below only
        // sees the removal's output.
        Log();
        Run("removeSafeContainerFileMenuItem_Click", null, EventArgs.Empty);

        Assert.False(File.Exists(strFile));
        Assert.Contains("remove.bin", Log());
    }

    [Fact]
    public void PrintoutHoldsModuleProjectAndEveryParameterRow()
    {
        Run("tsbPrintParam_Click", null, EventArgs.Empty);

        string strPrinted = Log();
        // The path is everything after "Printed to file " (16 characters) to the end of the new
        // log text, so that line must be the last one printing logs.
        string strFile = strPrinted.Substring(strPrinted.IndexOf("Printed to file ") + 16).Trim();
        string strText = File.ReadAllText(strFile);
        File.Delete(strFile);
        string strHeader = strText.Split('\n')[0];
        Assert.Contains("SGD7S-OSB02A", strHeader);
        Assert.Contains("Container test", strHeader);
        // Each visible parameter needs a row such as "0x009E | " followed by its name, with the
        // ident as four upper-case hex digits.
        Assert.All(Visible, p => Assert.Contains("0x" + p.ParamIdent.ToString("X4") + " | " + p.ParamName, strText));
    }

    [Fact]
    public void PrintWithoutProjectWarns()
    {
        // The project is closed so that printing finds none.
        m_Main.Call("closeActiveProject");
        Run("tsbPrintParam_Click", null, EventArgs.Empty);

        // Exactly one message box was answered, and its caption is the printing resource string.
        Assert.Equal(new[] { ELTAZA.Properties.Strings.ParameterPrinting }, m_lstCaptions);
    }
}
