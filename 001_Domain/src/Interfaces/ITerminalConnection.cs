using Domain.DTOs;
using Ralsalio.ValsaRen.Maci;

namespace Domain.Interfaces
{
    /// <summary>
    /// Handles establishing and determining if a connection can be established between a device and a terminal.
    /// Also handles the creation of a proxy class from a terminal.
    /// </summary>
    public interface ITerminalConnection
    {
        /// <summary>
        /// Establish a connection to a <see cref="Terminal"/> using the provided criteria.
        /// </summary>
        /// <param name="connectionDetails">Criteria to be used to establish a connection.</param>
        /// <returns>true if connection can be established; else false.</returns>
        bool ConnectToTerminal(ConnectionDTO connectionDetails);

        /// <summary>
        /// Resets the connection of the Terminal Connection object.
        /// </summary>
        void ResetConnection();

        /// <summary>
        /// Gets the stored <see cref="Terminal"/> object that has been connected.
        /// </summary>
        /// <returns>the stored <see cref="Terminal"/> object that has been connected.</returns>
        Terminal GetTerminalConnection();

        /// <summary>
        /// Creates logproxy instance.
        /// </summary>
        /// <param name="terminal">the connected terminal.</param>
        /// <returns>logproxy instance.</returns>
        ILogProxy CreateLogProxy(Terminal terminal);

        /// <summary>
        /// Creates configproxy instance.
        /// </summary>
        /// <param name="terminal">the connected terminal.</param>
        /// <returns>configproxy instance.</returns>
        IConfigProxy CreateConfigProxy(Terminal terminal);
    }
}
