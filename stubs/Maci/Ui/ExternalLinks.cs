// Stand-in for the terminal SDK's external links: access decisions and data sent to the terminal's
// outputs are kept in its state.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ralsalio.ValsaRen.Maci
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum AccessAuthorization { AUTHORIZED, REFUSED, EMERGENCY }

    public interface IExternalLinks : IDisposable
    {
        void GrantAccess(AccessAuthorization authorization, uint duration_in_ms);
        void SendData(byte[] data);
    }

    public class ExternalLinks : IExternalLinks
    {
        private readonly Terminal m_terminal;

        internal ExternalLinks(Terminal terminal)
        {
            m_terminal = terminal;
        }

        public void GrantAccess(AccessAuthorization authorization, uint duration_in_ms)
        {
            TerminalState state = m_terminal.ReadState();
            state.LastAccess = new TerminalState.AccessDecision { Authorization = authorization, DurationInMs = duration_in_ms };
            state.Save();
        }

        public void SendData(byte[] data)
        {
            TerminalState state = m_terminal.ReadState();
            state.DataSent.Add(data);
            state.Save();
        }

        public void Dispose() { }
    }
}
