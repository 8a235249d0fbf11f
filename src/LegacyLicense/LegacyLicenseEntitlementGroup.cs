/*
 * Adapts a parsed legacy license to the entitlement group interface, passing its serial number,
 * path and dates straight through and deriving the required context and entitlements from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entitlement = Unity.Licensing.EntitlementResolver.License.Entitlement;

namespace Unity.Licensing.EntitlementResolver.LegacyLicense
{
    internal class LegacyLicenseEntitlementGroup : IEntitlementGroup
    {
        private readonly LegacyUnityLicense m_License;

        public LegacyLicenseEntitlementGroup(LegacyUnityLicense license)
        {
            m_License = license ?? throw new ArgumentNullException(nameof(license));
            // Select is deferred, so each enumeration of Entitlements builds fresh Entitlement
            // objects from the license's mapped set.
            Entitlements = m_License.MappedEntitlements.Select(ent => new Entitlement(ent));
        }

        public string Identifier => m_License.SerialNumber;

        public string Path => m_License.Path;

        public IEnumerable<KeyValuePair<string, string>> RequiredContext
        {
            get
            {
                // A license that skips hardware checks requires no context, so the sequence ends
                // empty.
                if (m_License.NoHardwareCheck)
                    yield break;

                yield return new KeyValuePair<string, string>("Legacy.MachineBinding1", m_License.MachineBinding1);
                yield return new KeyValuePair<string, string>("Legacy.MachineBinding2", m_License.MachineBinding2);
                yield return new KeyValuePair<string, string>("Legacy.MachineBinding4", m_License.MachineBinding4);
                // Bindings 1, 2 and 4 are yielded even when null; binding 5 is yielded only when
                // the file has it.
                if (m_License.MachineBinding5 != null)
                    yield return new KeyValuePair<string, string>("Legacy.MachineBinding5", m_License.MachineBinding5);
            }
        }

        public DateTime? ValidFrom => m_License.StartDate;

        public DateTime? ValidTo => m_License.StopDate;

        public IEnumerable<Entitlement> Entitlements { get; }
    }
}
