/*
 * Checks the legacy license loader and its resolver against XML documents that the tests build,
 * sign with one shared RSA key and write to temporary files. License fills a fixed template,
 * SignAndWrite signs it, and every load verifies against the certificate made from that key. The
 * tests cover reading fields, ignoring content outside a referenced element, refusing tampered,
 * foreign-signed, missing or null input, and when the single group counts as valid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Unity.Licensing.EntitlementContext;
using Unity.Licensing.EntitlementResolver;
using Unity.Licensing.EntitlementResolver.LegacyLicense;
using Xunit;

public class LegacyLicenseTests
{
    private static readonly RSA Key = RSA.Create(2048);
    /// <summary>
    /// The certificate carries the public half of Key, so only documents signed with Key verify
    /// against it; a freshly created RSA key gives the refused case.
    /// </summary>
    private static readonly X509Certificate2 Certificate = MakeCertificate(Key);

    private static X509Certificate2 MakeCertificate(RSA key) =>
        new CertificateRequest("CN=Test", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));

    private static string Date(int days) => DateTime.Now.Date.AddDays(days).ToString("s");

    /// <summary>
    /// Four zero bytes go before the serial's UTF-8 bytes before Base64 encoding, and
    /// LoadsTheSignedDocument expects "SN-1" back, so those bytes are not read as part of the
    /// serial.
    /// </summary>
    private static string Serial(string serial) =>
        Convert.ToBase64String(new byte[4].Concat(Encoding.UTF8.GetBytes(serial)).ToArray());

    /// <summary>Signs the document with the key through a reference to the uri and writes it to a temporary file.</summary>
    private static string SignAndWrite(string xml, RSA key, string uri = "")
    {
        var document = new XmlDocument { PreserveWhitespace = true };
        document.LoadXml(xml);
        var signedXml = new SignedXml(document) { SigningKey = key };
        // An empty uri references the whole document and "#Terms" only the element whose Id is
        // Terms; the enveloped transform leaves the Signature element out of the digest, so
        // appending it afterwards keeps the signature valid.
        var reference = new Reference(uri);
        reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
        signedXml.AddReference(reference);
        signedXml.ComputeSignature();
        document.DocumentElement!.AppendChild(document.ImportNode(signedXml.GetXml(), true));
        var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        File.WriteAllText(path, document.OuterXml);
        return path;
    }

    /// <summary>
    /// Binding values are escaped twice: "a&amp;amp;gt;b" parses to the attribute text
    /// "a&amp;gt;b", which the license must turn into "a&gt;b", and "a&amp;amp;amp;lt;b" parses to
    /// "a&amp;amp;lt;b" and must become "a&amp;lt;b", so exactly one extra decoding step is
    /// expected.
    /// </summary>
    private static string License(string start, string stop, string terms = "") => SignAndWrite(
        $"<root><License Id=\"Terms\"><MachineBindings><Binding Key=\"1\" Value=\"a&amp;gt;b\"/>" +
        $"<Binding Key=\"2\" Value=\"a&amp;amp;lt;b\"/></MachineBindings><StartDate Value=\"{start}\"/>" +
        $"<StopDate Value=\"{stop}\"/><Features><Feature Value=\"3\"/><Feature Value=\"4\"/><Feature Value=\"1\"/></Features>" +
        $"<DeveloperData Value=\"{Serial("SN-1")}\"/>{terms}</License></root>", Key);

    private class Context(Dictionary<string, string> pairs) : IContextProvider
    {
        public string GetValue(string key) => pairs.GetValueOrDefault(key);
    }

    [Fact]
    public void LoadsTheSignedDocument()
    {
        var license = new LegacyUnityLicense(License(Date(-1), Date(1)), Certificate);

        Assert.Equal(DateTime.Now.Date.AddDays(-1), license.StartDate);
        Assert.Equal(DateTime.Now.Date.AddDays(1), license.StopDate);
        Assert.False(license.NoHardwareCheck);
        Assert.Equal("a>b", license.MachineBinding1);
        Assert.Equal("a&lt;b", license.MachineBinding2);
        Assert.Null(license.MachineBinding4);
        Assert.Equal(
            new[] { LegacyEntitlements.BuildForiOS, LegacyEntitlements.BuildForiOSPro, LegacyEntitlements.UseTimeLimitedLicense }.OrderBy(n => n),
            license.MappedEntitlements.OrderBy(n => n));
        Assert.Equal("SN-1", license.SerialNumber);
    }

    [Fact]
    public void ReadsOnlyTheElementThatAnIdReferenceSigns()
    {
        // Only the License element is signed through "#Terms"; the Feature and StopDate outside it
        // must be ignored, so the sole entitlement comes from feature 12 and StopDate stays null.
        var path = SignAndWrite(
            $"<root><License Id=\"Terms\"><Feature Value=\"12\"/></License><Feature Value=\"0\"/><StopDate Value=\"{Date(1)}\"/></root>",
            Key, "#Terms");

        var license = new LegacyUnityLicense(path, Certificate);

        Assert.Equal(new[] { LegacyEntitlements.BuildForAndroid }, license.MappedEntitlements);
        Assert.Null(license.StopDate);
    }

    [Fact]
    public void RefusesWhatItCannotTrust()
    {
        var changed = License(Date(-1), Date(1));
        // Changing a feature after signing breaks the digest, which must surface as
        // InvalidDataException, the same as a document signed by a key the certificate does not
        // match.
        File.WriteAllText(changed, File.ReadAllText(changed).Replace("Value=\"3\"", "Value=\"0\""));
        var otherKey = SignAndWrite("<root><Feature Value=\"0\"/></root>", RSA.Create(2048));

        Assert.Throws<InvalidDataException>(() => new LegacyUnityLicense(changed, Certificate));
        Assert.Throws<InvalidDataException>(() => new LegacyUnityLicense(otherKey, Certificate));
        Assert.Throws<FileNotFoundException>(() => new LegacyUnityLicense(changed + ".missing", Certificate));
        Assert.Throws<ArgumentNullException>(() => new LegacyUnityLicense(null, Certificate));
        Assert.Throws<ArgumentNullException>(() => new LegacyUnityLicense(changed, null));
    }

    [Fact]
    public void NoHardwareCheckRequiresNoContext()
    {
        // With an empty stop date and NoHardwareCheck set to True, the group needs no context
        // pairs, so even an empty context makes it valid.
        var resolver = new LegacyUnityLicenseResolver(
            new LegacyUnityLicense(License(Date(-1), "", "<NoHardwareCheck Value=\"True\"/>"), Certificate));

        Assert.Empty(resolver.GetAllEntitlementGroups().Single().RequiredContext);
        Assert.Single(resolver.GetAllEntitlementGroupsValidInContext(new Context(new())));
    }

    [Fact]
    public void ResolverHandsOutTheGroupValidInItsContext()
    {
        var machine = new Context(new() { ["Legacy.MachineBinding1"] = "a>b", ["Legacy.MachineBinding2"] = "a&lt;b" });
        // This machine differs only in binding 2, "a<b" against the stored "a&lt;b", so matching
        // is on the once-decoded text, exactly.
        var otherMachine = new Context(new() { ["Legacy.MachineBinding1"] = "a>b", ["Legacy.MachineBinding2"] = "a<b" });
        var resolver = new LegacyUnityLicenseResolver();

        Assert.False(resolver.HasEntitlementGroups());
        Assert.Empty(resolver.GetAllEntitlementGroups());

        resolver.License = new LegacyUnityLicense(License(Date(-1), Date(1)), Certificate);
        var group = Assert.Single(resolver.GetAllEntitlementGroups());
        Assert.True(resolver.HasEntitlementGroups());
        Assert.Equal("SN-1", group.Identifier);
        Assert.Equal(resolver.License.MappedEntitlements.OrderBy(n => n), group.Entitlements.Select(e => e.Name).OrderBy(n => n));
        Assert.Single(resolver.GetAllEntitlementGroupsValidInContext(machine));
        Assert.Empty(resolver.GetAllEntitlementGroupsValidInContext(otherMachine));

        // A window wholly in the past, and then one wholly in the future, leave no valid group
        // even for the matching machine.
        resolver.License = new LegacyUnityLicense(License(Date(-2), Date(-1)), Certificate);
        Assert.Empty(resolver.GetAllEntitlementGroupsValidInContext(machine));

        resolver.License = new LegacyUnityLicense(License(Date(1), Date(2)), Certificate);
        Assert.Empty(resolver.GetAllEntitlementGroupsValidInContext(machine));
    }
}
