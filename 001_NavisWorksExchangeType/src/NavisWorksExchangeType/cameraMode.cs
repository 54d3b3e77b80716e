namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("cameraMode", Namespace="")]
    public enum CameraMode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("first")]
        First,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("third")]
        Third,
    }
}
