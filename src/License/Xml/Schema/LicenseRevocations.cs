namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("LicenseRevocations", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class LicenseRevocations {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Revoke> revokeField;

        [System.Xml.Serialization.XmlElementAttribute("Revoke", Namespace="")]
        public System.Collections.ObjectModel.Collection<Revoke> Revoke {
            get {
                return this.revokeField;
            }
            private set {
                this.revokeField = value;
            }
        }

        public LicenseRevocations() {
            this.revokeField = new System.Collections.ObjectModel.Collection<Revoke>();
        }
    }
}
