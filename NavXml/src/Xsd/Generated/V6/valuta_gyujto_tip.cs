using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V6 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class valuta_gyujto_tip {
        
        private string fE1Field;
        
        private Valuta_adatok[] fEVField;
        
        private string fE2Field;
        
        private egyeb_fizeszk fE3Field;
        
        private string fEEField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string FE1 {
            get {
                return this.fE1Field;
            }
            set {
                this.fE1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("FEV", Order=1)]
        public Valuta_adatok[] FEV {
            get {
                return this.fEVField;
            }
            set {
                this.fEVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string FE2 {
            get {
                return this.fE2Field;
            }
            set {
                this.fE2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public egyeb_fizeszk FE3 {
            get {
                return this.fE3Field;
            }
            set {
                this.fE3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string FEE {
            get {
                return this.fEEField;
            }
            set {
                this.fEEField = value;
            }
        }
    }
}
