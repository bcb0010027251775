using System.Configuration;
using System.ComponentModel;
using System.CodeDom.Compiler;


namespace GarnoTra.MassLoadConfig
{
    //---------------------------------------------------------------------------------
    /// <summary>
    /// Metadata associated to a particular user
    /// </summary>
    [Description("Metadata associated to a particular user.")]
    public class UserData : ConfigurationElement
    {
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string KeyPropertyName = "key";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string ValuePropertyName = "value";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly()
        {
            return false;
        }

        /// <summary>
        /// Identifier for the data (list of valid values in the XSD only indicates known additional data, other fields for MA2G terminals with specific database structure can be set within the XML)
        /// </summary>
        [Description("Identifier for the data (list of valid values in the XSD only indicates known additional data, other fields for MA2G terminals with specific database structure can be set within the XML).")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(KeyPropertyName, IsRequired=true, IsKey=true, IsDefaultCollection = false)]
        public virtual string Key
        {
            get
            {
                return ((string)(base[KeyPropertyName]));
            }
            set
            {
                base[KeyPropertyName] = value;
            }
        }

        /// <summary>
        /// The value for the metadata associated to the user
        /// </summary>
        [Description("The value for the metadata associated to the user.")]
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        [ConfigurationProperty(ValuePropertyName, IsRequired = true, IsKey = false, IsDefaultCollection = false)]
        public virtual string Value
        {
            get
            {
                return ((string)(base[ValuePropertyName]));
            }
            set
            {
                base[ValuePropertyName] = value;
            }
        }

    }
}
