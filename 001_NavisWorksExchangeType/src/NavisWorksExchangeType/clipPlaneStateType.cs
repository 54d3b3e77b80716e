namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clipPlaneStateType", Namespace="")]
    public enum ClipPlaneStateType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("default")]
        Default,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("disabled")]
        Disabled,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("enabled")]
        Enabled,
    }
}
