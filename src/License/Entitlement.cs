/*
 * Holds one entitlement that a group grants, by its name.
 */
namespace Unity.Licensing.EntitlementResolver.License
{
    public class Entitlement
    {
        public string Name { get; }

        public Entitlement(string name)
        {
            Name = name;
        }
    }
}
