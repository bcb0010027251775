// Stand-in for the terminal itself: the whole state of one simulated terminal, kept as a JSON file
// in the folder named by TERMINAL_STANDIN_DIR, so that every program and test sees the same terminal.
using System;
using System.IO;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Each part of the stand-in adds the state it works on in its own partial declaration.
    /// </summary>
    public partial class TerminalState
    {
        [JsonIgnore]
        internal string FilePath { get; set; }

        internal static string Folder =>
            Environment.GetEnvironmentVariable("TERMINAL_STANDIN_DIR") is string dir && dir.Length > 0
                ? dir
                : Path.Combine(Path.GetTempPath(), "terminal-standin");

        internal static string PathOf(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return Path.Combine(Folder, name + ".json");
        }

        /// <summary>
        /// Reads the terminal's file; a terminal seen for the first time gets its factory defaults
        /// and its file.
        /// </summary>
        internal static TerminalState Load(string name)
        {
            string path = PathOf(name);
            TerminalState state;
            if (File.Exists(path))
            {
                state = JsonConvert.DeserializeObject<TerminalState>(File.ReadAllText(path)) ?? new TerminalState();
                state.FilePath = path;
            }
            else
            {
                state = new TerminalState { FilePath = path };
                state.Save();
            }
            return state;
        }

        internal void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            // Written beside and renamed over the file, so a program reading it meanwhile (a capture
            // waiting for a cancel) never sees it half written.
            string temp = FilePath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(FilePath))
            {
                File.Replace(temp, FilePath, null);
            }
            else
            {
                File.Move(temp, FilePath);
            }
        }
    }
}
