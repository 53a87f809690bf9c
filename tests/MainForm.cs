using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ELTAZA;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The main window set up the way the start sets it up after the tool activation:
/// its Load step runs (settings, SCTL, device tree, encoder and help files); Shown (the activation) does not.
/// </summary>
public sealed class MainForm : IDisposable
{
    public readonly FormMainDialogYA Form;

    public MainForm()
    {
        // Relative paths resolve against the test output folder, whatever directory the runner
        // started in.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        Form = new FormMainDialogYA();
        // Only Load runs. Shown is never raised.
        Call("FormMainDialog_Load", null, EventArgs.Empty);
    }

    public object Call(string strMethod, params object[] args)
    {
        // An unknown name leaves method null and Invoke throws NullReferenceException. Exceptions
        // from the called method arrive wrapped in TargetInvocationException. For a void method
        // the result is null.
        MethodInfo method = typeof(FormMainDialogYA).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        return method.Invoke(Form, args);
    }

    public T Get<T>(string strField)
    {
        // Only instance fields are found. An unknown name throws NullReferenceException.
        return (T)typeof(FormMainDialogYA).GetField(strField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
    }

    /// <summary>Runs <paramref name="action"/> on every modal dialog the code opens while <paramref name="body"/> runs.</summary>
    public static void WithDialogs(Action<Form> action, Action body)
    {
        EventHandler idle = (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                // Idle fires while a modal dialog's loop waits, so a dialog is handled once it is
                // up. Only one dialog is handled per Idle, and the loop stops because action may
                // close it and change OpenForms.
                if (f.Modal && f.Visible)
                {
                    action(f);
                    break;
                }
            }
        };
        Application.Idle += idle;
        // The handler is removed even when body throws, so it never answers dialogs of a later
        // test.
        try { body(); }
        finally { Application.Idle -= idle; }
    }

    /// <summary>Checks module <paramref name="iModule"/> (0: SGD7S-OSB01A, 1: SGD7S-OSB02A) in the device tree as a click does,
    /// then, with a description, creates a new project for it.</summary>
    public bool NewProject(int iModule, string strDescription = null)
    {
        // The path is the first root, its first child, then the module at iModule.
        TreeNode module = Get<TreeView>("treeViewDevices").Nodes[0].Nodes[0].Nodes[iModule];
        module.Checked = true;
        Call("treeViewDevices_AfterCheck", null, new TreeViewEventArgs(module, TreeViewAction.ByMouse));
        // Without a description, only the module is checked and the result is true.
        return strDescription == null || (bool)Call("CreateNewSctlProject", strDescription);
    }

    /// <summary>Commits every visible parameter of the module with its current value, as the parameter table does.</summary>
    public void CommitVisibleParameters()
    {
        foreach (SCTL.ParameterType p in Get<SCTL.ModuleDescription>("m_tModuleDesc").Parameters.Where(p => p.ParamVisible && p.ParamGroupVisible))
            Form.CommitParamValue(p.ParamName, p.ParamType == "String" ? p.sParamValueDefault : p.ParamValue.ToString(), "manual");
    }

    public static T Find<T>(Control parent, string strName) where T : Control
    {
        return (T)parent.Controls.Find(strName, true)[0];
    }

    public static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    /// <summary>Answers a file dialog with <paramref name="strFile"/> (cancels it when null), a password dialog with
    /// <paramref name="strPassword"/>, a message box with No (its caption goes into <paramref name="lstCaptions"/>).</summary>
    public static void Answer(Form dlg, string strFile, string strPassword, List<string> lstCaptions)
    {
        List<Control> lstAll = All(dlg).ToList();
        // A file dialog is recognised by its editable file-name combo box.
        ComboBox fileName = lstAll.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
        Button button;
        if (fileName != null)
        {
            fileName.Text = strFile;
            // With no file, no button is picked, and closing the dialog cancels it.
            button = lstAll.OfType<Button>().FirstOrDefault(b => strFile != null && (b.Text == "Open" || b.Text == "Save"));
        }
        else if (lstAll.OfType<TextBox>().Any())
        {
            lstAll.OfType<TextBox>().ToList().ForEach(t => t.Text = strPassword);
            // A text-box dialog without an OK button throws here.
            button = lstAll.OfType<Button>().First(b => b.DialogResult == DialogResult.OK);
        }
        else
        {
            lstCaptions.Add(dlg.Text);
            // A message box without a No button is closed instead.
            button = lstAll.OfType<Button>().FirstOrDefault(b => b.Text == "No");
        }
        if (button != null)
            button.PerformClick();
        else
            dlg.Close();
    }

    /// <summary>Ends the window the way closing it does.</summary>
    public void Dispose()
    {
        // The closing handler runs with null sender and arguments before the form is disposed.
        Call("MainDialog_FormClosed", null, null);
        Form.Dispose();
    }
}
