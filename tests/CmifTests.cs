/*
 * Tests the CMIF download dialog end to end by checking what the module behind m_CmifDll holds,
 * what the dialog shows and what it writes to disk. The constructor sets the serial-number
 * environment variable to Serial, clears saved port settings, builds a dialog, connects it and
 * empties the logger queue. As a result, every test starts connected with no leftover messages.
 * Tests set m_strPassword or m_strFile before a Click to change how the next dialog is answered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ASM7CMIF;
using ELTAZA;
using SCTL;
using Utilities;
using Xunit;

/// <summary>
/// Drives FormDownloadCMIF through its own button handlers (by reflection) against the module stand-in;
/// its modal dialogs are answered by <see cref="Answer"/>: file dialogs get m_strFile, text boxes m_strPassword,
/// message boxes are closed. A container is put into the dialog as its file loading leaves it (m_bySafeContainer, m_strSerialNumber),
/// or exported by the main window and loaded through the dialog.
/// </summary>
public class CmifTests : IDisposable
{
    /// <summary>
    /// Serial goes into the serial-number environment variable, so sends under it succeed; a
    /// container carrying OtherSerial is refused (see SerialNumberMismatchStopsTheSend).
    /// </summary>
    private const string Serial = "D7S0000000000AB", OtherSerial = "D7S0000000000ZZ", Password = "secret123";
    /// <summary>
    /// Covers private and static members, so the private handlers and fields can be reached by
    /// name.
    /// </summary>
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private FormDownloadCMIF m_Form;
    /// <summary>
    /// Shared by all tests in the temp folder and never removed; each test deletes the specific
    /// files it checks before writing them.
    /// </summary>
    private readonly string m_strOut = Path.Combine(Path.GetTempPath(), "CmifTests");
    private readonly List<string> m_lstMessages = new List<string>();
    /// <summary>
    /// Read by Answer at the moment a dialog opens, so a change takes effect on the next Click
    /// only.
    /// </summary>
    private string m_strPassword = Password, m_strFile;

    public CmifTests()
    {
        Environment.SetEnvironmentVariable(iCMIF.SerialNumberVariable, Serial);
        Directory.CreateDirectory(m_strOut);
        // Removed so that port settings saved by an earlier test, as in
        // ConfiguredSettingsAreKeptForTheNextDialog, do not carry into this one.
        File.Delete(Path.Combine(m_strOut, "CmifPortSettings.ini"));
        // The file does not exist, so the stub IniFile stays empty and every lookup gives its
        // default.
        IniFile ini = new IniFile(Path.Combine(m_strOut, "none.ini"));
        SCTL.iSCTL sctl = null;
        m_Form = new FormDownloadCMIF(m_strOut, ref ini, ref sctl);
        Click("btnCmifConnect");
        // Drains the connect messages so that
        // AlarmClearWithAnotherSerialNumberIsRefusedWithItsErrorString dequeues its own message
        // first.
        while (CLogger.dequeNextMessage() != null) { }
    }

    public void Dispose()
    {
        m_Form.Dispose();
    }

    private T Field<T>(string name, object form = null)
    {
        form = form ?? m_Form;
        // A misspelt name makes GetField return null and the call throw a NullReferenceException
        // instead of a readable failure.
        return (T)form.GetType().GetField(name, Any).GetValue(form);
    }

    private void Click(string button)
    {
        // Calls the private handler named button plus "_Click" with a null sender, as a real click
        // would.
        MainForm.WithDialogs(Answer, () => typeof(FormDownloadCMIF).GetMethod(button + "_Click", Any).Invoke(m_Form, new object[] { null, EventArgs.Empty }));
    }

    private void Answer(Form shown)
    {
        // Answers the topmost visible modal form, not the form passed in, so nested dialogs get
        // answered in turn.
        MainForm.Answer(Application.OpenForms.Cast<Form>().Last(f => f.Modal && f.Visible), m_strFile, m_strPassword, m_lstMessages);
    }



    private static byte[] Container(string serial, string password, uint crc)
    {
        byte[] container = new byte[80];
        // Fills bytes 60 to 75 with a pattern that depends on crc, so containers with different
        // crc differ in content. Example: crc 7 at i = 60 gives (byte)(420 + 7) = 171.
        for (int i = 60; i < 76; i++) container[i] = (byte)(i * 7 + crc);
        ContainerPasswordUtil.UpdateSerialNumberInContainer(container, serial);
        if (password != null) ContainerPasswordUtil.StorePasswordInContainer(container, password);
        // The crc is stored in the last four bytes in the machine's byte order, which the first
        // test reads back with BitConverter.ToUInt32.
        BitConverter.GetBytes(crc).CopyTo(container, 76);
        return container;
    }

    private void Send(byte[] container, string serial)
    {
        typeof(FormDownloadCMIF).GetField("m_bySafeContainer", Any).SetValue(m_Form, container);
        typeof(FormDownloadCMIF).GetField("m_strSerialNumber", Any).SetValue(m_Form, serial);
        Click("btnSendBytestream");
    }

    private byte[] OnModule()
    {
        byte[] container = null;
        // The arguments "RECEIVED.bin", 1, 0 are passed as they stand; the assert fails the test
        // if the read itself reports an error.
        Assert.Equal(E_CMIF_RET.CMIF_ERR_NONE, Field<iCMIF>("m_CmifDll").CMIF_ReadSafeContainer("RECEIVED.bin", 1, 0, ref container));
        return container;
    }

    /// <summary>Exports a container of a project with every visible parameter committed, as the main window does.</summary>
    private string Export(MainForm main)
    {
        main.NewProject(1, "CMIF test");
        // The export carries OtherSerial, so loading it shows a serial that the first test must
        // then replace with Serial.
        main.Call("SetSerialNumber", OtherSerial);
        main.Get<ToolStripMenuItem>("expertToolStripMenuItem").Checked = true;
        MainForm.WithDialogs(Answer, () => main.Call("expertToolStripMenuItem_Click", null, EventArgs.Empty));
        main.CommitVisibleParameters();
        MainForm.WithDialogs(Answer, () => main.Call("loginSafety"));
        m_strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Output", "cmif.bin");
        // Deleted first, so the ReadAllBytes that follows proves this export wrote the file.
        File.Delete(m_strFile);
        MainForm.WithDialogs(Answer, () => main.Call("exportBinary_Click", null, EventArgs.Empty));
        return m_strFile;
    }

    [Fact]
    public void ExportedContainerLoadsWithItsPasswordAndIsWrittenAndSentUnderTheModulesSerialNumber()
    {
        using (MainForm main = new MainForm())
        {
            byte[] exported = File.ReadAllBytes(Export(main));
            IniFile ini = main.Get<IniFile>("m_IniFile");
            SCTL.iSCTL sctl = main.Get<SCTL.iSCTL>("m_SctlDll");
            m_Form.Dispose();
            m_Form = new FormDownloadCMIF(main.Get<string>("m_strOutputPath"), ref ini, ref sctl);
            Click("btnLoadSafeContainer");
            // Rebuilds the crc text the dialog shows, for example 0x1A2B3C4D, from the last four
            // bytes.
            string strCrc = "0x" + BitConverter.ToUInt32(exported, exported.Length - 4).ToString("X8");
            Assert.Contains(string.Format(ELTAZA.Properties.ASM7Strings.SerialNoX0, OtherSerial), Field<RichTextBox>("richTextBoxBinary").Text);
            Assert.Contains(strCrc, Field<RichTextBox>("richTextBoxBinary").Text);

            Field<TextBox>("textBoxSerialNumber").Text = Serial;
            Click("btnUpdateSerialNo");
            m_strFile = Path.Combine(m_strOut, "cmif_2.bin");
            File.Delete(m_strFile);
            Click("btnWriteSafeContainer");
            byte[] written = File.ReadAllBytes(m_strFile);
            // Serial is 15 characters long and is read as ASCII from offset 26.
            Assert.Equal(Serial, Encoding.ASCII.GetString(written, 26, 15));
            Assert.True(ContainerPasswordUtil.CheckPasswordInContainer(written, Password));
            // Bytes from 60 on, including the trailing crc, must match the export, so updating the
            // serial may change only earlier bytes.
            Assert.Equal(exported.Skip(60), written.Skip(60));

            Click("btnCmifConnect");
            // Sends the container loaded from the file, not one injected through Send.
            Click("btnSendBytestream");
            Assert.Equal(written, OnModule());
        }
    }

    [Fact]
    public void ConfiguredSettingsAreKeptForTheNextDialog()
    {
        Action<Form> configure = dlg =>
        {
            Field<TextBox>("textBoxIpAddr", dlg).Text = "192.168.1.20";
            // Values are set through Text, not Value; the assert expects the port back as int and
            // the servo number as byte.
            Field<NumericUpDown>("numPortNo", dlg).Text = "7";
            Field<NumericUpDown>("numServoNo", dlg).Text = "2";
            Field<Button>("btnOK", dlg).PerformClick();
        };
        MainForm.WithDialogs(configure, () => typeof(FormDownloadCMIF).GetMethod("btnConfigureCMIF_Click", Any).Invoke(m_Form, new object[] { null, EventArgs.Empty }));

        // A null ini and a null sctl still give the saved settings back, so they are found through
        // the output folder alone.
        IniFile ini = null;
        SCTL.iSCTL sctl = null;
        using (FormDownloadCMIF next = new FormDownloadCMIF(m_strOut, ref ini, ref sctl))
        {
            FormConfigureCMIF settings = Field<FormConfigureCMIF>("m_dlgConfigCMIF", next);
            Assert.Equal(new object[] { "192.168.1.20", 7, (byte)2 }, new object[] { settings.GetIpAddr(), settings.GetPortNo(), settings.GetServoNo() });
        }
    }

    [Fact]
    public void WrittenContainerIsReadBackWithItsCrcAndSaved()
    {
        byte[] container = Container(Serial, null, 0x1A2B3C4D);
        Send(container, Serial);
        Click("btnReadFile");

        Assert.Equal(container, Field<byte[]>("m_abyReceivedFile"));
        Assert.Contains("0x1A2B3C4D", Field<RichTextBox>("richTextBoxBinary").Text);
        m_strFile = Path.Combine(m_strOut, "RECEIVED.bin");
        File.Delete(m_strFile);
        Click("btnSaveReceivedFile");
        Assert.Equal(container, File.ReadAllBytes(m_strFile));
    }

    [Fact]
    public void SerialNumberMismatchStopsTheSend()
    {
        // Read first so the final assert shows that the refused send left the module unchanged.
        byte[] before = OnModule();
        Send(Container(OtherSerial, null, 7), OtherSerial);

        Assert.Contains(ELTAZA.Properties.ASM7Strings.CMIFFileWriteError, m_lstMessages);
        Assert.Equal(before, OnModule());
    }

    [Fact]
    public void ProtectedContainerOnTheModuleNeedsItsPassword()
    {
        byte[] protectedContainer = Container(Serial, Password, 8);
        Send(protectedContainer, Serial);
        m_strPassword = "wrong123";

        // A wrong password leaves nothing received.
        Click("btnReadFile");
        Assert.Null(Field<byte[]>("m_abyReceivedFile"));
        // Sending an unprotected container also fails to replace the protected one on the module.
        Send(Container(Serial, null, 9), Serial);
        Assert.Equal(protectedContainer, OnModule());

        m_strPassword = Password;
        Click("btnReadFile");
        Assert.Equal(protectedContainer, Field<byte[]>("m_abyReceivedFile"));
    }

    [Fact]
    public void InitialisationPasswordOfOneSerialNumberFailsForAnother()
    {
        Send(Container(Serial, null, 10), Serial);

        // The initialisation password is the 8-byte hash written as 16 hex digits; hashing
        // OtherSerial must leave the module's container in place.
        m_strPassword = string.Concat(ContainerPasswordUtil.HashPasswordTo8Byte(OtherSerial).Select(b => b.ToString("X2")));
        Click("btnInitialize");
        Assert.False(ContainerPasswordUtil.IsReceivedContainerEmpty(OnModule()));

        m_strPassword = string.Concat(ContainerPasswordUtil.HashPasswordTo8Byte(Serial).Select(b => b.ToString("X2")));
        Click("btnInitialize");
        Assert.True(ContainerPasswordUtil.IsReceivedContainerEmpty(OnModule()));
    }

    [Fact]
    public void AlarmClearWithAnotherSerialNumberIsRefusedWithItsErrorString()
    {
        Field<TextBox>("textBoxSerialNumber").Text = OtherSerial;
        Click("btnAlarmClear");

        LogMessage logged = CLogger.dequeNextMessage();
        // The logged text is the access-mode failure string followed by " (" and further detail.
        // CMIFError must be the only message box shown.
        Assert.StartsWith(ELTAZA.Properties.ASM7Strings.ASM7ChangeAccessModeFailed + " (", logged.m_msg);
        Assert.Equal(new[] { ELTAZA.Properties.ASM7Strings.CMIFError }, m_lstMessages);
    }
}
