/*
 * Declares how a resolver reports whether it holds entitlement groups, lists them all, and lists
 * those valid for a given context.
 */
using System.Collections.Generic;
using Unity.Licensing.EntitlementContext;

namespace Unity.Licensing.EntitlementResolver
{
    public interface IResolver
    {
        bool HasEntitlementGroups();
        IEnumerable<IEntitlementGroup> GetAllEntitlementGroups();
        IEnumerable<IEntitlementGroup> GetAllEntitlementGroupsValidInContext(IContextProvider context);
    }
}
