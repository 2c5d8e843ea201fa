/*
 * Checks how the main form restores its options from the launcher's registry key and stores them
 * back, each ticked option as "1" and each unticked one as "0". It also covers the first start
 * with no key and the start with no toolkit in the working folder. Each test begins from Reset,
 * with no key and no saved mods.
 */
using System.Windows.Forms;
using ArmA_2_Launcher;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

public class StartTests
{
    public StartTests() { Launcher.Reset(); }

    [Fact]
    public void SavedOptionsComeBackAndAFirstStartCreatesTheKey()
    {
        Launcher.Run(() =>
        {
            // A first start on an empty key is expected to write ExePath as the root of drive C;
            // Key creates the key itself, so only the value shows that the form wrote it.
            Launcher.Open().Dispose();
            Assert.Equal(@"C:\", Launcher.Key().GetValue("ExePath"));

            string game = Launcher.Folder();
            using (var key = Launcher.Key())
            {
                key.SetValue("ExePath", game);
                key.SetValue("NoIntro", "1");
                key.SetValue("MaxMem", "1");
                key.SetValue("MaxMemString", "2047");
                key.SetValue("MultiCore", "1");
                key.SetValue("MultiCoreCount", "4");
                key.SetValue("AutoConnect", "1");
                key.SetValue("ConnectString", "127.0.0.1");
                key.SetValue("ConnectPort", "2302");
                key.SetValue("AutoConnectPass", "secret");
            }

            // The form reads the key while it opens, so every value is written first.
            Form1 form = Launcher.Open();
            Assert.Equal("Northwind ArmA II Launcher v1.49", form.Text);
            Assert.Equal(game, Launcher.Get<KryptonTextBox>(form, "textBox1").Text);
            Assert.True(Launcher.Get<KryptonCheckBox>(form, "checkBox1").Checked);
            // NoSound was never written, so its box stays unticked.
            Assert.False(Launcher.Get<KryptonCheckBox>(form, "checkBox4").Checked);
            Assert.True(Launcher.Get<KryptonCheckBox>(form, "checkBox7").Checked);
            // MaxMem set to "1" is expected to enable the memory box and fill it from
            // MaxMemString.
            Assert.True(Launcher.Get<KryptonTextBox>(form, "textBox4").Enabled);
            Assert.Equal("2047", Launcher.Get<KryptonTextBox>(form, "textBox4").Text);
            Assert.True(Launcher.Get<KryptonComboBox>(form, "comboBox1").Enabled);
            // A MultiCoreCount of "4" shows as the combo box's second entry.
            Assert.Equal(1, Launcher.Get<KryptonComboBox>(form, "comboBox1").SelectedIndex);
            Assert.True(Launcher.Get<KryptonCheckBox>(form, "checkBox8").Checked);
            Assert.Equal("127.0.0.1", Launcher.Get<KryptonTextBox>(form, "textBox5").Text);
            Assert.Equal("2302", Launcher.Get<KryptonTextBox>(form, "textBox8").Text);
            Assert.Equal("secret", Launcher.Get<KryptonTextBox>(form, "textBox6").Text);
        });
    }

    [Fact]
    public void TickedAndFilledOptionsAreStoredAndShownAgain()
    {
        // The two arrays pair up by position, each box with the registry value it is stored under,
        // from miniMize with MiniMized to checkBox12 with World.
        string[] options = { "miniMize", "checkBox1", "checkBox2", "checkBox3", "checkBox4", "checkBox5", "checkBox6",
            "checkBox7", "checkBox8", "checkBox9", "checkBox10", "checkBox11", "checkBox12" };
        string[] names = { "MiniMized", "NoIntro", "ModLaunch", "XpMode", "NoSound", "Windowed", "NetLog",
            "MaxMem", "AutoConnect", "MultiCore", "DirectX", "AutoUpdate", "World" };
        Launcher.Run(() =>
        {
            Form1 form = Launcher.Open();
            foreach (string option in options) Launcher.Get<KryptonCheckBox>(form, option).Checked = true;
            Launcher.Get<KryptonTextBox>(form, "textBox4").Text = "2047";
            // Index 3 is stored as "8", as checked below.
            Launcher.Get<KryptonComboBox>(form, "comboBox1").SelectedIndex = 3;
            Launcher.Get<KryptonTextBox>(form, "textBox5").Text = "127.0.0.1";
            Launcher.Get<KryptonTextBox>(form, "textBox8").Text = "2302";
            Launcher.Get<KryptonTextBox>(form, "textBox6").Text = "secret";
            form.Dispose();

            // The registry is read only after the form is disposed, so each value must be there
            // once the form is gone.
            var key = Launcher.Key();
            foreach (string name in names) Assert.Equal("1", key.GetValue(name));
            Assert.Equal("2047", key.GetValue("MaxMemString"));
            Assert.Equal("8", key.GetValue("MultiCoreCount"));
            Assert.Equal("127.0.0.1", key.GetValue("ConnectString"));
            Assert.Equal("2302", key.GetValue("ConnectPort"));
            Assert.Equal("secret", key.GetValue("AutoConnectPass"));

            // With AutoUpdate back at "0" the reopened form skips the update check at start, and
            // checkBox11, its box, is the one option expected unticked.
            key.SetValue("AutoUpdate", "0");
            form = Launcher.Open();
            foreach (string option in options)
            {
                Assert.Equal(option != "checkBox11", Launcher.Get<KryptonCheckBox>(form, option).Checked);
            }
            Assert.Equal("2047", Launcher.Get<KryptonTextBox>(form, "textBox4").Text);
            Assert.Equal(3, Launcher.Get<KryptonComboBox>(form, "comboBox1").SelectedIndex);
            Assert.Equal("127.0.0.1", Launcher.Get<KryptonTextBox>(form, "textBox5").Text);

            // Unticked, each option is stored as "0" and stays unticked.
            foreach (string option in options) Launcher.Get<KryptonCheckBox>(form, option).Checked = false;
            form.Dispose();
            foreach (string name in names) Assert.Equal("0", key.GetValue(name));
            form = Launcher.Open();
            foreach (string option in options) Assert.False(Launcher.Get<KryptonCheckBox>(form, option).Checked);
        });
    }

    [Fact]
    public void WithoutTheToolkitTheSetupErrorShows()
    {
        Launcher.Run(() =>
        {
            // Reset puts the working folder on the output folder, where the toolkit lies; an empty
            // folder is expected to make the form show the setup error instead.
            System.Environment.CurrentDirectory = Launcher.Folder();
            Form1 form = null;
            // The dialog opens inside the constructor, so Answer has to dismiss it before the
            // constructor can return.
            string box = Launcher.Answer(DialogResult.No, () => form = new Form1());
            Assert.StartsWith("Error: Error: You need to Download the Setup first", box);
            // No controls and no ExePath: the constructor is expected to stop before it builds the
            // form or writes the key.
            Assert.Empty(form.Controls);
            Assert.Null(Launcher.Key().GetValue("ExePath"));
        });
    }
}
