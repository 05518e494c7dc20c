namespace NavXml.Xsd.Generated.V5 {


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P21))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P20))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P19))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P18))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P17))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P16))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P15))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P14))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P13))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P10N))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P10E))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TSZ;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P21 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string POA;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=1)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P20 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public Befizetes_adatok IND;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Kifizetes_adatok OUD;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PCA;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=3)]
        public string PCR;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=4)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P19 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EIT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string EIL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public P19EDA EDA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P19EDA {
        
        [System.Xml.Serialization.XmlElementAttribute("ENM", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EVL", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items;
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType5[] ItemsElementName;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P18 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string VBS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VDB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string VDA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Tetel ITL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TRA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RCV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PNU;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string VTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Valuta_adatok BAC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string POB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string POE;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string PCR;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=13)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P17 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SBS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string SBN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string VDA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Tetel ITL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TRA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string RCV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string PNU;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string STO;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public Valuta_adatok BAC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string POB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string POE;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=12)]
        public string PCR;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=13)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P15 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FSN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string VDA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FAN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FCN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CID;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string FRN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public Tetel ITL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public Tetel DTL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string FTL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=10)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P14 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RSN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string POA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Valuta_adatok POC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string POB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string POE;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PBA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PRD;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=7)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P13 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string RSN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PIA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Valuta_adatok PIC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PIB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string PIE;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string PBA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string PRD;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=7)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P12 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string JBA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string JBN;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=2)]
        public string JBK;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string JBR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string JBV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string JBB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string JBE;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string JKA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string JKV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string JKB;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string JKE;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=11)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P11 : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ZSZ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NSF;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NSH;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string NSS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NSY;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string NSV;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=7)]
        public string NDB;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=8)]
        public string NES;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=9)]
        public string NIR;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=10)]
        public string NST;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string STS;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=12)]
        public string NSW;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string VSS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string NSG;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=15)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P10N : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NSZ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Tetel ITL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Tetel DTL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public P10NPMD PMD;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string SUM;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public GyujtoA TAX;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DCN;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=8)]
        public string RND;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string TRA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string RCV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string PNU;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string INP;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BCK;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string HCN;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=15)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string CTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P10NPMD {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FM1;
        
        [System.Xml.Serialization.XmlElementAttribute("FMV", Order=1)]
        public Valuta_adatok[] FMV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FM2;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FM3;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P10E : RekFej {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string NSZ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string IID;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Tetel ITL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public Tetel DTL;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public P10EPMD PMD;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public GyujtoF GYJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SUM;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public GyujtoA TAX;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DCN;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=9)]
        public string RND;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string TRA;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string RCV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string PNU;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string INP;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string BCK;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string HCN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string VDA;
        
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=17)]
        public string[] ZQQ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string CNC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string CTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P10EPMD {
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FM1;
        
        [System.Xml.Serialization.XmlElementAttribute("FMV", Order=1)]
        public Valuta_adatok[] FMV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FM2;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string FME;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string FM3;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class TUD_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string OLD;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NEW;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=3)]
        public string CHT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string CAS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class OPR_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=2)]
        public string ODS;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=3)]
        public string ODR;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=4)]
        public string ODF;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=5)]
        public string OSF;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public OPR_tipOCC OCC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class OPR_tipOCC {
        
        [System.Xml.Serialization.XmlElementAttribute("ECC", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NCC", typeof(string), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public string[] Items;
        
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class STA_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SST;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=3)]
        public string SFL;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="negativeInteger", Order=4)]
        public string SSG;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=5)]
        public string SAC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string SMT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string SCC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class INF_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DTY;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DRV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DFW;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DFH;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string DFT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DMT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DMF;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DME;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DMS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string TZC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string TCY;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string TKN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string TKJ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string THH;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string DPH;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string DPV;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string DPF;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string DPS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string VCC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string MIS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string APN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class EVT_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string EVC;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EVD;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string HSH;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class LON_tip {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DTS;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string APN;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TSZ;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string THT;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string HSH;
    }
}
