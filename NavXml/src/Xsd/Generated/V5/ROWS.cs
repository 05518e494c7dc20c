using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0", IsNullable=false)]
    public partial class ROWS {
        
        private object[] itemsField;
        
        private ItemsChoiceType6[] itemsElementNameField;

        private string semaverField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("EBN", typeof(P16), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EBT", typeof(P16), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EDN", typeof(P19), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EDT", typeof(P19), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("ESN", typeof(P10E), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EST", typeof(P10E), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("EVT", typeof(EVT_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("INF", typeof(INF_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KBN", typeof(P15), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("KBT", typeof(P15), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("LON", typeof(LON_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NFN", typeof(P11), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NFT", typeof(P11), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NYN", typeof(P10N), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("NYT", typeof(P10N), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("OPR", typeof(OPR_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PBN", typeof(P13), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PBT", typeof(P13), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PCN", typeof(P20), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PCT", typeof(P20), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PJN", typeof(P12), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PJT", typeof(P12), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PKN", typeof(P14), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("PKT", typeof(P14), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("STA", typeof(STA_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SZN", typeof(P17), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("SZT", typeof(P17), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("TUD", typeof(TUD_tip), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UKN", typeof(P21), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("UKT", typeof(P21), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("VBN", typeof(P18), Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("VBT", typeof(P18), Order=0)]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName", Order=1)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType6[] ItemsElementName {
            get {
                return this.itemsElementNameField;
            }
            set {
                this.itemsElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string semaver {
            get {
                return this.semaverField;
            }
            set {
                this.semaverField = value;
            }
        }
    }
}
