/*
 * Tests the launcher's web features against WebStandIn, which serves every request from a
 * temporary folder laid out as host then path and is reached as the default proxy on a free
 * loopback port. Each test starts from Reset, an emptied site and an output folder without the
 * updater, its record or a version file, then serves only the files it needs. GameStandIn, copied
 * as update.exe, records that the updater was started.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ArmA_2_Launcher;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

// The launcher's web servers are the web stand-in, reached as the proxy, as http_proxy does for the program.
public class WebTests
{
    static readonly string Site = Launcher.Folder();
    /// <summary>
    /// One server serves the whole test class: Start with port 0 takes a free port, and the folder
    /// it serves never changes, so the constructor empties Site rather than replacing it.
    /// </summary>
    static readonly int Port = ((IPEndPoint)WebStandIn.Program.Start(Site, 0).LocalEndpoint).Port;
    static readonly string Here = AppDomain.CurrentDomain.BaseDirectory;

    public WebTests()
    {
        Launcher.Reset();
        WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", Port);
        Directory.Delete(Site, true);
        Directory.CreateDirectory(Site);
        // Each of these can be left behind by an earlier test; File.Delete passes over a file that
        // is not there.
        foreach (string file in new[] { "update.exe", "update.exe.args", "version.txt" }) File.Delete(Path.Combine(Here, file));
    }

    static void Serve(string url, string text)
    {
        // The url is given as host then path, the layout WebStandIn serves from.
        string file = Path.Combine(Site, url);
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
    }

    static void ServerVersion(string version)
    {
        Serve("arma2launcher.northwind.example/downloads/projects/arma2-launcher/version.txt", version);
    }

    // The page that NetworkHandler.HasActiveConnection asks for.
    static void Online()
    {
        // WebStandIn serves a folder's index.html for a path that names the folder, so this
        // answers a request for the site's root.
        Serve("www.google.com/index.html", "<html></html>");
    }

    static void Updater()
    {
        // Copied beside the launcher, into the output folder, where it is expected to look for
        // update.exe.
        File.Copy(Path.Combine(Here, "GameStandIn.exe"), Path.Combine(Here, "update.exe"));
    }

    [Fact]
    public void CheckForUpdateOffersANewerVersionAndSaysWhenThereIsNoneOrNoAnswer()
    {
        Updater();
        Launcher.Run(() =>
        {
            Launcher.Open().Dispose();
            Form1 form = Launcher.Open();
            // No version file is served yet, so WebStandIn answers 404 and the launcher's error
            // dialog carries the web error's message.
            string box = Launcher.Answer(DialogResult.OK, () => Launcher.Get<KryptonButton>(form, "button8").PerformClick());
            Assert.Equal("Error: Error: couldn't check for updates\nThe remote server returned an error: (404) Not Found.", box);
            // The button is expected to come back enabled once a check ends; waiting for that
            // keeps the next click from landing while a check runs.
            Launcher.Until(() => Launcher.Get<KryptonButton>(form, "button8").Enabled);

            ServerVersion("1.49");
            box = Launcher.Answer(DialogResult.OK, () => Launcher.Get<KryptonButton>(form, "button8").PerformClick());
            Assert.Equal("Update Notifier: There is no Update available now.\nYour Current Version is: 1.49", box);
            Launcher.Until(() => Launcher.Get<KryptonButton>(form, "button8").Enabled);
            // The downloaded version file is not left in the output folder.
            Assert.False(File.Exists(Path.Combine(Here, "version.txt")));

            ServerVersion("1.50");
            // 1.50 is newer than the running 1.49; Yes is expected to start the updater and close
            // the form, and the wait below checks both.
            box = Launcher.Answer(DialogResult.Yes, () => Launcher.Get<KryptonButton>(form, "button8").PerformClick());
            Assert.Equal("Update Notifier: There is a new Version available.\nWould you like to Update to the new Version: 1.50 now?", box);
            Launcher.Until(() => form.IsDisposed && File.Exists(Path.Combine(Here, "update.exe.args")));
            Assert.False(File.Exists(Path.Combine(Here, "version.txt")));
        });
    }

    [Fact]
    public void AutoupdateChecksAtStartWhenOnline()
    {
        Online();
        ServerVersion("1.50");
        using (var key = Launcher.Key()) key.SetValue("AutoUpdate", "1");
        Launcher.Run(() =>
        {
            // The check runs while the form opens, so Answer wraps Open, and No declines the
            // update.
            string box = Launcher.Answer(DialogResult.No, () => Launcher.Open());
            Assert.StartsWith("Update Notifier: There is a new Version available.", box);
            // version.txt is removed once the check is done, which may come after the dialog
            // closes.
            Launcher.Until(() => !File.Exists(Path.Combine(Here, "version.txt")));
        });
    }

    [Fact]
    public void AboutOpensTheDialog()
    {
        Launcher.Run(() =>
        {
            // The about dialog reads Version from the registry key, which Reset cleared, so the
            // value it shows has to come from the launcher opening.
            Launcher.Open().Dispose();
            Form1 form = Launcher.Open();
            string box = Launcher.Answer(DialogResult.OK, () => Launcher.Get<KryptonButton>(form, "button4").PerformClick(), "about");
            // The about dialog has no message field, so Answer joins the text of its controls: the
            // label's two lines, then the button's OK.
            Assert.Equal("About: Northwind ArmA II Launcher\r\nVersion 1.49\nOK", box);
        });
    }

    [Fact]
    public void TheBannerComesFromTheServerWhenOnline()
    {
        Online();
        string banner = Path.Combine(Site, "cache.www.gametracker.com/server_info/203.0.113.10:50560/b_560x95.png");
        Directory.CreateDirectory(Path.GetDirectoryName(banner));
        // A blank picture of the banner's size; getting that size back shows the image came from
        // WebStandIn.
        using (Bitmap image = new Bitmap(560, 95)) image.Save(banner, ImageFormat.Png);
        Launcher.Run(() =>
        {
            PictureBox pictureBox2 = Launcher.Get<PictureBox>(Launcher.Open(), "pictureBox2");
            // The picture box loads without blocking, and its completion arrives through the
            // message loop that Until pumps.
            Launcher.Until(() => pictureBox2.Image != null && pictureBox2.Image.Size == new Size(560, 95));
        });
    }

    [Fact]
    public void TrayUpdateStartsTheUpdaterOrSaysItIsMissing()
    {
        Launcher.Run(() =>
        {
            Form1 form = Launcher.Open();
            var item = Launcher.Get<ToolStripMenuItem>(form, "updateToolStripMenuItem");
            string box = Launcher.Answer(DialogResult.OK, () => item.PerformClick());
            // Without update.exe beside the launcher, the tray item shows this error.
            Assert.Equal("Error: Error: couldn't find update.exe", box);

            Updater();
            // With the updater present no dialog opens, so no Answer is needed; the form is
            // expected to close once update.exe starts.
            item.PerformClick();
            Launcher.Until(() => form.IsDisposed && File.Exists(Path.Combine(Here, "update.exe.args")));
        });
    }
}
