/*
 * Reads and writes terminal configuration parameters through a config proxy obtained from an
 * ITerminalConnection. The constructor either connects with default parameters or reuses the
 * terminal stored in Constants. It then creates, or reuses, the proxy cached in
 * Constants.ConfigProxy, so every instance shares one proxy. The read methods return key/value
 * dictionaries, which are empty when there is no proxy or the terminal reports a status other than
 * OK. The update method sends a parameter set and reports whether the terminal accepted it.
 * Per-key errors are taken from the status set's error iterator and written to debug output.
 */
using System;
using Domain.Interfaces;
using Ralsalio.ValsaRen.Maci;
using System.Collections.Generic;
using Domain;
using Domain.DTOs;
using System.Diagnostics;

namespace Application
{
    public class ConfigurationManager : IConfigurationManager
    {
        private ITerminalConnection terminalConnection;
        private IConfigProxy m_maciConfigProxy;
        /// <summary>
        /// Starts as a new Terminal, so it is never null. If connecting fails, this default object
        /// is what CreateConfigProxy receives.
        /// </summary>
        public Terminal terminal = new Terminal();

        public ConfigurationManager(ITerminalConnection terminalConnectionContext)
        {
            this.terminalConnection = terminalConnectionContext;

            // Connects only when the shared flag says no terminal is connected. Otherwise it takes
            // the terminal already stored in Constants.
            if (!Constants.TERMINAL_CONNECTED)
            {
                try
                {
                    this.terminalConnection.ConnectToTerminal(Constants.DEFAULT_CONNECTION_PARAMS);
                    this.terminal = this.terminalConnection.GetTerminalConnection();
                    Debug.WriteLine("Connected to terminal from device database");
                    Constants.log.Info("Connected to terminal from config manager");
                }
                catch (Exception ex)
                {
                    // The failure is only logged. Construction goes on with the default Terminal,
                    // and a proxy is still attempted.
                    Debug.WriteLine("Terminal connection failed->" + ex.Message);
                    Constants.log.Error("Terminal connection failed->" + ex.Message);
                }
            }
            else
            {
                this.terminal = Constants.TerminalConnection;
            }
            // Must run after the terminal is chosen, because the proxy is created for
            // this.terminal.
            this.CreateConfigProxy();
        }

        public void CreateConfigProxy()
        {
            try
            {
                // The first proxy created is cached globally, and later instances reuse it
                // whatever terminal they hold. If creation throws, m_maciConfigProxy stays null,
                // and both read methods then return empty dictionaries.
                if (Constants.ConfigProxy == null)
                {
                    this.m_maciConfigProxy = this.terminalConnection.CreateConfigProxy(this.terminal);
                    Constants.ConfigProxy = this.m_maciConfigProxy;
                    Debug.WriteLine("Created the config proxy");
                }
                else
                {
                    this.m_maciConfigProxy = Constants.ConfigProxy;
                    Debug.WriteLine("Using existing config proxy");
                }
                
            }
            catch (MaciException maciEx)
            {
                Debug.WriteLine("Error when creating config proxy->" + maciEx.Message);
            }
            catch (Exception ex)
            {
                Debug.WriteLine("Exception thrown when creating config proxy->" + ex.Message);
            }
        }

