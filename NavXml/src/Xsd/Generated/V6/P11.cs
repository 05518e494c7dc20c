using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V6 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class P11 : RekFej {
        
        private string zSZField;
        
        private GyujtoF gYFField;
        
        private string nSFField;
        
        private string nSHField;
        
        private string nSSField;
        
        private string nSYField;

        private string nSVField;
        
        private string nDBField;
        
        private string nNSField;
        
        private string nESField;
        
        private string nPBField;
        
        private string nIRField;
        
        private string nSTField;
        
        private string sTSField;
        
        private GyujtoF sGYField;
        
        private string nSWField;

        private string vSSField;
        
        private GyujtoF vGYField;
        
        private GyujtoF gGYField;
        
        private string[] nSGField;
        
        private string nAVField;
        
        private string[] zQQField;
        
        private string cPYField;

        private string cNCField;
        
        private string hSHField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ZSZ {
            get {
                return this.zSZField;
            }
            set {
                this.zSZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public GyujtoF GYF {
            get {
                return this.gYFField;
            }
            set {
                this.gYFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string NSF {
            get {
                return this.nSFField;
            }
            set {
                this.nSFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string NSH {
            get {
                return this.nSHField;
            }
            set {
                this.nSHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string NSS {
            get {
                return this.nSSField;
            }
            set {
                this.nSSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string NSY {
            get {
                return this.nSYField;
            }
            set {
                this.nSYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string NSV {
            get {
                return this.nSVField;
            }
            set {
                this.nSVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string NDB {
            get {
                return this.nDBField;
            }
            set {
                this.nDBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string NNS {
            get {
                return this.nNSField;
            }
            set {
                this.nNSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=9)]
        public string NES {
            get {
                return this.nESField;
            }
            set {
                this.nESField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=10)]
        public string NPB {
            get {
                return this.nPBField;
            }
            set {
                this.nPBField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=11)]
        public string NIR {
            get {
                return this.nIRField;
            }
            set {
                this.nIRField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NST {
            get {
                return this.nSTField;
            }
            set {
                this.nSTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger", Order=13)]
        public string STS {
            get {
                return this.sTSField;
            }
            set {
                this.sTSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public GyujtoF SGY {
            get {
                return this.sGYField;
            }
            set {
                this.sGYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string NSW {
            get {
                return this.nSWField;
            }
            set {
                this.nSWField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string VSS {
            get {
                return this.vSSField;
            }
            set {
                this.vSSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public GyujtoF VGY {
            get {
                return this.vGYField;
            }
            set {
                this.vGYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public GyujtoF GGY {
            get {
                return this.gGYField;
            }
            set {
                this.gGYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("NSG", Order=19)]
        public string[] NSG {
            get {
                return this.nSGField;
            }
            set {
                this.nSGField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string NAV {
            get {
                return this.nAVField;
            }
            set {
                this.nAVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ZQQ", Order=21)]
        public string[] ZQQ {
            get {
                return this.zQQField;
            }
            set {
                this.zQQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer", Order=22)]
        public string CPY {
            get {
                return this.cPYField;
            }
            set {
                this.cPYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string CNC {
            get {
                return this.cNCField;
            }
            set {
                this.cNCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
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
