// Stand-in for the game (arma2.exe) and the launcher's updater (update.exe), neither of which can be had here.
// Copied under either name, it writes the arguments it was started with, joined by spaces,
// to a file beside itself named after it (arma2.exe.args, update.exe.args), and ends.
using System.IO;
using System.Reflection;

namespace GameStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            File.WriteAllText(Assembly.GetEntryAssembly().Location + ".args", string.Join(" ", args));
        }
    }
}
