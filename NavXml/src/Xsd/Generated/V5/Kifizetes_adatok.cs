using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class Kifizetes_adatok {
        
        private string pOAField;
        
        private Valuta_adatok pOCField;
        
        private string pOBField;
        
        private string pOEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string POA {
            get {
                return this.pOAField;
            }
            set {
                this.pOAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Valuta_adatok POC {
            get {
                return this.pOCField;
            }
            set {
                this.pOCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string POB {
            get {
                return this.pOBField;
            }
            set {
                this.pOBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string POE {
            get {
                return this.pOEField;
            }
            set {
                this.pOEField = value;
            }
        }
    }
}
