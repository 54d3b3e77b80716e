namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clashtesttypeType", Namespace="")]
    public enum ClashtesttypeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hard")]
        Hard,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("hard_conservative")]
        HardConservative,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("clearance")]
        Clearance,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("duplicate")]
        Duplicate,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("custom")]
        Custom,
    }
}
