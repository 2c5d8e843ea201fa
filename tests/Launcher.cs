using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ArmA_2_Launcher;
using Microsoft.Win32;
using Xunit;

// The tests share the registry, the settings and the working folder: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the launcher's Form1 as the program does, in a HOME of the tests' own (tests.runsettings).
static class Launcher
{
    public const string KeyName = @"Software\\norrenex\\Arma2Launcher";

    // Every test starts from no saved options and no saved mods, in the output folder, where the toolkit lies.
    public static void Reset()
    {
        Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        Registry.CurrentUser.DeleteSubKeyTree(KeyName, false);
        Setting("CheckedItems", "");
    }

    public static RegistryKey Key()
    {
        return Registry.CurrentUser.CreateSubKey(KeyName);
    }

    // Properties.Settings.Default, saved as the launcher saves it.
    public static void Setting(string name, string value)
    {
        object settings = typeof(Form1).Assembly.GetType("ArmA_2_Launcher.Properties.Settings").GetProperty("Default").GetValue(null);
        settings.GetType().GetProperty(name).SetValue(settings, value);
        settings.GetType().GetMethod("Save").Invoke(settings, null);
    }

    // Mono hands async completions (a picture box's load) to the first thread that had a form: one UI thread serves every test.
    static readonly BlockingCollection<Action> UiWork = UiThread();

    static BlockingCollection<Action> UiThread()
    {
        BlockingCollection<Action> work = new BlockingCollection<Action>();
        Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
        thread.IsBackground = true;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return work;
    }

    // Runs body on the UI thread, as Main would, and rethrows what it threw.
    public static void Run(Action body)
    {
        Exception error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        UiWork.Add(() =>
        {
            try { body(); }
            catch (Exception e) { error = e; }
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
            done.Set();
        });
        done.Wait();
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    public static Form1 Open()
    {
        Form1 form = new Form1();
        form.Show();
        Application.DoEvents();
        return form;
    }

    // A control or other field of a form, by its designer name.
    public static T Get<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    // Pumps this thread's messages until done() holds; fails after a minute.
    public static void Until(Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromMinutes(1), "waited a minute in vain");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    // Does action, answers the first dialog of the given type that opens on any thread with answer,
    // and returns its caption and what it says.
    public static string Answer(DialogResult answer, Action action, string type = "MessageBoxForm")
    {
        string seen = null;
        Thread answerer = new Thread(() =>
        {
            while (seen == null)
            {
                Thread.Sleep(20);
                Form box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == type && f.Visible);
                if (box != null)
                {
                    FieldInfo message = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    seen = box.Text + ": " + (message != null ? message.GetValue(box) : string.Join("\n", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.BeginInvoke((MethodInvoker)(() => box.DialogResult = answer));
                }
            }
        });
        answerer.IsBackground = true;
        answerer.Start();
        action();
        Until(() => seen != null);
        return seen;
    }

    // A folder of the test's own under the temporary folder.
    public static string Folder(params string[] subfolders)
    {
        string folder = Path.Combine(Path.GetTempPath(), "arma2launcher-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        foreach (string subfolder in subfolders) Directory.CreateDirectory(Path.Combine(folder, subfolder));
        return folder;
    }
}
