    namespace Unity.Licensing.EntitlementResolver.License.Xml.Schema
{
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XmlSchemaClassGenerator", "2.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute("LicenseType", Namespace="")]
    public enum LicenseType
    {
        Assigned = 0,
        Floating = 1,
    }
}
