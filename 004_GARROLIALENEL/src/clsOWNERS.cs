#pragma warning disable 1591

namespace GARROLIA_LENEL {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OWNERS {
        
        private OWNERSOWNER[] oWNERField;
        
        [System.Xml.Serialization.XmlElementAttribute("OWNER")]
        public OWNERSOWNER[] OWNER {
            get {
                return this.oWNERField;
            }
            set {
                this.oWNERField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class OWNERSOWNER {
        
        private string oWNER_IDField;
        
        private string nAME_PREFIXField;
        
        private string fIRSTNAMEField;
        
        private string mIDNAMEField;
        
        private string lASTNAMEField;
        
        private string dEL_STATField;
        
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
        public string DEL_STAT {
            get {
                return this.dEL_STATField;
            }
            set {
                this.dEL_STATField = value;
            }
        }
    }
}
#pragma warning restore 1591
