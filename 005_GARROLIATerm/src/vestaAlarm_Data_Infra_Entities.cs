using System;
using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class OWNERLISTOWNERACCESS_CODERESOURCE  {
    
    private int gIDField;
    
    private int rIDField;
    
    private int gID_TIDField;

    private bool gID_TIDFieldSpecified;

    private int tIDField;

    private bool tIDFieldSpecified;

    private int tYPEField;
    
    private string nAMEField;
    
    private string mASKField;
    
    private string l_CODEField;
    
    private int l_BIDField;

    private bool l_BIDFieldSpecified;

    private int l_VBAField;

    private bool l_VBAFieldSpecified;

    private int l_CHNField;

    private bool l_CHNFieldSpecified;

    private int l_DCTField;

    private bool l_DCTFieldSpecified;

    private int l_BITField;

    private bool l_BITFieldSpecified;

    private int lM_OPER_IDField;

    private bool lM_OPER_IDFieldSpecified;

    private System.DateTime lM_DATEField;

    private bool lM_DATEFieldSpecified;

    private string dEL_STATField;

    private int sYNC_STATField;

    private bool sYNC_STATFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int GID {
        get {
            return this.gIDField;
        }
        set {
            this.gIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int RID {
        get {
            return this.rIDField;
        }
        set {
            this.rIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int GID_TID {
        get {
            return this.gID_TIDField;
        }
        set {
            this.gID_TIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GID_TIDSpecified {
        get {
            return this.gID_TIDFieldSpecified;
        }
        set {
            this.gID_TIDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TID {
        get {
            return this.tIDField;
        }
        set {
            this.tIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TIDSpecified {
        get {
            return this.tIDFieldSpecified;
        }
        set {
            this.tIDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TYPE {
        get {
            return this.tYPEField;
        }
        set {
            this.tYPEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NAME {
        get {
            return this.nAMEField;
        }
        set {
            this.nAMEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MASK {
        get {
            return this.mASKField;
        }
        set {
            this.mASKField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string L_CODE {
        get {
            return this.l_CODEField;
        }
        set {
            this.l_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_BID {
        get {
            return this.l_BIDField;
        }
        set {
            this.l_BIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool L_BIDSpecified {
        get {
            return this.l_BIDFieldSpecified;
        }
        set {
            this.l_BIDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_VBA {
        get {
            return this.l_VBAField;
        }
        set {
            this.l_VBAField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool L_VBASpecified {
        get {
            return this.l_VBAFieldSpecified;
        }
        set {
            this.l_VBAFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_CHN {
        get {
            return this.l_CHNField;
        }
        set {
            this.l_CHNField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool L_CHNSpecified {
        get {
            return this.l_CHNFieldSpecified;
        }
        set {
            this.l_CHNFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_DCT {
        get {
            return this.l_DCTField;
        }
        set {
            this.l_DCTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool L_DCTSpecified {
        get {
            return this.l_DCTFieldSpecified;
        }
        set {
            this.l_DCTFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_BIT {
        get {
            return this.l_BITField;
        }
        set {
            this.l_BITField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool L_BITSpecified {
        get {
            return this.l_BITFieldSpecified;
        }
        set {
            this.l_BITFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int LM_OPER_ID {
        get {
            return this.lM_OPER_IDField;
        }
        set {
            this.lM_OPER_IDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LM_OPER_IDSpecified {
        get {
            return this.lM_OPER_IDFieldSpecified;
        }
        set {
            this.lM_OPER_IDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.DateTime LM_DATE {
        get {
            return this.lM_DATEField;
        }
        set {
            this.lM_DATEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool LM_DATESpecified {
        get {
            return this.lM_DATEFieldSpecified;
        }
        set {
            this.lM_DATEFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DEL_STAT {
        get {
            return this.dEL_STATField;
        }
        set {
            this.dEL_STATField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int SYNC_STAT {
        get {
            return this.sYNC_STATField;
        }
        set {
            this.sYNC_STATField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SYNC_STATSpecified {
        get {
            return this.sYNC_STATFieldSpecified;
        }
        set {
            this.sYNC_STATFieldSpecified = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class RESOURCES {
    
    private RESOURCESRESOURCE[] rESOURCEField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("RESOURCE")]
    public RESOURCESRESOURCE[] RESOURCE {
        get {
            return this.rESOURCEField;
        }
        set {
            this.rESOURCEField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public partial class RESOURCESRESOURCE {
    
    private int gIDField;
    
    private int rIDField;
    
    private int gID_TIDField;

    private bool gID_TIDFieldSpecified;

    private int tIDField;

    private bool tIDFieldSpecified;

    private int tYPEField;
    
    private string nAMEField;
    
    private string mASKField;
    
    private string l_CODEField;
    
    private int l_BIDField;
    
    private int l_VBAField;
    
    private int l_CHNField;
    
    private int l_DCTField;
    
    private int l_BITField;
    
    private int lM_OPER_IDField;
    
    private System.DateTime lM_DATEField;
    
    private string dEL_STATField;
    
    private int sYNC_STATField;

    private int cHKField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int GID {
        get {
            return this.gIDField;
        }
        set {
            this.gIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int RID {
        get {
            return this.rIDField;
        }
        set {
            this.rIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int GID_TID {
        get {
            return this.gID_TIDField;
        }
        set {
            this.gID_TIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool GID_TIDSpecified {
        get {
            return this.gID_TIDFieldSpecified;
        }
        set {
            this.gID_TIDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TID {
        get {
            return this.tIDField;
        }
        set {
            this.tIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool TIDSpecified {
        get {
            return this.tIDFieldSpecified;
        }
        set {
            this.tIDFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int TYPE {
        get {
            return this.tYPEField;
        }
        set {
            this.tYPEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string NAME {
        get {
            return this.nAMEField;
        }
        set {
            this.nAMEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string MASK {
        get {
            return this.mASKField;
        }
        set {
            this.mASKField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string L_CODE {
        get {
            return this.l_CODEField;
        }
        set {
            this.l_CODEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_BID {
        get {
            return this.l_BIDField;
        }
        set {
            this.l_BIDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_VBA {
        get {
            return this.l_VBAField;
        }
        set {
            this.l_VBAField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_CHN {
        get {
            return this.l_CHNField;
        }
        set {
            this.l_CHNField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_DCT {
        get {
            return this.l_DCTField;
        }
        set {
            this.l_DCTField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int L_BIT {
        get {
            return this.l_BITField;
        }
        set {
            this.l_BITField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int LM_OPER_ID {
        get {
            return this.lM_OPER_IDField;
        }
        set {
            this.lM_OPER_IDField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public System.DateTime LM_DATE {
        get {
            return this.lM_DATEField;
        }
        set {
            this.lM_DATEField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string DEL_STAT {
        get {
            return this.dEL_STATField;
        }
        set {
            this.dEL_STATField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int SYNC_STAT {
        get {
            return this.sYNC_STATField;
        }
        set {
            this.sYNC_STATField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public int CHK {
        get {
            return this.cHKField;
        }
        set {
            this.cHKField = value;
        }
    }
}
