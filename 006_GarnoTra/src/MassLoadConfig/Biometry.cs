using System.ComponentModel;
using System.Configuration;

namespace GarnoTra.MassLoadConfig
{
    [Description("Information describing a biometric template and its metadata.")]
    public class Biometry : ConfigurationElement
    {
        #region constants

        /// <summary>Name of the <see cref="BioDataIdentifier"/> property for the <see cref="Biometry"/> configuration element."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string BioDataIdentifierPropertyName = "id";

        /// <summary>Name of the <see cref="BioDataFilePath"/> property for the <see cref="Biometry"/> configuration element."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string BioDataFilePathPropertyName = "path";

        /// <summary>Name of the <see cref="BioDataFormat"/> property for the <see cref="Biometry"/> configuration element."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string BioDataFormatPropertyName = "format";

        /// <summary>Name of the <see cref="BioDataQuality"/> property for the <see cref="Biometry"/> configuration element."</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string BioDataQualityPropertyName = "quality";
        #endregion

        #region attribute properties
        /// <summary>Gets a value indicating whether the <see cref="Biometry"/> element is read-only.</summary>
        /// <returns><c>true</c> if the element is read-only; otherwise, <c>false</c>.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly() => false;

        /// <summary>Gets or sets the <see cref="Biometry"/> configuration element's <see cref="GarnoTra.MassLoadConfig.BioDataIdentifier"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [Description("Indicates which finger the template comes from.")]
        [ConfigurationProperty(BioDataIdentifierPropertyName, IsRequired = true, IsKey = true, IsDefaultCollection = false, DefaultValue = "RIGHT_FORE")]
        public virtual BioDataIdentifier BioDataIdentifier
        {
            get => (BioDataIdentifier)this[BioDataIdentifierPropertyName];
            set => this[BioDataIdentifierPropertyName] = value;
        }


        /// <summary>Gets or sets the <see cref="Biometry"/> configuration element's <see cref="BioDataFilePath"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [Description("Path to the template itself.")]
        [ConfigurationProperty(BioDataFilePathPropertyName, IsRequired = true, IsKey = false, IsDefaultCollection = false)]
        public virtual string BioDataFilePath
        {
            get => (string)this[BioDataFilePathPropertyName];
            set => this[BioDataFilePathPropertyName] = value;
        }


        /// <summary>Gets or sets the <see cref="Biometry"/> configuration element's <see cref="BioDataFormat"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [Description("Format used for this biometric template (needed if different from the global value from the record).")]
        [ConfigurationProperty(BioDataFormatPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual string BioDataFormat
        {
            get => (string)this[BioDataFormatPropertyName];
            set => this[BioDataFormatPropertyName] = value;
        }


        /// <summary>Gets or sets the <see cref="Biometry"/> configuration element's <see cref="BioDataQuality"/>.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [Description("The BioDataQuality.")]
        [ConfigurationProperty(BioDataQualityPropertyName, IsRequired = false, IsKey = false, IsDefaultCollection = false)]
        public virtual int BioDataQuality
        {
            get => (int)this[BioDataQualityPropertyName];
            set => this[BioDataQualityPropertyName] = value;
        }
        #endregion
    }
}
