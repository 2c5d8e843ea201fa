/*
 * Reads a whole text file into one string through File.ReadAllText.
 */
using System.IO;

namespace ArmA_2_Launcher
{
    public class TextDatei
    {
        public string ReadFile(string sFilename)
        {
            return File.ReadAllText(sFilename);
        }
    }
}
