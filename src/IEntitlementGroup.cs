/*
 * Declares the read-only view of an entitlement group that resolvers hand out: an identifier, the
 * source path, the context pairs it requires, an optional validity window and its entitlements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using log4net;
using Unity.Licensing.EntitlementContext;
using Unity.Licensing.EntitlementResolver.License.Xml.Schema;
using Unity.Licensing.EntitlementResolver.Xml;
using Entitlement = Unity.Licensing.EntitlementResolver.License.Entitlement;

namespace Unity.Licensing.EntitlementResolver {
    /// <summary>
    /// Represents a collection of entitlements and corresponding context, as a child of a license.
    /// </summary>
    public interface IEntitlementGroup {
        string Identifier { get; }
        string Path { get; }
        /// <summary>
        /// The legacy implementation yields machine-binding pairs here, or nothing when its license
        /// turns hardware checks off.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> RequiredContext { get; }
        DateTime? ValidFrom { get; }
        DateTime? ValidTo { get; }
        IEnumerable<Entitlement> Entitlements { get; }
    }
}
