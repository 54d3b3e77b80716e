namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashstatusType", Namespace="")]
    public enum ClashstatusType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("new")]
        New,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("old")]
        Old,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("partial")]
        Partial,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ok")]
        Ok,
    }
}
