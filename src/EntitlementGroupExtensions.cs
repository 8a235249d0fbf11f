/*
 * Tells whether an entitlement group holds in a caller's context: every required pair matches and
 * the current time lies within the group's validity window.
 */
using System;
using System.Linq;
using Unity.Licensing.EntitlementContext;

namespace Unity.Licensing.EntitlementResolver
{
    public static class EntitlementGroupExtensions
    {
        /// <summary>
        /// Each required value is compared ordinally with what the context gives for its key, so a
        /// null value matches only a null answer; each date bound applies only where it is set.
        /// </summary>
        public static bool IsValidInContext(this IEntitlementGroup group, IContextProvider context)
        {
            if (!group.RequiredContext.All(pair => string.Equals(pair.Value, context.GetValue(pair.Key), StringComparison.Ordinal)))
                return false;

            var now = DateTime.Now;
            return (!group.ValidFrom.HasValue || group.ValidFrom.Value <= now) &&
                   (!group.ValidTo.HasValue || now <= group.ValidTo.Value);
        }
    }
}
