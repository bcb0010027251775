/*
 * Wraps a terminal connection and declares constants for MA2G and MA5G user fields, time masks and
 * log limits. The constructor keeps the given connection and resets it straight away.
 */
using Domain.DatabaseModels;
using Domain.DTOs;
using Domain.Helpers;
using Domain.Interfaces;
using Ralsalio.ValsaRen.Maci;

namespace Domain
{
    public class ValsaRenDevice
    {
        #region Properties

        //Ralsalio Maci
        private readonly ITerminalConnection terminalConnection;

        private IConfigProxy maciConfigProxy;
        public IDatabaseProxy maciDatabaseProxy;
        private IUserInterface maciUserInterface;
        private IExternalLinks maciExternalLinks;
        private IEncoder maciEncoder;
        private ILogProxy maciLogProxy;
        private IBioManager maciBioManager;
        private IKeyManagementSystem maciKeyManagementSystem;
        private IScheduleManager maciScheduleManager;

        //MA 2G Constants
        public const int MA2G_MAX_LOG_LINES = 8000;

        public const int MA2G_ADMINISTRATOR_LENGTH = 3;
        /// <summary>
        /// The MA5G field keys here are lowercase, while the MA2G keys below are uppercase.
        /// </summary>
        public const string MA5G_FIRST_NAME_IDENTIFIER = "first_name";
        public const string MA5G_LAST_NAME_IDENTIFIER = "name";
        public const string MA2G_LAST_NAME_IDENTIFIER = "NAME";
        public const string MA2G_FIRST_NAME_IDENTIFIER = "FNAME";
        public const string MA2G_TIMEMASK_IDENTIFIER = "TMSK";
        public const string MA2G_ADMINISTRATOR_IDENTIFIER = "ADMIN";
        public const int MA2G_TIMEMASK_LENGTH = 84;

        #endregion Properties

        /// <summary>
        /// ValsaRenDevice Constructor
        /// </summary>
        /// <param name="terminalConnectionContext"></param>
        public ValsaRenDevice(ITerminalConnection terminalConnectionContext)
        {
            // Building the object resets the passed connection as a side effect, and a null
            // argument throws at the reset call.
            terminalConnection = terminalConnectionContext;
            terminalConnection.ResetConnection();
        }
    }
}
