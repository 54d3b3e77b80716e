namespace NavisWorksExchangeType {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.1.1160.0")]
    [System.Xml.Serialization.XmlTypeAttribute("alignmentType", Namespace="")]
    public enum AlignmentType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("none")]
        None,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("view")]
        View,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("back")]
        Back,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("front")]
        Front,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("left")]
        Left,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("right")]
        Right,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("top")]
        Top,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("bottom")]
        Bottom,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("surface")]
        Surface,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("line")]
        Line,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("custom")]
        Custom,
    }
}
