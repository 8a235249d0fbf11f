/*
 * Loads a legacy license XML file, verifies its digital signature against a supplied certificate,
 * then reads the no-hardware-check flag, machine bindings, dates, feature codes and serial number
 * from the signed content only. Feature codes become entitlement names through the attributes on
 * the feature enum, gathered once into a static map, and a stop date adds a time-limited
 * entitlement. The constructor does all the work, so each instance holds finished values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace Unity.Licensing.EntitlementResolver.LegacyLicense
{
    /// <summary>
    /// Mapping from Unity features to entitlements in v3
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class EntitlementMappingAttribute : Attribute
    {
        public readonly string EntitlementName;

        public EntitlementMappingAttribute(string entitlementName)
        {
            EntitlementName = entitlementName;
        }
    }

    public class LegacyUnityLicense
    {
        /// <summary>
        /// Legacy feature codes as integers; each value's EntitlementMapping attributes list the
        /// entitlement names it grants, and codes not defined here are ignored when parsing.
        /// </summary>
        public enum LegacyLicenseFeatures
        {
            [EntitlementMapping(LegacyEntitlements.UseEditor)]
            [EntitlementMapping(LegacyEntitlements.UseEditorUi)]
            [EntitlementMapping(LegacyEntitlements.UseEditorHeadless)]
            [EntitlementMapping(LegacyEntitlements.UseDarkSkin)]
            [EntitlementMapping(LegacyEntitlements.DisableSplashScreen)]
            [EntitlementMapping(LegacyEntitlements.DisableEditorAnalytics)]
            [EntitlementMapping(LegacyEntitlements.UseLegacyProFlag)]
            UnityPro = 0,
            [EntitlementMapping(LegacyEntitlements.UseLegacyTeamLicense)]
            TeamLicense = 2,
            [EntitlementMapping(LegacyEntitlements.BuildForiOS)]
            IPhoneBasic = 3,
            [EntitlementMapping(LegacyEntitlements.BuildForiOS)]
            [EntitlementMapping(LegacyEntitlements.BuildForiOSPro)]
            IPhonePro = 4,
            [EntitlementMapping(LegacyEntitlements.BuildForVita)]
            PSP2 = 9,
            [EntitlementMapping(LegacyEntitlements.BuildForAndroid)]
            AndroidBasic = 12,
            [EntitlementMapping(LegacyEntitlements.BuildForAndroid)]
            [EntitlementMapping(LegacyEntitlements.BuildForAndroidPro)]
            AndroidPro = 13,
            [EntitlementMapping(LegacyEntitlements.UseLegacyEmbeddedFlag)]
            Embedded = 16,
            [EntitlementMapping(LegacyEntitlements.BuildForUwp)]
            WinRtBasic = 19,
            [EntitlementMapping(LegacyEntitlements.BuildForUwp)]
            [EntitlementMapping(LegacyEntitlements.BuildForWinRtPro)]
            WinRtPro = 20,
            [EntitlementMapping(LegacyEntitlements.BuildForPS4)]
            PS4 = 21,
            [EntitlementMapping(LegacyEntitlements.BuildForXboxOne)]
            XboxOne = 22,
            [EntitlementMapping(LegacyEntitlements.UseClusterRendering)]
            ClusterRendering = 30,
            [EntitlementMapping(LegacyEntitlements.BuildForNintendo3Ds)]
            Nintendo3Ds = 39,
            [EntitlementMapping(LegacyEntitlements.BuildForPzazz)]
            Pzazz = 40,
            [EntitlementMapping(LegacyEntitlements.DisableWatermarking)]
            NoWatermark = 60,
            [EntitlementMapping(LegacyEntitlements.UsePrototypingWatermark)]
            PrototypingWatermark = 61,
            [EntitlementMapping(LegacyEntitlements.UseEditor)]
            [EntitlementMapping(LegacyEntitlements.UseEditorUi)]
            [EntitlementMapping(LegacyEntitlements.UseEditorHeadless)]
            UnityFree = 62,
            [EntitlementMapping(LegacyEntitlements.UseEduWatermark)]
            EduWatermark = 63,
            [EntitlementMapping(LegacyEntitlements.UseTrialWatermark)]
            Trial = 64,
            [EntitlementMapping(LegacyEntitlements.UseUnityForSmallThings)]
            UnityForSmallThings = 65
        }

        /// <summary>
        /// Finds the enum field whose name matches the feature, reads every EntitlementMapping on
        /// it and returns their names as a set; for IPhonePro that is the iOS and iOS pro names.
        /// </summary>
        private static ISet<string> FeatureToEntitlements(LegacyLicenseFeatures feature)
        {
            var attributes = (EntitlementMappingAttribute[]) Attribute.GetCustomAttributes(
                typeof(LegacyLicenseFeatures).GetMembers().First(mi => mi.Name == feature.ToString()),
                typeof(EntitlementMappingAttribute)
            );
            return new HashSet<string>(attributes.Select(attr => attr.EntitlementName));
        }

        public string Path { get; }

        public DateTime? StartDate { get; }
        public DateTime? StopDate { get; }

        public bool NoHardwareCheck { get; }

        public string MachineBinding1 { get; }
        public string MachineBinding2 { get; }
        public string MachineBinding4 { get; }
        public string MachineBinding5 { get; set; }

        public HashSet<LegacyLicenseFeatures> Features { get; }
        public HashSet<string> MappedEntitlements { get; }

        public string SerialNumber { get; }

        /// <summary>
        /// Built once when the type initializes, covering every defined feature, so lookups during
        /// parsing need no reflection.
        /// </summary>
        private static readonly IReadOnlyDictionary<LegacyLicenseFeatures, ISet<string>> k_FeatureMap =
            Enum.GetValues(typeof(LegacyLicenseFeatures))
                .Cast<LegacyLicenseFeatures>()
                .ToDictionary(feature => feature, FeatureToEntitlements);

        /// <summary>
        /// A null argument, a missing file, a signature that fails or does not cover the terms, or
        /// a malformed value throws here.
        /// </summary>
        public LegacyUnityLicense(string licenseFilePath, X509Certificate2 certificate)
        {
            Path = licenseFilePath ?? throw new ArgumentNullException(nameof(licenseFilePath));
            if (certificate == null)
                throw new ArgumentNullException(nameof(certificate));

            if (!File.Exists(licenseFilePath))
                throw new FileNotFoundException("Couldn't find the license file", licenseFilePath);

            // Whitespace is preserved so the content matches what was signed, and a null resolver
            // keeps external resources from being resolved while loading.
            var document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            document.Load(Path);

            // Single throws unless the file has exactly one XML-DSig Signature element.
            var signature = document.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#")
                                    .Cast<XmlElement>()
                                    .Single();

            var signedXml = new SignedXml(document);
            signedXml.LoadXml(signature);

            // With verifySignatureOnly true, only the signature is checked against the
            // certificate's public key; the certificate itself is not validated.
            if (!signedXml.CheckSignature(certificate, verifySignatureOnly: true))
                throw new InvalidDataException($"The digital signature in the license is invalid.");

            // Later reads use only the signed content, which is either the whole document or a
            // copy of the one referenced element.
            var signedDocument = GetSignedContent(document, signedXml);

            var hardwareCheckElement = signedDocument.GetElementsByTagName("NoHardwareCheck").Cast<XmlElement>().FirstOrDefault();
            // NoHardwareCheck stays false unless the first such element's Value parses as true,
            // case-insensitively, so a missing or unparsable value leaves it false.
            if (hardwareCheckElement != null && 
                bool.TryParse(hardwareCheckElement.GetAttribute("Value"), out var noHardwareCheckValue) && noHardwareCheckValue)
            {
                NoHardwareCheck = noHardwareCheckValue;
            }
            
            // Each binding is null when no Binding element carries that key.
            MachineBinding1 = GetMachineBindingValue(signedDocument, 1);
            MachineBinding2 = GetMachineBindingValue(signedDocument, 2);
            MachineBinding4 = GetMachineBindingValue(signedDocument, 4);
            MachineBinding5 = GetMachineBindingValue(signedDocument, 5);

            StartDate = GetDate(signedDocument, "StartDate");
            StopDate = GetDate(signedDocument, "StopDate");

            // int.Parse throws on a non-numeric Value; defined codes are kept, undefined ones such
            // as 1 or 5 are dropped, and duplicates collapse in the set.
            Features =
                new HashSet<LegacyLicenseFeatures>(
                    signedDocument.GetElementsByTagName("Feature")
                        .Cast<XmlElement>()
                        .Select(elem => int.Parse(elem.GetAttribute("Value")))
                        .Where(i => Enum.IsDefined(typeof(LegacyLicenseFeatures), i))
                        .Cast<LegacyLicenseFeatures>());

            // Union of the mapped names, so overlaps merge: IPhoneBasic and IPhonePro together
            // give the iOS name once plus the iOS pro name.
            MappedEntitlements = new HashSet<string>(Features.SelectMany(feat => k_FeatureMap[feat]));
            // Any stop date marks the license as time limited, in addition to the feature
            // entitlements.
            if (StopDate.HasValue)
            {
                MappedEntitlements.Add(LegacyEntitlements.UseTimeLimitedLicense);
            }

            var serialNumberValue = signedDocument.GetElementsByTagName("DeveloperData")
                .Cast<XmlElement>().FirstOrDefault()?.GetAttribute("Value");

            // The Value is base64; the first four decoded bytes are dropped and the rest read as
            // UTF-8. With no DeveloperData element or an empty Value, SerialNumber stays null.
            if (!string.IsNullOrEmpty(serialNumberValue))
            {
                var developerDataBytes = Convert.FromBase64String(serialNumberValue!);
                var serialNumberBytes = developerDataBytes.Skip(4).ToArray();
                SerialNumber = Encoding.UTF8.GetString(serialNumberBytes);
            }
        }

        /// <summary>
        /// Returns the content the signature covers: the whole document when any reference has an
        /// empty URI, otherwise the element named by a single same-document reference of the form
        /// #id.
        /// </summary>
        private static XmlDocument GetSignedContent(XmlDocument document, SignedXml signedXml)
        {
            var references = signedXml.SignedInfo.References.Cast<Reference>().ToList();
            if (references.Any(r => string.IsNullOrEmpty(r.Uri)))
                return document;

            // More than one reference, or one whose URI does not start with #, throws
            // InvalidDataException.
            if (references.Count != 1 || !references[0].Uri.StartsWith("#", StringComparison.Ordinal))
                throw new InvalidDataException("The digital signature in the license does not cover the license terms.");

            // GetIdElement resolves the fragment by its Id attribute; no match throws the same
            // error.
            var signedElement = signedXml.GetIdElement(document, references[0].Uri.Substring(1));
            if (signedElement == null)
                throw new InvalidDataException("The digital signature in the license does not cover the license terms.");

            // The signed element is deep-copied into a fresh document so tag-name searches cannot
            // reach anything outside it.
            var signedDocument = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            signedDocument.AppendChild(signedDocument.ImportNode(signedElement, true));
            return signedDocument;
        }

        /// <summary>
        /// Matches Binding elements by Key text, e.g. key 4 against "4"; every Binding needs a Key
        /// attribute, SingleOrDefault throws if two share a key, and the found Value is unescaped.
        /// </summary>
        static string GetMachineBindingValue(XmlDocument file, int key) => 
            file.GetElementsByTagName("Binding").Cast<XmlElement>()
                .Where(e => e.Attributes!["Key"]!.Value == key.ToString())
                .Select(e => e.GetAttribute("Value"))
                .SingleOrDefault()
                is { } value ? FormatXmlUnEscape(value) : null;

        /// <summary>
        /// Returns the first non-empty Value among elements with this name, parsed by
        /// DateTime.Parse with the current culture; no such value gives null and an unparsable one
        /// throws.
        /// </summary>
        static DateTime? GetDate(XmlDocument file, string elementName)
        {
            return file.GetElementsByTagName(elementName)
                .Cast<XmlElement>()
                .Select(e => e.GetAttribute("Value"))
                .Where(s => !string.IsNullOrEmpty(s))
                .Select(s => (DateTime?)DateTime.Parse(s))
                .DefaultIfEmpty()
                .FirstOrDefault();
        }

        /// <summary>
        /// Replaces five entity names in the text, &amp;amp; last so that its output is not read
        /// again; e.g. a&amp;amp;b&amp;gt;c becomes a&amp;b&gt;c.
        /// </summary>
        internal static string FormatXmlUnEscape(string encoded) => encoded
            .Replace("&lt;", "<")
            .Replace("&gt;", ">")
            .Replace("&apos;", "'")
            .Replace("&quot;", "\"")
            .Replace("&amp;", "&");
    }
}
