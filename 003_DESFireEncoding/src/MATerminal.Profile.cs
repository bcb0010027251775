using System.Linq;
using Ralsalio.ValsaRen.Maci;

namespace DESFireEncoding
{
    partial class MATerminal
    {
        /// <summary>
        /// Returns the bytes of the BIO file in the BIO application of a profile read from a card.
        /// </summary>
        private byte[] GetDataFromProfile(CardProfile profile)
        {
            var app = ((DesfireProfile)profile).GetApplications().First(IsBioApplication);
            return app.GetFiles().First(IsBioFile).GetData();
        }
    }
}
