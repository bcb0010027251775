/*
 * Lists the actions for a file; by declaration order NOTHING is 0, PLAY is 1 and FORCE_LOAD is 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("3ECBA3A6-EB5A-4839-9957-93D39FEA5501")]
    [ComVisible(true)]
    public enum FileAction
    {
        NOTHING,
        PLAY,
        FORCE_LOAD
    }
}