        public Dictionary<string, string> GetAllConfiguration()
        {
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            Parameter[] p_parameterSet;
            IStatusSet status;
            if (this.m_maciConfigProxy == null)
            {
                return keyValuePairs;
            }
            // The proxy fills p_parameterSet through the out parameter. It is read only when the
            // global status is OK.
            status = this.m_maciConfigProxy.RetrieveAllRegistryKeys(out p_parameterSet);

            if (status.GetGlobalStatus() != StatusValue.STATUS_OK)
            {
                Debug.WriteLine(string.Format("Error {0} happened when retrieving registry keys.", status.GetGlobalStatus()));
                IStatusSetIterator histoIt = status.ErrorsIterator();
                while (histoIt.HasNext())
                {
                    IStatus currentStatus = histoIt.Next();
                    Debug.WriteLine(string.Format("error {1} occurred with key {0}.", currentStatus.GetIdentifier(), currentStatus.GetValue()));
                }
            }
            else
            {
                foreach (IParameter parameter in p_parameterSet)
                {
                    // Dictionary.Add throws ArgumentException if the same key comes back twice,
                    // and that exception is not caught here.
                    keyValuePairs.Add(parameter.GetKey(), parameter.GetValue());
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Builds a set holding only the requested key names. The values are read back from that
        /// same set after the call, so the proxy fills it in place. A null list throws before the
        /// proxy check is reached.
        /// </summary>
        public Dictionary<string, string> GetConfiguration(List<string> config)
        {
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            var parameterSet = new ParameterSet();
            foreach (var configStr in config)
            {
               parameterSet.Add(new Parameter(configStr));
            }

            if (this.m_maciConfigProxy == null)
            {
                return keyValuePairs;
            }
            var status = m_maciConfigProxy.RetrieveParameterSet(parameterSet);
            if (status.GetGlobalStatus() != StatusValue.STATUS_OK)
            {
                Debug.WriteLine(string.Format("Error {0} during parameters retrieval.", status.GetGlobalStatus()));
                IStatusSetIterator histoIt = status.ErrorsIterator();
                while (histoIt.HasNext())
                {
                    IStatus currentStatus = histoIt.Next();
                    Debug.WriteLine(string.Format("Error {1} occurred with key {0}.", currentStatus.GetIdentifier(), currentStatus.GetValue()));
                }
            }
            else
            {
                // Iterates the set that was passed to the proxy, not a separate result. A
                // duplicate requested name would make Add throw here.
                IParameterSetIterator paramIt = parameterSet.Iterator();
                while (paramIt.HasNext())
                {
                    IParameter param = paramIt.Next();
                    keyValuePairs.Add(param.GetKey(), param.GetValue());
                }
            }
            return keyValuePairs;
        }

        /// <summary>
        /// Returns true only when the terminal's global status is STATUS_OK. Error statuses and any
        /// exception return false.
        /// </summary>
        public bool UpdateConfiguration(List<ConfigurationValuesDTO> values)
        {
            bool isSuccess = false;
            ParameterSet set = new ParameterSet();
            foreach (var value in values)
            {
                set.Add(new Parameter(value.ConfigParameter, value.Value));
            }            

            try
            {
                // The proxy is not null-checked here. Without one, the NullReferenceException is
                // caught by the general handler and false is returned.
                IStatusSet statusSet = this.m_maciConfigProxy.SendParameterSet(set);

                if (statusSet.GetGlobalStatus() != StatusValue.STATUS_OK)
                {
                    Debug.WriteLine(string.Format("Error {0} during parameters retrieval.", statusSet.GetGlobalStatus()));
                    IStatusSetIterator histoIt = statusSet.ErrorsIterator();
                    while (histoIt.HasNext())
                    {
                        IStatus currentStatus = histoIt.Next();
                        Debug.WriteLine(string.Format("Error {1} occurred with key {0}" +
                                                              ".", currentStatus.GetIdentifier(),
                                                              currentStatus.GetValue()));
                    }
                }
                else
                {
                    Debug.WriteLine("Configuration set successfully.");
                    isSuccess = true;
                }

                Debug.WriteLine("Configuration sent successfully.");
            }
            catch (CommunicationTimeoutException ctEx)
            {
                // This overload of Debug.WriteLine takes the exception as the value and the text
                // as the category. The handlers run from most specific to most general.
                Debug.WriteLine(ctEx, "Communication timed out during configuration of the terminal.");
            }
            catch (MaciException maciE)
            {
                Debug.WriteLine(maciE, "A MACI error occurred during configuration of the terminal.");
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex, "An error occurred during configuration of the terminal.");
            }
            return isSuccess;                     
        }        
    }
}
