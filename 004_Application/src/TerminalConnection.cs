/*
 * Wraps one MACI Terminal object: it connects it over TCP with the default SSL protocol, publishes
 * it through Constants once connected, and hands it out for creating log and configuration
 * proxies. ConnectToTerminal must succeed before those proxies are useful. ResetConnection
 * disposes the Terminal and starts over with a fresh unconnected one. Errors from the connect call
 * are logged and turned into a false result.
 */
using Domain;
using Domain.DTOs;
using Domain.Interfaces;
using Ralsalio.ValsaRen.Maci;
using System;
using System.Diagnostics;

namespace Application
{
    public class TerminalConnection : ITerminalConnection
    {
		/// <summary>
		/// ResetConnection replaces this object, so callers still holding an earlier reference from
		/// GetTerminalConnection keep the disposed one.
		/// </summary>
		public Terminal m_maciTerminal = null;
		private ApplicationProtocol m_terminalAppProtocol;
		private bool m_terminalIsConnected = false;

		public TerminalConnection(Terminal terminal)
		{
			m_maciTerminal = terminal;
        }
		public TerminalConnection() { 
            
            m_maciTerminal = new Terminal();
        
        }

		public bool ConnectToTerminal(ConnectionDTO connectionDetails)
        {
			ConnectionParameters connectionParameters;
			ApplicationProtocol applicationProtocol = ApplicationProtocol.DefaultSsl;
			// This conversion and the parameter construction sit outside the try, so a port
			// outside 0 to 65535 throws to the caller instead of returning false.
			ushort networkPort = Convert.ToUInt16(connectionDetails.NetworkPort);
			connectionParameters = new TcpConnectionParameters(connectionDetails.NetworkAddress, networkPort);

			try
			{
				m_maciTerminal.Connect(connectionParameters, applicationProtocol);
				// The 5000 ms timeout is applied only after Connect succeeds, so it does not bound
				// the connect attempt itself.
				m_maciTerminal.SetTimeoutInMs(5000);
			}
			catch (LicenceException e)
			{
				Debug.WriteLine("A MACI license is needed to use this application");
				Constants.log.Error("A MACI license is needed to use this application->" + e.Message);
				return false;
			}
			catch (ConnectionFailedException e)
			{
				Debug.WriteLine("Failed to connect to terminal");
				Constants.log.Fatal("Failed to connect to terminal->" + e.Message);
				return false;
			}
			catch (MaciException e)
			{
				Debug.WriteLine("A MACI error occured whilst trying to connect");
				Constants.log.Error("ConnectToTerminal() -> A MACI error occured whilst trying to connect->" + e.Message);
				return false;
			}
			catch (Exception e)
			{
				Debug.WriteLine("An error occured while trying to connect to the terminal");
				Constants.log.Error("ConnectToTerminal() -> An error occured while trying to connect to terminal->" + e.Message);
				return false;
			}
			// Reached only when no exception occurred; LogManager checks these shared Constants
			// entries to reuse this Terminal.
			m_terminalAppProtocol = applicationProtocol;
			m_terminalIsConnected = true;
			Constants.TERMINAL_CONNECTED = true;
            Constants.TerminalConnection = m_maciTerminal;

			Debug.WriteLine("Successfully connected to terminal");
			Constants.log.Info("Successfully connected to terminal");
			return true;
		}

		/// <summary>
		/// Disposes the old Terminal and replaces it. Constants.TERMINAL_CONNECTED and
		/// Constants.TerminalConnection are cleared when they refer to this connection.
		/// </summary>
		public void ResetConnection()
        {
            m_terminalIsConnected = false;

            // Clears the shared entries only when they point at this Terminal, so another
            // connection's published state is left alone.
            if (Constants.TerminalConnection == m_maciTerminal)
            {
                Constants.TERMINAL_CONNECTED = false;
                Constants.TerminalConnection = null;
            }

            // We need to clean-up the terminal object
            if (m_maciTerminal != null)
            {
                m_maciTerminal.Dispose();
            }

            m_maciTerminal = new Terminal();
        }

        public Terminal GetTerminalConnection()
        {
            return m_maciTerminal;
        }

        public ILogProxy CreateLogProxy(Terminal terminal)
        {
            // Uses the Terminal passed in, which need not be this instance's own.
            return terminal.CreateLogProxy();
        }

        public IConfigProxy CreateConfigProxy(Terminal terminal)
        {
            return terminal.CreateConfigProxy();
        }
    }
}
