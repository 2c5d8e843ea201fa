/*
 * Drives the launcher's main form through its private controls, on the shared UI thread, to test
 * the command line it builds for the game and its mod list. Game makes a temporary game folder
 * holding GameStandIn as arma2.exe and records that folder as ExePath. Ready then stores options
 * in the registry before opening the form, which takes them as it opens, and fills the rest on the
 * controls. GameStandIn writes the arguments it got to arma2.exe.args, which the launch test reads
 * back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ArmA_2_Launcher;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

public class GameTests
{
    public GameTests() { Launcher.Reset(); }

    // A game folder: the game stand-in as arma2.exe beside two mods and a folder that is no mod.
    static string Game()
    {
        // Only the two folders whose names start with @ are expected in the mod list, shown
        // without the @; Addons is not.
        string game = Launcher.Folder("@CBA", "@ACE", "Addons");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameStandIn.exe"), Path.Combine(game, "arma2.exe"));
        using (var key = Launcher.Key()) key.SetValue("ExePath", game);
        return game;
    }

    // Ticks options, fills the server and checks both mods, through the launcher's own controls.
    static Form1 Ready()
    {
        using (var key = Launcher.Key())
        {
            key.SetValue("NoIntro", "1");
            key.SetValue("Windowed", "1");
            key.SetValue("MultiCore", "1");
            key.SetValue("MultiCoreCount", "4");
            key.SetValue("ModLaunch", "1");
        }
        Form1 form = Launcher.Open();
        Launcher.Get<KryptonCheckBox>(form, "checkBox8").Checked = true;
        Launcher.Get<KryptonTextBox>(form, "textBox5").Text = "127.0.0.1";
        Launcher.Get<KryptonTextBox>(form, "textBox8").Text = "2302";
        Launcher.Get<KryptonTextBox>(form, "textBox6").Text = "secret";
        var mods = Launcher.Get<KryptonCheckedListBox>(form, "checkedListBox1");
        mods.SetItemChecked(0, true);
        mods.SetItemChecked(1, true);
        return form;
    }

    /// <summary>
    /// Built from Ready's settings in this order: no intro, windowed, four cores, then server, port
    /// and password, then both checked mods with their @ restored, joined by a semicolon.
    /// </summary>
    const string Arguments = "-nosplash -window -cpuCount=4 -connect=127.0.0.1 -port=2302 -password=secret -mod=@ACE;@CBA";

    [Fact]
    public void ShowOutputGivesTheWholeCommandLine()
    {
        Launcher.Run(() =>
        {
            string game = Game();
            Form1 form = Ready();
            Launcher.Get<KryptonButton>(form, "button6").PerformClick();
            Assert.Equal(game + @"\arma2.exe " + Arguments, Launcher.Get<KryptonTextBox>(form, "textBox2").Text);

            // An empty folder holds no arma2.exe; the dialog's caption is Error and Answer puts
            // the caption first, hence the doubled Error, and the same message replaces the
            // command line.
            Launcher.Get<KryptonTextBox>(form, "textBox1").Text = Launcher.Folder();
            string box = Launcher.Answer(DialogResult.OK, () => Launcher.Get<KryptonButton>(form, "button6").PerformClick());
            Assert.Equal("Error: Error: Could not find arma2.exe", box);
            Assert.Equal("Error: Could not find arma2.exe", Launcher.Get<KryptonTextBox>(form, "textBox2").Text);
        });
    }

    [Fact]
    public void LaunchStartsTheGameWithThoseArgumentsAndMinimizes()
    {
        Launcher.Run(() =>
        {
            string game = Game();
            Form1 form = Ready();
            Launcher.Get<KryptonCheckBox>(form, "miniMize").Checked = true;
            Launcher.Get<KryptonButton>(form, "button1").PerformClick();
            string recorded = Path.Combine(game, "arma2.exe.args");
            // The game starts as its own process, so the test polls for its record.
            Launcher.Until(() => File.Exists(recorded));
            // GameStandIn joins its arguments with spaces, so a record equal to Arguments shows
            // that the launcher passes them without the exe path.
            Assert.Equal(Arguments, File.ReadAllText(recorded));
            Launcher.Until(() => form.WindowState == FormWindowState.Minimized);
        });
    }

    [Fact]
    public void RefreshListsTheModsAndChecksTheSavedOnesThatCloseSaved()
    {
        Launcher.Run(() =>
        {
            string game = Game();
            Form1 form = Launcher.Open();
            var mods = Launcher.Get<KryptonCheckedListBox>(form, "checkedListBox1");
            Assert.Equal(new object[] { "ACE", "CBA" }, mods.Items.Cast<object>());
            mods.SetItemChecked(1, true);
            Launcher.Get<KryptonButton>(form, "button3").PerformClick();

            Directory.CreateDirectory(Path.Combine(game, "@ACRE"));
            form = Launcher.Open();
            mods = Launcher.Get<KryptonCheckedListBox>(form, "checkedListBox1");
            mods.SetItemChecked(1, false);
            Launcher.Get<KryptonButton>(form, "button7").PerformClick();
            Assert.Equal(new object[] { "ACE", "ACRE", "CBA" }, mods.Items.Cast<object>());
            // Only ACRE comes back checked: Refresh lists ACRE at position 1, where CBA stood when
            // Close saved, and restores the saved check there, which undoes the uncheck above.
            Assert.Equal(new object[] { "ACRE" }, mods.CheckedItems.Cast<object>());
        });
    }
}
