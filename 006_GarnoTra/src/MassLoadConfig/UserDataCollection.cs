using System.Collections.Generic;
using System.Configuration;
using System.CodeDom.Compiler;

namespace GarnoTra.MassLoadConfig
{
    //---------------------------------------------------------------------------------
    /// <summary>
    /// List of additional data associated to a user
    /// </summary>
    [ConfigurationCollection(typeof(UserData), CollectionType=ConfigurationElementCollectionType.BasicMapAlternate, AddItemName=UserDataPropertyName)]
    public class UserDataCollection : ConfigurationElementCollection
    {
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string UserDataPropertyName = "data";
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.BasicMapAlternate;
            }
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override string ElementName
        {
            get
            {
                return UserDataPropertyName;
            }
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override bool IsElementName(string elementName)
        {
            return (elementName == UserDataPropertyName);
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]

        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((UserData)(element)).Key;
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override ConfigurationElement CreateNewElement()
        {
            return new UserData();
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserData this[int index]
        {
            get
            {
                return ((UserData)(BaseGet(index)));
            }
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserData this[object key]
        {
            get
            {
                return ((UserData)(BaseGet(key)));
            }
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public void Add(UserData data)
        {
            BaseAdd(data);
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public void Remove(UserData data)
        {
            BaseRemove(GetElementKey(data));
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserData GetItemAt(int index)
        {
            return ((unchecked(((UserData)(BaseGet(index))))));
        }
        [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserData GetItemByKey(string key)
        {
            return ((unchecked(((UserData)(BaseGet(((object)(key))))))));
        }

         [GeneratedCode("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly()
        {
            return false;
        }

     }
}
