using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class Befizetes_adatok {
        
        private string pIAField;
        
        private Valuta_adatok pICField;
        
        private string pIBField;
        
        private string pIEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string PIA {
            get {
                return this.pIAField;
            }
            set {
                this.pIAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Valuta_adatok PIC {
            get {
                return this.pICField;
            }
            set {
                this.pICField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string PIB {
            get {
                return this.pIBField;
            }
            set {
                this.pIBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PIE {
            get {
                return this.pIEField;
            }
            set {
                this.pIEField = value;
            }
        }
    }
}
