using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true), Guid("8D8AD3D0-F86C-4DE2-BD03-85F680B778CB")]
    public interface ICardProfileSet : IDisposable
	{
        /**
         * Adds a profile at the end of the set.
         * The set can only contain one profile for type CardProfileType::CARD_PROFILE_DESFIRE.
         * Therefore, adding a CardProfileType::CARD_PROFILE_DESFIRE will automatically override
         * the previously added profile of this type.
         * 
         * @param profile A pointer on the CardProfile to add at the end of the
         * set.
         * 
        */
        [DispId(1610743808)]
        void Add(CardProfile profile);
        /**
         * Removes a given profile from the set.
         * @param profile A pointer to the profile to remove.
         * @return True if the profile is removed.
         * @return False if the profile is not removed. This means that the profile is not
         * contained in the set, or an error occurred while removing.
         * 
        */
        [DispId(1610743809)]
        bool Remove(CardProfile profile);
        /**
         * Removes all profiles from the set.
         * 
        */
        [DispId(1610743810)]
        void Clear();
        /**
         * Gets the number of CardProfile in the set.
         * @return The current number of CardProfile.
         * 
        */
        [DispId(1610743811)]
        uint Count();
        /**
         * Determines if a given profile is contained in the set.
         * @param profile The profile to check.
         * @return False if the profile is not contained in the set.
         * 
        */
		[DispId(1610743812)]
		bool Contains(CardProfile profile);
	}
}
