using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true), Guid("DE079B3E-19B5-46A6-9C67-79848F48643C")]
    public interface ICardProfile : IDisposable
	{
        /**
         * Retrieves the card profile type
         * @return the card profile type
        */
		[DispId(1610743808)]
		CardProfileType GetProfileType ();
        /**
         * Retrieves the card read data
         * @return Array of C# objects
        */
		[DispId(1610743809)]
		object[] GetReadData ();
        /**
         * Determines if the profile is equal to the current profile
         * @param card_profile The Profile to compare
         * @return True if both profiles are equal, otherwise false.
        */
		[DispId(1610743810)]
		bool IsEqual (CardProfile card_profile);
	}
}
