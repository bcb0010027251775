using System.Configuration;
using System.ComponentModel;

namespace GarnoTra.MassLoadConfig
{
    /// <summary>
    /// Fingerprints of one hand, one a finger.
    /// </summary>
    [Description("Fingerprints of one hand.")]
    [ConfigurationCollection(typeof(Biometry), CollectionType=ConfigurationElementCollectionType.BasicMapAlternate, AddItemName=FingerprintPropertyName)]
    public class FingerprintCollection : ConfigurationElementCollection
    {
        internal const string FingerprintPropertyName = "fingerprint";

        /// <summary>
        /// Entries are written directly as &lt;fingerprint&gt; elements, with no add, remove or
        /// clear tags.
        /// </summary>
        public override ConfigurationElementCollectionType CollectionType => ConfigurationElementCollectionType.BasicMapAlternate;

        protected override string ElementName => FingerprintPropertyName;

        protected override bool IsElementName(string elementName) => elementName == FingerprintPropertyName;

        /// <summary>
        /// Keyed by identifier, so a hand holds at most one fingerprint per identifier.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element) => ((Biometry)element).BioDataIdentifier;

        protected override ConfigurationElement CreateNewElement() => new Biometry();

        public void Add(Biometry fingerprint) => BaseAdd(fingerprint);

        /// <summary>
        /// Kept writable so Add can still be called on a collection that has been loaded.
        /// </summary>
        public override bool IsReadOnly() => false;
    }
}
