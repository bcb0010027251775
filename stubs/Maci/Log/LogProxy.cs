// Stand-in for the terminal SDK's LogProxy: reads, marks and erases the simulated terminal's log.
using System;
using System.Linq;

namespace Ralsalio.ValsaRen.Maci
{
    public interface ILogProxy : IDisposable
    {
        string[] GetAvailableLogFields();
        ILogInterpreter RetrieveLogs(Criteria criteria, string[] fields);
        ILogInformation RetrieveLogInformation(Criteria criteria);
        void MarkAsRead(Criteria criteria);
        void EraseLog();
        void EraseLog(Criteria criteria);
    }

    public partial interface ITerminal
    {
        LogProxy CreateLogProxy();
    }

    public partial class Terminal
    {
        public LogProxy CreateLogProxy()
        {
            ReadState();
            return new LogProxy(this);
        }
    }

    public class LogProxy : ILogProxy
    {
        private readonly Terminal m_terminal;

        internal LogProxy(Terminal terminal)
        {
            m_terminal = terminal;
        }

        /// <summary>
        /// The fields an entry of this terminal's log carries.
        /// </summary>
        public string[] GetAvailableLogFields()
        {
            return typeof(LogState).GetFields().Select(f => f.Name).ToArray();
        }

        public ILogInterpreter RetrieveLogs(Criteria criteria, string[] fields)
        {
            return new LogInterpreter(criteria.Select(m_terminal.ReadState().Logs, true).ToList());
        }

        /// <summary>
        /// The log's counts, in the form of the terminal's generation.
        /// </summary>
        public ILogInformation RetrieveLogInformation(Criteria criteria)
        {
            TerminalState state = m_terminal.ReadState();
            return new LogInformation(state.TerminalClass, state.Logs, state.LogCapacity);
        }

        public void MarkAsRead(Criteria criteria)
        {
            TerminalState state = m_terminal.ReadState();
            foreach (LogState log in criteria.Select(state.Logs, true))
            {
                log.Read = true;
            }
            state.Save();
        }

        public void EraseLog()
        {
            TerminalState state = m_terminal.ReadState();
            state.Logs.Clear();
            state.Save();
        }

        /// <summary>
        /// Erases the logs the criteria match; line count and offset do not apply.
        /// </summary>
        public void EraseLog(Criteria criteria)
        {
            TerminalState state = m_terminal.ReadState();
            foreach (LogState log in criteria.Select(state.Logs, false))
            {
                state.Logs.Remove(log);
            }
            state.Save();
        }

        public void Dispose() { }
    }
}
