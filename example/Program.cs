/*
 * Loads a signed legacy license file, checks it against a certificate and prints its entitlement
 * groups and those valid in the context given as key=value pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Unity.Licensing.EntitlementContext;
using Unity.Licensing.EntitlementResolver;
using Unity.Licensing.EntitlementResolver.LegacyLicense;

if (args.Length < 2)
{
    Console.Error.WriteLine("usage: Example <license file> <certificate file> [key=value ...]");
    return 1;
}

LegacyUnityLicense license;
try
{
    // A failure to read the certificate or to load and check the license ends the run with its
    // message and exit code 1 rather than a stack trace.
    license = new LegacyUnityLicense(args[0], X509CertificateLoader.LoadCertificateFromFile(args[1]));
}
catch (Exception e)
{
    Console.Error.WriteLine(e.Message);
    return 1;
}

// Each extra argument is split at its first '=' only, so "a=b=c" gives key "a" and value "b=c",
// and a bare "flag" gives value ""; a key given twice makes ToDictionary throw.
var context = new PairContext(args.Skip(2).Select(arg => arg.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair.Length > 1 ? pair[1] : ""));
var resolver = new LegacyUnityLicenseResolver(license);
foreach (var group in resolver.GetAllEntitlementGroups())
{
    Console.WriteLine($"group {group.Identifier} ({group.Path})");
    // Unset bounds print as "-", and set ones use the round-trip "o" format.
    Console.WriteLine($"  valid from {group.ValidFrom?.ToString("o") ?? "-"} to {group.ValidTo?.ToString("o") ?? "-"}");
    Console.WriteLine($"  entitlements: {string.Join(", ", group.Entitlements.Select(entitlement => entitlement.Name))}");
    Console.WriteLine($"  requires: {string.Join(", ", group.RequiredContext.Select(pair => $"{pair.Key}={pair.Value}"))}");
}
Console.WriteLine($"valid in context: {string.Join(", ", resolver.GetAllEntitlementGroupsValidInContext(context).Select(group => group.Identifier))}");
return 0;

class PairContext(Dictionary<string, string> pairs) : IContextProvider
{
    public string GetValue(string key) => pairs.GetValueOrDefault(key);
}
