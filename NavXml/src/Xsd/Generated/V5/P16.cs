using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V5 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P16 : RekFej {

        private string eBSField;

        private Tetel iTLField;

        private Tetel dTLField;

        private string ePNField;

        private string ePAField;

        private string ePCField;

        private string vDAField;

        private string eRNField;

        private string eCNField;

        private string cIDField;

        private string eTSField;

        private GyujtoF gYJField;

        private string[] zQQField;

        private string cNCField;

        private string hSHField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string EBS {
            get {
                return this.eBSField;
            }
            set {
                this.eBSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public Tetel ITL {
            get {
                return this.iTLField;
            }
            set {
                this.iTLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public Tetel DTL {
            get {
                return this.dTLField;
            }
            set {
                this.dTLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string EPN {
            get {
                return this.ePNField;
            }
            set {
                this.ePNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string EPA {
            get {
                return this.ePAField;
            }
            set {
                this.ePAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string EPC {
            get {
                return this.ePCField;
            }
            set {
                this.ePCField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string VDA {
            get {
                return this.vDAField;
            }
            set {
                this.vDAField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ERN {
            get {
                return this.eRNField;
            }
            set {
                this.eRNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ECN {
            get {
                return this.eCNField;
            }
            set {
                this.eCNField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string CID {
            get {
                return this.cIDField;
            }
            set {
                this.cIDField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string ETS {
            get {
                return this.eTSField;
            }
            set {
                this.eTSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public GyujtoF GYJ {
            get {
                return this.gYJField;
            }
            set {
                this.gYJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=12)]
        public string[] ZQQ {
            get {
                return this.zQQField;
            }
            set {
                this.zQQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string CNC {
            get {
                return this.cNCField;
            }
            set {
                this.cNCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string HSH {
            get {
                return this.hSHField;
            }
            set {
                this.hSHField = value;
            }
        }
    }
}
