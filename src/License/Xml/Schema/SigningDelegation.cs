namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("SigningDelegation", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SigningDelegation {

        [System.Xml.Serialization.XmlElementAttribute("DelegationStart", Namespace="", DataType="dateTime")]
        public System.DateTime DelegationStart {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DelegationEnd", Namespace="", DataType="dateTime")]
        public System.DateTime DelegationEnd {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DelegatedKey", Namespace="")]
        public string DelegatedKey {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("DelegatedAuthority", Namespace="")]
        public string DelegatedAuthority {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private string _id = "Delegation";

        public SigningDelegation () {
        }
    }
}
