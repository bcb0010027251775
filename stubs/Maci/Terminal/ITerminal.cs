// Stand-in for the terminal SDK's ITerminal: each part of the stand-in adds its members in its own
// partial declaration.
using System;

namespace Ralsalio.ValsaRen.Maci
{
    public partial interface ITerminal : IDisposable
    {
        void Connect(ConnectionParameters parameters, ApplicationProtocol protocol);

        void SetTimeoutInMs(uint timeout);

        uint GetTimeoutInMs();
    }
}
