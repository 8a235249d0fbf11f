/*
 * Holds the element name used for signing delegation nodes.
 */
namespace Unity.Licensing.EntitlementResolver.Xml
{
    public static class XmlConstants
    {
        public const string SigningDelegationNodeName = "SigningDelegation";
    }
}
