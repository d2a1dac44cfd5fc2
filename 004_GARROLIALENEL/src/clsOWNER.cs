#pragma warning disable 1591

namespace GARROLIA_LENEL {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OWNER {
        
        private OWNERACCESS[] aCCESSField;
        
        private string oWNER_IDField;
        
        private string nAME_PREFIXField;
        
        private string fIRSTNAMEField;
        
        private string mIDNAMEField;
        
        private string lASTNAMEField;
        
        private string eXTR_INFO1Field;
        
        private string eXTR_INFO2Field;
        
        private string eXTR_INFO3Field;
        
        private string eXTR_INFO4Field;
        
        private string aDDRESSField;
        
        private string pHONE1Field;
        
        private string pHONE2Field;
        
        private string sTATUSField;
        
        [System.Xml.Serialization.XmlElementAttribute("ACCESS")]
        public OWNERACCESS[] ACCESS {
            get {
                return this.aCCESSField;
            }
            set {
                this.aCCESSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OWNER_ID {
            get {
                return this.oWNER_IDField;
            }
            set {
                this.oWNER_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NAME_PREFIX {
            get {
                return this.nAME_PREFIXField;
            }
            set {
                this.nAME_PREFIXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIRSTNAME {
            get {
                return this.fIRSTNAMEField;
            }
            set {
                this.fIRSTNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string MIDNAME {
            get {
                return this.mIDNAMEField;
            }
            set {
                this.mIDNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string LASTNAME {
            get {
                return this.lASTNAMEField;
            }
            set {
                this.lASTNAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO1 {
            get {
                return this.eXTR_INFO1Field;
            }
            set {
                this.eXTR_INFO1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO2 {
            get {
                return this.eXTR_INFO2Field;
            }
            set {
                this.eXTR_INFO2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO3 {
            get {
                return this.eXTR_INFO3Field;
            }
            set {
                this.eXTR_INFO3Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO4 {
            get {
                return this.eXTR_INFO4Field;
            }
            set {
                this.eXTR_INFO4Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ADDRESS {
            get {
                return this.aDDRESSField;
            }
            set {
                this.aDDRESSField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PHONE1 {
            get {
                return this.pHONE1Field;
            }
            set {
                this.pHONE1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PHONE2 {
            get {
                return this.pHONE2Field;
            }
            set {
                this.pHONE2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string STATUS {
            get {
                return this.sTATUSField;
            }
            set {
                this.sTATUSField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OWNERACCESS {
        
        private OWNERACCESSKEY[] kEYField;
        
        private string aCCESS_IDField;
        
        private string nAMEField;
        
        private string tYPEField;
        
        private string tEMPORARYField;
        
        private string tEMP_CODEField;
        
        [System.Xml.Serialization.XmlElementAttribute("KEY")]
        public OWNERACCESSKEY[] KEY {
            get {
                return this.kEYField;
            }
            set {
                this.kEYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ACCESS_ID {
            get {
                return this.aCCESS_IDField;
            }
            set {
                this.aCCESS_IDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NAME {
            get {
                return this.nAMEField;
            }
            set {
                this.nAMEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TYPE {
            get {
                return this.tYPEField;
            }
            set {
                this.tYPEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TEMPORARY {
            get {
                return this.tEMPORARYField;
            }
            set {
                this.tEMPORARYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string TEMP_CODE {
            get {
                return this.tEMP_CODEField;
            }
            set {
                this.tEMP_CODEField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OWNERACCESSKEY {
        
        private string kEY_IDField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string KEY_ID {
            get {
                return this.kEY_IDField;
            }
            set {
                this.kEY_IDField = value;
            }
        }
    }
}
#pragma warning restore 1591
