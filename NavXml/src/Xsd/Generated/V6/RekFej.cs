using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V6 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P10))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P11))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P12))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P17))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P18))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(P19))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PMN_tip))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FSN_tip))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IVN_tip))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CON_tip))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class RekFej {
        
        private string rSRField;
        
        private string bSRField;
        
        private string dTSField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=0)]
        public string RSR {
            get {
                return this.rSRField;
            }
            set {
                this.rSRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string BSR {
            get {
                return this.bSRField;
            }
            set {
                this.bSRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DTS {
            get {
                return this.dTSField;
            }
            set {
                this.dTSField = value;
            }
        }
    }
}
