using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ASM7CMIF;
using ELTAZA;
using Utilities;
using Xunit;

/// <summary>
/// Drives FormDownloadCMIF through its own button handlers (by reflection) against the module stand-in;
/// its modal dialogs are answered by MainForm.WithDialogs: password dialogs get m_strPassword, message boxes are closed.
/// A container is put into the dialog as its file loading leaves it (m_bySafeContainer, m_strSerialNumber).
/// </summary>
public class CmifTests : IDisposable
{
    private const string Serial = "D7S0000000000AB", OtherSerial = "D7S0000000000ZZ";
    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
    private readonly FormDownloadCMIF m_Form;
    private readonly string m_strOut = Path.Combine(Path.GetTempPath(), "CmifTests");
    private readonly List<string> m_lstMessages = new List<string>();
    private string m_strPassword = "secret1";

    public CmifTests()
    {
        Environment.SetEnvironmentVariable(iCMIF.SerialNumberVariable, Serial);
        Directory.CreateDirectory(m_strOut);
        IniFile ini = new IniFile(Path.Combine(m_strOut, "none.ini"));
        SCTL.iSCTL sctl = null;
        m_Form = new FormDownloadCMIF(m_strOut, ref ini, ref sctl);
        Click("btnCmifConnect");
    }

    public void Dispose()
    {
        m_Form.Dispose();
    }

    private T Field<T>(string name)
    {
        return (T)typeof(FormDownloadCMIF).GetField(name, Any).GetValue(m_Form);
    }

    private void Click(string button)
    {
        MainForm.WithDialogs(Answer, () => typeof(FormDownloadCMIF).GetMethod(button + "_Click", Any).Invoke(m_Form, new object[] { null, EventArgs.Empty }));
    }

    private void Answer(Form dlg)
    {
        TextBox box = All(dlg).OfType<TextBox>().FirstOrDefault();
        if (box == null)
        {
            m_lstMessages.Add(dlg.Text);
            dlg.Close();
            return;
        }
        box.Text = m_strPassword;
        All(dlg).OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
    }

    private static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    private static byte[] Container(string serial, string password, uint crc)
    {
        byte[] container = new byte[80];
        for (int i = 60; i < 76; i++) container[i] = (byte)(i * 7 + crc);
        ContainerPasswordUtil.UpdateSerialNumberInContainer(container, serial);
        if (password != null) ContainerPasswordUtil.StorePasswordInContainer(container, password);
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
        Assert.Equal(E_CMIF_RET.CMIF_ERR_NONE, Field<iCMIF>("m_CmifDll").CMIF_ReadSafeContainer("RECEIVED.bin", 1, 0, ref container));
        return container;
    }

    [Fact]
    public void WrittenContainerIsReadBackWithItsCrcAndSaved()
    {
        byte[] container = Container(Serial, null, 0x1A2B3C4D);
        Send(container, Serial);
        Click("btnReadFile");

        Assert.Equal(container, Field<byte[]>("m_abyReceivedFile"));
        Assert.Contains("0x1A2B3C4D", Field<RichTextBox>("richTextBoxBinary").Text);
        SaveFileDialog save = Field<SaveFileDialog>("saveBinaryFileDialog");
        save.Title = ELTAZA.Properties.ASM7Strings.SaveReceivedFile;
        save.FileName = Path.Combine(m_strOut, "RECEIVED.bin");
        typeof(FormDownloadCMIF).GetMethod("saveBinaryFileDialog_FileOk", Any).Invoke(m_Form, new object[] { null, new CancelEventArgs() });
        Assert.Equal(container, File.ReadAllBytes(save.FileName));
    }

    [Fact]
    public void SerialNumberMismatchStopsTheSend()
    {
        byte[] before = OnModule();
        Send(Container(OtherSerial, null, 7), OtherSerial);

        Assert.Contains(ELTAZA.Properties.ASM7Strings.CMIFFileWriteError, m_lstMessages);
        Assert.Equal(before, OnModule());
    }

    [Fact]
    public void ProtectedContainerOnTheModuleNeedsItsPassword()
    {
        byte[] protectedContainer = Container(Serial, "secret1", 8);
        Send(protectedContainer, Serial);
        m_strPassword = "wrong12";

        Click("btnReadFile");
        Assert.Null(Field<byte[]>("m_abyReceivedFile"));
        Send(Container(Serial, null, 9), Serial);
        Assert.Equal(protectedContainer, OnModule());

        m_strPassword = "secret1";
        Click("btnReadFile");
        Assert.Equal(protectedContainer, Field<byte[]>("m_abyReceivedFile"));
    }

    [Fact]
    public void InitialisationPasswordOfOneSerialNumberFailsForAnother()
    {
        Send(Container(Serial, null, 10), Serial);

        m_strPassword = string.Concat(ContainerPasswordUtil.HashPasswordTo8Byte(OtherSerial).Select(b => b.ToString("X2")));
        Click("btnInitialize");
        Assert.False(ContainerPasswordUtil.IsReceivedContainerEmpty(OnModule()));

        m_strPassword = string.Concat(ContainerPasswordUtil.HashPasswordTo8Byte(Serial).Select(b => b.ToString("X2")));
        Click("btnInitialize");
        Assert.True(ContainerPasswordUtil.IsReceivedContainerEmpty(OnModule()));
    }

    [Fact]
    public void OperationRequestInTheWrongAccessModeIsRefusedWithItsErrorString()
    {
        E_CMIF_RET eRet = Field<iCMIF>("m_CmifDll").CMIF_ExecuteOperationRequest(4174, 0x2608, 1000);

        Assert.Equal(E_CMIF_RET.CMIF_ERR_ACCESS_MODE, eRet);
        string strMessage = (string)typeof(FormDownloadCMIF).GetMethod("GetErrorString", Any).Invoke(null, new object[] { eRet, (ushort)4174 });
        Assert.StartsWith(ELTAZA.Properties.ASM7Strings.CMIFWrongAccessMode + " (", strMessage);
    }
}
