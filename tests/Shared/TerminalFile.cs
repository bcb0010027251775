using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Security.Tests
{
    /// <summary>
    /// The simulated terminals' state files, as a test writes them to act at a terminal: all tests
    /// of a run share one fresh TERMINAL_STANDIN_DIR, and each test uses a terminal of its own.
    /// </summary>
    public static class TerminalFile
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "terminal-tests-" + Guid.NewGuid().ToString("N"));

        static TerminalFile()
        {
            Environment.SetEnvironmentVariable("TERMINAL_STANDIN_DIR", Folder);
        }

        public static string PathOf(string host, int port)
        {
            return Path.Combine(Folder, host + "_" + port + ".json");
        }

        /// <summary>
        /// Reads the terminal's file ({} before its first connection).
        /// </summary>
        public static JObject Read(string host, int port)
        {
            string path = PathOf(host, port);
            return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        /// <summary>
        /// Changes the terminal's file as a person at the terminal would (a finger, a card, keys).
        /// </summary>
        public static void Edit(string host, int port, Action<JObject> edit)
        {
            JObject state = Read(host, port);
            edit(state);
            Directory.CreateDirectory(Folder);
            File.WriteAllText(PathOf(host, port), state.ToString());
        }
    }
}
