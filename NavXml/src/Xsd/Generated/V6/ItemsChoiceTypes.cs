namespace NavXml.Xsd.Generated.V6 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType {
        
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
    public enum ItemsChoiceType1 {
        
        /// <remarks/>
        FEN,
        
        /// <remarks/>
        FES,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType2 {
        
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
        TY,
        
        /// <remarks/>
        UN,
        
        /// <remarks/>
        VC,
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
        IU,
        
        /// <remarks/>
        NA,
        
        /// <remarks/>
        QY,
        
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
        ECC,
        
        /// <remarks/>
        NCC,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IncludeInSchema=false)]
    public enum ItemsChoiceType7 {
        
        /// <remarks/>
        CON,
        
        /// <remarks/>
        COT,
        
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
        FSN,
        
        /// <remarks/>
        FST,
        
        /// <remarks/>
        INF,
        
        /// <remarks/>
        IVN,
        
        /// <remarks/>
        IVT,
        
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
        PJN,
        
        /// <remarks/>
        PJT,
        
        /// <remarks/>
        PMN,
        
        /// <remarks/>
        PMT,
        
        /// <remarks/>
        POS,
        
        /// <remarks/>
        STA,
        
        /// <remarks/>
        SZN,
        
        /// <remarks/>
        SZT,
        
        /// <remarks/>
        TUD,
        
        /// <remarks/>
        VBN,
        
        /// <remarks/>
        VBT,
    }
}
