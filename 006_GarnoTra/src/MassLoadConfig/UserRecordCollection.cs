namespace GarnoTra.MassLoadConfig
{
    using System.Configuration;
    using System.ComponentModel;
    
    
    [DescriptionAttribute("List of user records to be added in the biometric database.")]
    [ConfigurationCollectionAttribute(typeof(UserRecord), CollectionType=ConfigurationElementCollectionType.BasicMapAlternate, AddItemName="UserRecord")]
    public class UserRecordCollection : ConfigurationElementCollection
    {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        internal const string UserRecordPropertyName = "UserRecord";
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                return ConfigurationElementCollectionType.BasicMapAlternate;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override string ElementName
        {
            get
            {
                return UserRecordPropertyName;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override bool IsElementName(string elementName)
        {
            return (elementName == UserRecordPropertyName);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((UserRecord)(element)).Identifier;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        protected override ConfigurationElement CreateNewElement()
        {
            return new UserRecord();
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserRecord this[int index]
        {
            get
            {
                return ((UserRecord)(BaseGet(index)));
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserRecord this[object id]
        {
            get
            {
                return ((UserRecord)(BaseGet(id)));
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public void Add(UserRecord UserRecord)
        {
            BaseAdd(UserRecord);
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public void Remove(UserRecord UserRecord)
        {
            BaseRemove(GetElementKey(UserRecord));
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserRecord GetItemAt(int index)
        {
            return ((UserRecord)(BaseGet(index)));
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public UserRecord GetItemByKey(string id)
        {
            return ((UserRecord)(BaseGet(id)));
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("ConfigurationSectionDesigner.CsdFileGenerator", "2.0.3.5")]
        public override bool IsReadOnly()
        {
            return false;
        }
    }
}
