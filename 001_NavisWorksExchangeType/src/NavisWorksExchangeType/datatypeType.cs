namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("datatypeType", Namespace="")]
    public enum DatatypeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("float")]
        Float,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("int32")]
        Int32,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bool")]
        Bool,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("wstring")]
        Wstring,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("time")]
        Time,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("linear")]
        Linear,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("area")]
        Area,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("volume")]
        Volume,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("angle")]
        Angle,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("name")]
        Name,
    }
}
