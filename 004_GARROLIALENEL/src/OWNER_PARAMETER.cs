#pragma warning disable 1591

namespace GARROLIA_LENEL {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OWNER_PARAMETER {
        
        private string oWNER_IDField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string OWNER_ID {
            get {
                return this.oWNER_IDField;
            }
            set {
                this.oWNER_IDField = value;
            }
        }
    }
}
#pragma warning restore 1591
