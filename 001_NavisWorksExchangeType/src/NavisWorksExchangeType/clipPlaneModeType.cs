namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("clipPlaneModeType", Namespace="")]
    public enum ClipPlaneModeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("planes")]
        Planes,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("box")]
        Box,
    }
}
