using System.Xml.Serialization;

namespace NavXml.Xsd.Generated.V6 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.81.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.nav.gov.hu/OPGN/1.0")]
    public partial class INF_tip {
        
        private string rSRField;
        
        private string dTSField;
        
        private string dTYField;
        
        private string dRVField;
        
        private string dFWField;
        
        private string dFHField;
        
        private string dFTField;
        
        private string dMTField;
        
        private string dMFField;
        
        private string dMEField;
        
        private string dMSField;
        
        private string aKNField;
        
        private string nAMField;
        
        private string iRSField;
        
        private string tELField;
        
        private string kZTField;
        
        private string kZJField;
        
        private string hSZField;
        
        private string vATField;
        
        private string gSMField;
        
        private string tNAField;
        
        private string tZCField;
        
        private string tCYField;
        
        private string tKNField;
        
        private string tKJField;
        
        private string tHHField;
        
        private string dPHField;
        
        private string dPVField;
        
        private string dPFField;
        
        private string dPSField;
        
        private string vCCField;
        
        private string mISField;
        
        private string cOMField;
        
        private string xMVField;
        
        private string tSZField;
        
        private string hSHField;
        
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
        public string DTS {
            get {
                return this.dTSField;
            }
            set {
                this.dTSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string DTY {
            get {
                return this.dTYField;
            }
            set {
                this.dTYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DRV {
            get {
                return this.dRVField;
            }
            set {
                this.dRVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string DFW {
            get {
                return this.dFWField;
            }
            set {
                this.dFWField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string DFH {
            get {
                return this.dFHField;
            }
            set {
                this.dFHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string DFT {
            get {
                return this.dFTField;
            }
            set {
                this.dFTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string DMT {
            get {
                return this.dMTField;
            }
            set {
                this.dMTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string DMF {
            get {
                return this.dMFField;
            }
            set {
                this.dMFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string DME {
            get {
                return this.dMEField;
            }
            set {
                this.dMEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string DMS {
            get {
                return this.dMSField;
            }
            set {
                this.dMSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string AKN {
            get {
                return this.aKNField;
            }
            set {
                this.aKNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string NAM {
            get {
                return this.nAMField;
            }
            set {
                this.nAMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string IRS {
            get {
                return this.iRSField;
            }
            set {
                this.iRSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string TEL {
            get {
                return this.tELField;
            }
            set {
                this.tELField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public string KZT {
            get {
                return this.kZTField;
            }
            set {
                this.kZTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string KZJ {
            get {
                return this.kZJField;
            }
            set {
                this.kZJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string HSZ {
            get {
                return this.hSZField;
            }
            set {
                this.hSZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string VAT {
            get {
                return this.vATField;
            }
            set {
                this.vATField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string GSM {
            get {
                return this.gSMField;
            }
            set {
                this.gSMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string TNA {
            get {
                return this.tNAField;
            }
            set {
                this.tNAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=21)]
        public string TZC {
            get {
                return this.tZCField;
            }
            set {
                this.tZCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=22)]
        public string TCY {
            get {
                return this.tCYField;
            }
            set {
                this.tCYField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=23)]
        public string TKN {
            get {
                return this.tKNField;
            }
            set {
                this.tKNField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string TKJ {
            get {
                return this.tKJField;
            }
            set {
                this.tKJField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=25)]
        public string THH {
            get {
                return this.tHHField;
            }
            set {
                this.tHHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=26)]
        public string DPH {
            get {
                return this.dPHField;
            }
            set {
                this.dPHField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=27)]
        public string DPV {
            get {
                return this.dPVField;
            }
            set {
                this.dPVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=28)]
        public string DPF {
            get {
                return this.dPFField;
            }
            set {
                this.dPFField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=29)]
        public string DPS {
            get {
                return this.dPSField;
            }
            set {
                this.dPSField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=30)]
        public string VCC {
            get {
                return this.vCCField;
            }
            set {
                this.vCCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=31)]
        public string MIS {
            get {
                return this.mISField;
            }
            set {
                this.mISField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string COM {
            get {
                return this.cOMField;
            }
            set {
                this.cOMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public string XMV {
            get {
                return this.xMVField;
            }
            set {
                this.xMVField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string TSZ {
            get {
                return this.tSZField;
            }
            set {
                this.tSZField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=35)]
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
