namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("LicenseSigningDelegation", Namespace="", AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute("LicenseSigningDelegation", Namespace="")]
    public class LicenseSigningDelegation {
        
        private SigningDelegation signingDelegationField;
        
        private SignatureType signatureField;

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
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }

        public LicenseSigningDelegation() {
        }
    }
}
