namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("LicenseEntitlementGroups", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LicenseEntitlementGroups {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntitlementGroup> entitlementGroupField;

        [System.Xml.Serialization.XmlElementAttribute("EntitlementGroup", Namespace="")]
        public System.Collections.ObjectModel.Collection<EntitlementGroup> EntitlementGroup {
            get {
                return this.entitlementGroupField;
            }
            private set {
                this.entitlementGroupField = value;
            }
        }

        public LicenseEntitlementGroups() {
            this.entitlementGroupField = new System.Collections.ObjectModel.Collection<EntitlementGroup>();
        }
    }
}
