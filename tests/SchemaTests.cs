/*
 * Builds a Root object graph from the schema classes, writes it through XmlSerializer and reads it
 * back, checking that the values set survive and that the defaults appear on the way back.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Unity.Licensing.EntitlementResolver.License.Xml.Schema;
using Xunit;

public class SchemaTests
{
    [Fact]
    public void RootSurvivesAWriteAndARead()
    {
        var group = new EntitlementGroup { Id = "group", Context = new Context() };
        group.Entitlements.Add(new Entitlement { Id = "com.example.one" });
        group.Entitlements.Add(new Entitlement { Id = "com.example.two" });
        var root = new Root
        {
            License = new License { Version = "2", LicenseType = LicenseType.Floating, LeaseToken = "token" },
            SigningDelegation = new SigningDelegation
            {
                DelegationStart = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                DelegationEnd = new DateTime(2030, 1, 1, 0, 0, 0, DateTimeKind.Utc),
                DelegatedKey = "key",
                DelegatedAuthority = "authority",
            },
        };
        // The collections are added to without being created here, so a new License must already
        // hold empty ones.
        root.License.EntitlementGroups.Add(group);
        root.License.Revocations.Add(new Revoke { Id = "old", Reason = "replaced" });

        var serializer = new XmlSerializer(typeof(Root));
        var writer = new StringWriter();
        serializer.Serialize(writer, root);
        var read = (Root)serializer.Deserialize(new StringReader(writer.ToString()));

        // License.Id and SigningDelegation.Id are never set above, yet they read back as "Terms"
        // and "Delegation", so those types supply them by default.
        Assert.Equal("Terms", read.License.Id);
        Assert.Equal(LicenseType.Floating, read.License.LicenseType);
        Assert.Equal("token", read.License.LeaseToken);
        var readGroup = Assert.Single(read.License.EntitlementGroups);
        Assert.Equal("group", readGroup.Id);
        // Context has no members, so the round trip can only show that the element is kept.
        Assert.NotNull(readGroup.Context);
        Assert.Equal(new[] { "com.example.one", "com.example.two" }, readGroup.Entitlements.Select(e => e.Id));
        var revoke = Assert.Single(read.License.Revocations);
        Assert.Equal(("old", "replaced"), (revoke.Id, revoke.Reason));
        Assert.Equal(root.SigningDelegation.DelegationEnd, read.SigningDelegation.DelegationEnd);
        Assert.Equal("authority", read.SigningDelegation.DelegatedAuthority);
        Assert.Equal("Delegation", read.SigningDelegation.Id);
        // No signature is added before writing, so the Signature collection comes back empty.
        Assert.Empty(read.Signature);
    }
}
