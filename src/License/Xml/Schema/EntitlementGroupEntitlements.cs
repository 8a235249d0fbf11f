namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("EntitlementGroupEntitlements", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EntitlementGroupEntitlements {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Entitlement> entitlementField;

        [System.Xml.Serialization.XmlElementAttribute("Entitlement", Namespace="")]
        public System.Collections.ObjectModel.Collection<Entitlement> Entitlement {
            get {
                return this.entitlementField;
            }
            private set {
                this.entitlementField = value;
            }
        }

        public EntitlementGroupEntitlements() {
            this.entitlementField = new System.Collections.ObjectModel.Collection<Entitlement>();
        }
    }
}
