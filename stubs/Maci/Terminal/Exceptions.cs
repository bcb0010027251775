// Stand-in for the terminal SDK's exceptions: every error of the SDK derives from MaciException.
using System;

namespace Ralsalio.ValsaRen.Maci
{
    public class MaciException : Exception
    {
        private readonly StatusValue m_errorCode;

        public MaciException(string message) : this(message, StatusValue.STATUS_ERROR) { }

        public MaciException(string message, StatusValue error_code) : base(message)
        {
            m_errorCode = error_code;
        }

        public StatusValue GetErrorCode()
        {
            return m_errorCode;
        }

        public string GetMessage()
        {
            return Message;
        }
    }

    public class ConnectionFailedException : MaciException
    {
        public ConnectionFailedException(string message) : base(message) { }
    }

    public class CommunicationException : MaciException
    {
        public CommunicationException(string message) : base(message) { }
    }

    public class CommunicationTimeoutException : MaciException
    {
        public CommunicationTimeoutException(string message) : base(message) { }
    }

    public class OperationTimeoutException : MaciException
    {
        public OperationTimeoutException(string message) : base(message) { }
    }

    public class TerminalException : MaciException
    {
        private readonly string m_identifier;

        public TerminalException(string message) : base(message) { }

        public TerminalException(string message, StatusValue error_code, string identifier) : base(message, error_code)
        {
            m_identifier = identifier;
        }

        /// <summary>
        /// What the terminal refused (a key, a file name...); empty when it names nothing.
        /// </summary>
        public string GetIdentifier()
        {
            return m_identifier ?? string.Empty;
        }
    }

    public class TerminalProtocolException : MaciException
    {
        public TerminalProtocolException(string message) : base(message) { }
    }

    public class LicenceException : MaciException
    {
        public LicenceException(string message) : base(message) { }
    }

    public class DatabaseException : MaciException
    {
        public DatabaseException(string message) : base(message) { }
    }

    public class BiometricException : MaciException
    {
        public BiometricException(string message) : base(message) { }
    }

    public class EncoderException : MaciException
    {
        public EncoderException(string message) : base(message) { }
    }

    public class InvalidEntryException : MaciException
    {
        public InvalidEntryException(string message) : base(message) { }
    }

    public class MaciArgumentException : MaciException
    {
        public MaciArgumentException(string message) : base(message) { }
    }

    public class MaciArgumentOutOfRangeException : MaciArgumentException
    {
        public MaciArgumentOutOfRangeException(string message) : base(message) { }
    }

    public class MaciOutOfMemoryException : MaciException
    {
        public MaciOutOfMemoryException(string message) : base(message) { }
    }
}
