/*
 * A disposable, COM-visible interface whose single method reports a card's type.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [ComVisible(true), Guid("D83CE823-AAD9-421B-ABE9-4246106C59A7")]
    public interface ICardInformation : IDisposable
	{
        /**
         * Retrieves card type
         * @return card type
        */
		[DispId(1610743808)]
		CardType GetCardType();
	}
}
