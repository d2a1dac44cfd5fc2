namespace GARROLIA_Term.XML {
    
    
    /// <remarks/>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [global::System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class OWNERLIST {
        
        private OWNERLISTOWNER[] oWNERField;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("OWNER")]
        public OWNERLISTOWNER[] OWNER {
            get {
                return this.oWNERField;
            }
            set {
                this.oWNERField = value;
            }
        }
    }

    
    /// <remarks/>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class OWNERLISTOWNER {
        
        private OWNERLISTOWNERACCESS_CODE[] aCCESS_CODEField;
        
        private int gIDField;
        
        private int oIDField;
        
        private int gID_TIDField;
        
        private bool gID_TIDFieldSpecified;
        
        private int tIDField;
        
        private bool tIDFieldSpecified;
        
        private int oWN_TYPEField;
        
        private string nAME_PREFIXField;
        
        private string fIRSTNAMEField;
        
        private string mIDNAMEField;
        
        private string lASTNAMEField;
        
        private string mASKField;
        
        private int lM_OPER_IDField;
        
        private bool lM_OPER_IDFieldSpecified;
        
        private System.DateTime lM_DATEField;
        
        private bool lM_DATEFieldSpecified;
        
        private string dEL_STATField;
        
        private int sYNC_STATField;
        
        private bool sYNC_STATFieldSpecified;
        
        private int oWN_GRP_IDField;
        
        private bool oWN_GRP_IDFieldSpecified;
        
        private string oWN_ADDRField;
        
        private string tEL_NUM1Field;
        
        private string tEL_NUM2Field;
        
        private string oWN_MASKField;
        
        private string eXTR_INFO1Field;
        
        private string eXTR_INFO2Field;
        
        private string eXTR_INFO3Field;
        
        private string eXTR_INFO4Field;
        
        private int eXTINF_IDField;
        
        private bool eXTINF_IDFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("ACCESS_CODE")]
        public OWNERLISTOWNERACCESS_CODE[] ACCESS_CODE {
            get {
                return this.aCCESS_CODEField;
            }
            set {
                this.aCCESS_CODEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int GID {
            get {
                return this.gIDField;
            }
            set {
                this.gIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int OID {
            get {
                return this.oIDField;
            }
            set {
                this.oIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int GID_TID {
            get {
                return this.gID_TIDField;
            }
            set {
                this.gID_TIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GID_TIDSpecified {
            get {
                return this.gID_TIDFieldSpecified;
            }
            set {
                this.gID_TIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int TID {
            get {
                return this.tIDField;
            }
            set {
                this.tIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TIDSpecified {
            get {
                return this.tIDFieldSpecified;
            }
            set {
                this.tIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int OWN_TYPE {
            get {
                return this.oWN_TYPEField;
            }
            set {
                this.oWN_TYPEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string NAME_PREFIX {
            get {
                return this.nAME_PREFIXField;
            }
            set {
                this.nAME_PREFIXField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string FIRSTNAME {
            get {
                return this.fIRSTNAMEField;
            }
            set {
                this.fIRSTNAMEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MIDNAME {
            get {
                return this.mIDNAMEField;
            }
            set {
                this.mIDNAMEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string LASTNAME {
            get {
                return this.lASTNAMEField;
            }
            set {
                this.lASTNAMEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MASK {
            get {
                return this.mASKField;
            }
            set {
                this.mASKField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int LM_OPER_ID {
            get {
                return this.lM_OPER_IDField;
            }
            set {
                this.lM_OPER_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LM_OPER_IDSpecified {
            get {
                return this.lM_OPER_IDFieldSpecified;
            }
            set {
                this.lM_OPER_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LM_DATE {
            get {
                return this.lM_DATEField;
            }
            set {
                this.lM_DATEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LM_DATESpecified {
            get {
                return this.lM_DATEFieldSpecified;
            }
            set {
                this.lM_DATEFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string DEL_STAT {
            get {
                return this.dEL_STATField;
            }
            set {
                this.dEL_STATField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int SYNC_STAT {
            get {
                return this.sYNC_STATField;
            }
            set {
                this.sYNC_STATField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SYNC_STATSpecified {
            get {
                return this.sYNC_STATFieldSpecified;
            }
            set {
                this.sYNC_STATFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int OWN_GRP_ID {
            get {
                return this.oWN_GRP_IDField;
            }
            set {
                this.oWN_GRP_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OWN_GRP_IDSpecified {
            get {
                return this.oWN_GRP_IDFieldSpecified;
            }
            set {
                this.oWN_GRP_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OWN_ADDR {
            get {
                return this.oWN_ADDRField;
            }
            set {
                this.oWN_ADDRField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TEL_NUM1 {
            get {
                return this.tEL_NUM1Field;
            }
            set {
                this.tEL_NUM1Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string TEL_NUM2 {
            get {
                return this.tEL_NUM2Field;
            }
            set {
                this.tEL_NUM2Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string OWN_MASK {
            get {
                return this.oWN_MASKField;
            }
            set {
                this.oWN_MASKField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO1 {
            get {
                return this.eXTR_INFO1Field;
            }
            set {
                this.eXTR_INFO1Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO2 {
            get {
                return this.eXTR_INFO2Field;
            }
            set {
                this.eXTR_INFO2Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO3 {
            get {
                return this.eXTR_INFO3Field;
            }
            set {
                this.eXTR_INFO3Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string EXTR_INFO4 {
            get {
                return this.eXTR_INFO4Field;
            }
            set {
                this.eXTR_INFO4Field = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int EXTINF_ID {
            get {
                return this.eXTINF_IDField;
            }
            set {
                this.eXTINF_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EXTINF_IDSpecified {
            get {
                return this.eXTINF_IDFieldSpecified;
            }
            set {
                this.eXTINF_IDFieldSpecified = value;
            }
        }
    }
    
    /// <remarks/>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class OWNERLISTOWNERACCESS_CODE {
        
        private OWNERLISTOWNERACCESS_CODERESOURCE[] rESOURCEField;
        
        private int gIDField;
        
        private int cIDField;
        
        private int gID_TIDField;
        
        private bool gID_TIDFieldSpecified;
        
        private int tIDField;
        
        private bool tIDFieldSpecified;
        
        private int cODE_TYPEField;
        
        private string cODEField;
        
        private string cODENAMEField;
        
        private string mASKField;
        
        private string pINCODEField;
        
        private int lM_OPER_IDField;
        
        private bool lM_OPER_IDFieldSpecified;
        
        private System.DateTime lM_DATEField;
        
        private bool lM_DATEFieldSpecified;
        
        private string dEL_STATField;
        
        private int sYNC_STATField;
        
        private bool sYNC_STATFieldSpecified;

        /// <remarks/>
        [global::System.Xml.Serialization.XmlElementAttribute("RESOURCE")]
        public OWNERLISTOWNERACCESS_CODERESOURCE[] RESOURCE {
            get {
                return this.rESOURCEField;
            }
            set {
                this.rESOURCEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int GID {
            get {
                return this.gIDField;
            }
            set {
                this.gIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int CID {
            get {
                return this.cIDField;
            }
            set {
                this.cIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int GID_TID {
            get {
                return this.gID_TIDField;
            }
            set {
                this.gID_TIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GID_TIDSpecified {
            get {
                return this.gID_TIDFieldSpecified;
            }
            set {
                this.gID_TIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int TID {
            get {
                return this.tIDField;
            }
            set {
                this.tIDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TIDSpecified {
            get {
                return this.tIDFieldSpecified;
            }
            set {
                this.tIDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int CODE_TYPE {
            get {
                return this.cODE_TYPEField;
            }
            set {
                this.cODE_TYPEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODE {
            get {
                return this.cODEField;
            }
            set {
                this.cODEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string CODENAME {
            get {
                return this.cODENAMEField;
            }
            set {
                this.cODENAMEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string MASK {
            get {
                return this.mASKField;
            }
            set {
                this.mASKField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string PINCODE {
            get {
                return this.pINCODEField;
            }
            set {
                this.pINCODEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int LM_OPER_ID {
            get {
                return this.lM_OPER_IDField;
            }
            set {
                this.lM_OPER_IDField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LM_OPER_IDSpecified {
            get {
                return this.lM_OPER_IDFieldSpecified;
            }
            set {
                this.lM_OPER_IDFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LM_DATE {
            get {
                return this.lM_DATEField;
            }
            set {
                this.lM_DATEField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LM_DATESpecified {
            get {
                return this.lM_DATEFieldSpecified;
            }
            set {
                this.lM_DATEFieldSpecified = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public string DEL_STAT {
            get {
                return this.dEL_STATField;
            }
            set {
                this.dEL_STATField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int SYNC_STAT {
            get {
                return this.sYNC_STATField;
            }
            set {
                this.sYNC_STATField = value;
            }
        }

        /// <remarks/>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SYNC_STATSpecified {
            get {
                return this.sYNC_STATFieldSpecified;
            }
            set {
                this.sYNC_STATFieldSpecified = value;
            }
        }
    }
}
