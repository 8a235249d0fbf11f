namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("License", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class License {
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<EntitlementGroup> entitlementGroupsField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<Revoke> revocationsField;
        
        private string leaseTokenField;
        
        private string idField = "Terms";
        
        private string versionField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private LicenseType licenseTypeField = LicenseType.Assigned;

        public License() {
            this.entitlementGroupsField = new System.Collections.ObjectModel.Collection<EntitlementGroup>();
            this.revocationsField = new System.Collections.ObjectModel.Collection<Revoke>();
        }
      
        [System.Xml.Serialization.XmlArrayAttribute("EntitlementGroups", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("EntitlementGroup", Namespace="")]
        public System.Collections.ObjectModel.Collection<EntitlementGroup> EntitlementGroups {
            get {
                return this.entitlementGroupsField;
            }
            private set {
                this.entitlementGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EntitlementGroupsSpecified {
            get {
                return (EntitlementGroups.Count != 0);
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("Revocations", Namespace="")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Revoke", Namespace="")]
        public System.Collections.ObjectModel.Collection<Revoke> Revocations {
            get {
                return this.revocationsField;
            }
            private set {
                this.revocationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RevocationsSpecified {
            get {
                return (Revocations.Count != 0);
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LeaseToken", Namespace="")]
        public string LeaseToken {
            get {
                return this.leaseTokenField;
            }
            set {
                this.leaseTokenField = value;
            }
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
        
        [System.Xml.Serialization.XmlAttributeAttribute("Version", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(LicenseType.Assigned)]
        [System.Xml.Serialization.XmlAttributeAttribute("LicenseType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LicenseType LicenseType {
            get {
                return this.licenseTypeField;
            }
            set {
                this.licenseTypeField = value;
            }
        }
    }
}
