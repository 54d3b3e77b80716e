namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("commentstatusType", Namespace="")]
    public enum CommentstatusType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("new")]
        New,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("active")]
        Active,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("approved")]
        Approved,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("resolved")]
        Resolved,
    }
}
