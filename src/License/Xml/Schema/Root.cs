namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("root", Namespace="", AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute("root", Namespace="")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Root {
        
        private License licenseField;
        
        private SigningDelegation signingDelegationField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        private System.Collections.ObjectModel.Collection<SignatureType> signatureField;

        [System.Xml.Serialization.XmlElementAttribute("License", Namespace="")]
        public License License {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SigningDelegation", Namespace="")]
        public SigningDelegation SigningDelegation {
            get {
                return this.signingDelegationField;
            }
            set {
                this.signingDelegationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Signature", Namespace="http://www.w3.org/2000/09/xmldsig#")]
        public System.Collections.ObjectModel.Collection<SignatureType> Signature {
            get {
                return this.signatureField;
            }
            private set {
                this.signatureField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SignatureSpecified {
            get {
                return (Signature.Count != 0);
            }
        }

        public Root() {
            this.signatureField = new System.Collections.ObjectModel.Collection<SignatureType>();
        }
    }
}
