// Stand-in for the terminal's state of its links and screen: access decisions, data sent, text
// displayed, keys typed at it.
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralsalio.ValsaRen.Maci
{
    public partial class TerminalState
    {
        public class AccessDecision
        {
            public AccessAuthorization Authorization { get; set; }
            public uint DurationInMs { get; set; }
        }

        public class DisplayedText
        {
            public uint X { get; set; }
            public uint Y { get; set; }
            public uint Duration { get; set; }
            public string Message { get; set; }
            public DisplayTextOptional Options { get; set; }
        }

        public AccessDecision LastAccess { get; set; }

        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public List<byte[]> DataSent { get; set; } = new List<byte[]>();

        public DisplayedText Display { get; set; }

        /// <summary>
        /// Keys typed at the terminal and not read yet.
        /// </summary>
        public string KeysTyped { get; set; }
    }
}
