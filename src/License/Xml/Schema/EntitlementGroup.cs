namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("EntitlementGroup", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EntitlementGroup {
        
        private Context contextField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Entitlement> entitlementsField;
        
        private string idField;

        [System.Xml.Serialization.XmlElementAttribute("Context", Namespace="")]
        public Context Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Entitlements", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Entitlement", Namespace="")]
        public System.Collections.ObjectModel.Collection<Entitlement> Entitlements {
            get {
                return this.entitlementsField;
            }
            private set {
                this.entitlementsField = value;
            }
        }

        public EntitlementGroup() {
            this.entitlementsField = new System.Collections.ObjectModel.Collection<Entitlement>();
        }

        [System.Xml.Serialization.XmlAttributeAttribute("Id", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
