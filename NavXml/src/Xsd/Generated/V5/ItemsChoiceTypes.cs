namespace NavXml.Xsd.Generated.V5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
        /// <remarks/>
        ECC,
        
        /// <remarks/>
        NCC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType1 {
        
        /// <remarks/>
        IU,
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        PN,
        
        /// <remarks/>
        QY,
        
        /// <remarks/>
        RM,
        
        /// <remarks/>
        SU,
        
        /// <remarks/>
        UN,
        
        /// <remarks/>
        VC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
        /// <remarks/>
        CAM,
        
        /// <remarks/>
        CFT,
        
        /// <remarks/>
        CRA,
        
        /// <remarks/>
        CTY,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType3 {
        
        /// <remarks/>
        GYE,
        
        /// <remarks/>
        GYF,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType4 {
        
        /// <remarks/>
        GYA,
        
        /// <remarks/>
        GYE,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType5 {
        
        /// <remarks/>
        ENM,
        
        /// <remarks/>
        EVL,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType6 {
        
        /// <remarks/>
        EBN,
        
        /// <remarks/>
        EBT,
        
        /// <remarks/>
        EDN,
        
        /// <remarks/>
        EDT,
        
        /// <remarks/>
        ESN,
        
        /// <remarks/>
        EST,
        
        /// <remarks/>
        EVT,
        
        /// <remarks/>
        INF,
        
        /// <remarks/>
        KBN,
        
        /// <remarks/>
        KBT,
        
        /// <remarks/>
        LON,
        
        /// <remarks/>
        NFN,
        
        /// <remarks/>
        NFT,
        
        /// <remarks/>
        NYN,
        
        /// <remarks/>
        NYT,
        
        /// <remarks/>
        OPR,
        
        /// <remarks/>
        PBN,
        
        /// <remarks/>
        PBT,
        
        /// <remarks/>
        PCN,
        
        /// <remarks/>
        PCT,
        
        /// <remarks/>
        PJN,
        
        /// <remarks/>
        PJT,
        
        /// <remarks/>
        PKN,
        
        /// <remarks/>
        PKT,
        
        /// <remarks/>
        STA,
        
        /// <remarks/>
        SZN,
        
        /// <remarks/>
        SZT,
        
        /// <remarks/>
        TUD,
        
        /// <remarks/>
        UKN,
        
        /// <remarks/>
        UKT,
        
        /// <remarks/>
        VBN,
        
        /// <remarks/>
        VBT,
    }
}
