/*
 * Tests the AD connector against two fake searchers, held in the fields domain and global, which
 * FakeDirectory.Connect wires in together with the fixed domain SID. In each test, an Answer
 * function returns entries chosen by the text of the filter. The tests then assert the exact LDAP
 * filters recorded, which searcher got them, and the size limit, sort order and loaded properties
 * of each search. They also check the exceptions the connector throws for bad input, missing
 * objects and directory errors.
 */
namespace Obrotro.Dmc.Tests.AD
{
    using System;
    using System.DirectoryServices;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Principal;
    using Obrotro.Dmc.Common;
    using Obrotro.Dmc.Connector;
    using Unity;
    using Xunit;

    /// <summary>
    /// The AD connector's search filters, its checks of search tokens and SIDs, the searcher each
    /// lookup goes to and the exceptions directory failures become.
    /// </summary>
    public class ADConnectorTests
    {
        private const string DomainSid = "S-1-5-21-1000-2000-3000";
        private const string AccountSid = DomainSid + "-1104";
        private const string AccountOctets = @"\01\05\00\00\00\00\00\05\15\00\00\00\E8\03\00\00\D0\07\00\00\B8\0B\00\00\50\04\00\00";
        private const string ForeignSid = "S-1-5-21-7-8-9-500";
        private const string ComputerDn = "CN=PC01,OU=Desktops,DC=corp,DC=test";

        private readonly FakeSearcher domain = new FakeSearcher();
        private readonly FakeSearcher global = new FakeSearcher();

        [Fact]
        public void TokensWithFilterCharactersFindNothingAndANegativeLimitIsRejected()
        {
            var ad = this.Connect();
            // The tokens include a wildcard, a filter injection, an escape sequence, a slash and a
            // NUL character. Each one gives an empty result, and the global searcher records no
            // search at all, so these tokens are turned away before any query is built.
            foreach (var token in new[] { "ann*", "ann)(sn=*", @"ann\2a", "ou/ann", "ann\0" })
            {
                Assert.Empty(ad.SearchUsers(token, 5));
            }

            Assert.Empty(this.global.Searches);
            // A negative limit is rejected outright rather than giving an empty result, and the
            // error message names the value it was given.
            var error = Assert.Throws<ArgumentException>(() => ad.SearchUsers("ann", -1));
            Assert.Contains("-1", error.Message);
        }

        [Fact]
        public void SearchUsersMatchesTheDisplayNameThenEveryWordOfTheToken()
        {
            // The display name returned depends on whether the filter is the displayName one. The
            // order of the results in users therefore shows which search ran first.
            this.global.Answer = filter => new[] { new FakeEntry("LDAP://x").With("displayName", filter.Contains("(displayName=") ? "Ann Lee" : "Lee, Ann") };

            var users = this.Connect().SearchUsers("Ann Lee", 5);

            // The whole token is first matched as a prefix of displayName. Then "Ann Lee" is split
            // into words, and each word must prefix-match givenName, sn or sAMAccountName.
            Assert.Equal(
                new[]
                {
                    "(&(objectCategory=user)(sAMAccountType=805306368)(displayName=Ann Lee*))",
                    "(&(objectCategory=user)(sAMAccountType=805306368)(&(|(givenName=Ann*)(sn=Ann*)(sAMAccountName=Ann*))(|(givenName=Lee*)(sn=Lee*)(sAMAccountName=Lee*))))",
                },
                this.global.Filters);
            Assert.All(this.global.Searches, s => Assert.Equal(5, s.SizeLimit));
            Assert.All(this.global.Searches, s => Assert.Equal("displayName", s.SortBy));
            Assert.Equal(new[] { "Ann Lee", "Lee, Ann" }, users.Select(u => u.DisplayName));
            Assert.Empty(this.domain.Searches);
        }

        [Fact]
        public void SidsAreSearchedAsOctetStringsWithTheSearcherOfTheirDomain()
        {
            this.domain.Answer = filter => new[] { new FakeEntry("LDAP://x").With("displayName", "Ann Lee").With("distinguishedName", ComputerDn) };
            var ad = this.Connect();

            var details = ad.GetUserDetails(AccountSid, new[] { "displayName" });
            Assert.Equal("displayName", details.Single().Name);
            Assert.Equal("Ann Lee", details.Single().Value);
            Assert.Equal(ComputerDn, ad.GetComputerOU(AccountSid));
            Assert.Equal(
                new[]
                {
                    "(&(objectClass=person)(sAMAccountType=805306368)(objectSid=" + AccountOctets + "))",
                    "(&(objectClass=computer)(sAMAccountType=805306369)(objectSid=" + AccountOctets + "))",
                },
                this.domain.Filters);
            Assert.Equal(new[] { "displayName" }, this.domain.Searches[0].Load);
            Assert.Equal(new[] { "distinguishedName" }, this.domain.Searches[1].Load);

            // ForeignSid belongs to a domain other than DomainSid. Across IsKnownSid and the
            // failed GetUserDetails, the global searcher receives exactly one search.
            Assert.True(ad.IsKnownSid(AccountSid));
            Assert.False(ad.IsKnownSid(ForeignSid));
            var missing = Assert.Throws<NotFoundException>(() => ad.GetUserDetails(ForeignSid, new[] { "displayName" }));
            Assert.Contains(ForeignSid, missing.Message);
            Assert.Single(this.global.Searches);
        }

        [Fact]
        public void ComputerNamesAreEscapedAndLookedUpAcrossTheForest()
        {
            this.global.Answer = filter => new[] { new FakeEntry("LDAP://x").With("distinguishedName", ComputerDn) };
            var ad = this.Connect();

            Assert.Equal(ComputerDn, ad.GetComputerOUByComputerName("Lab (1)*"));
            // The parentheses and the asterisk in the name are escaped as \28, \29 and \2a, as RFC
            // 4515 requires for LDAP filter values.
            Assert.Equal(@"(&(objectClass=computer)(sAMAccountType=805306369)(cn=Lab \281\29\2a))", this.global.Filters.Single());

            // When the searcher returns no entry, the connector throws NotFoundException, and its
            // message names the computer.
            this.global.Answer = filter => new FakeEntry[0];
            Assert.Contains("PC02", Assert.Throws<NotFoundException>(() => ad.GetComputerOUByComputerName("PC02")).Message);
        }

        [Fact]
        public void WithoutAWindowsIdentityGroupsAreLookedUpFromMemberOf()
        {
            var identities = new FakeIdentities();
            // The fake identity factory is registered in the shared container so that the
            // connector picks it up; it counts its calls.
            Dependencies.Current.RegisterInstance<IWindowsIdentityFactory>(identities);
            var user = new FakeEntry("LDAP://127.0.0.1:1/CN=Ann,DC=corp,DC=test")
                .With("userPrincipalName", "ann@corp.test")
                .With("objectSid", Binary(AccountSid))
                .With("memberOf", "CN=Staff,DC=corp,DC=test", "CN=Gone,DC=corp,DC=test");
            var staff = new FakeEntry("LDAP://x").With("objectSid", Binary(DomainSid + "-513"));
            // The Gone group finds no entry, and the result holds only the Staff group's SID, so a
            // memberOf DN that resolves to nothing is left out. In this path the user filter
            // carries the SID string, not the octets.
            this.domain.Answer = filter => filter.Contains("(objectClass=person)") ? new[] { user } : filter.Contains("CN=Staff") ? new[] { staff } : new FakeEntry[0];
            var ad = this.Connect();

            Assert.Equal(new[] { DomainSid + "-513" }, ad.GetSecurityGroupMembershipForUser(AccountSid));
            Assert.Equal(
                new[]
                {
                    "(&(objectClass=person)(sAMAccountType=805306368)(objectSid=" + AccountSid + "))",
                    "(&(objectClass=group)(distinguishedName=CN=Staff,DC=corp,DC=test))",
                    "(&(objectClass=group)(distinguishedName=CN=Gone,DC=corp,DC=test))",
                },
                this.domain.Filters);

            ad.GetSecurityGroupMembershipForUser(AccountSid);
            // After two lookups for the same SID, the identity factory has been called only once.
            Assert.Equal(1, identities.Calls);
            Assert.Throws<ArgumentException>(() => ad.GetSecurityGroupMembershipForUser("S-1-x"));
            Assert.Throws<NotFoundException>(() => ad.GetSecurityGroupMembershipForUser(ForeignSid));
        }

        [Fact]
        public void DirectoryFailuresBecomeConsoleExceptions()
        {
            var ad = this.Connect();

            this.global.Answer = filter => { throw new COMException("server down", unchecked((int)0x8007203A)); };
            Assert.Throws<CommunicationException>(() => ad.SearchUsers("ann", 5));

            this.global.Answer = filter => { throw new COMException("busy", unchecked((int)0x80072024)); };
            // For this HRESULT, the connector throws DataSourceException, which keeps the code as
            // its StatusCode.
            Assert.Equal(unchecked((int)0x80072024), Assert.Throws<DataSourceException>(() => ad.SearchUsers("ann", 5)).StatusCode);

            var logonFailure = new DirectoryServicesCOMException("logon failure");
            // DirectoryServicesCOMException is built from a message alone, and the HResult setter
            // is not public, so reflection sets the code.
            typeof(Exception).GetProperty("HResult").GetSetMethod(true).Invoke(logonFailure, new object[] { unchecked((int)0x8007052E) });
            this.global.Answer = filter => { throw logonFailure; };
            Assert.Throws<UnauthorizedAccessException>(() => ad.SearchUsers("ann", 5));
        }

        /// <summary>
        /// Gives the binary form of a SID, the form the fake entries store in their objectSid
        /// values.
        /// </summary>
        private static byte[] Binary(string sid)
        {
            var value = new SecurityIdentifier(sid);
            var binary = new byte[value.BinaryLength];
            value.GetBinaryForm(binary, 0);
            return binary;
        }

        private ADConnector Connect()
        {
            return FakeDirectory.Connect(DomainSid, this.domain, this.global);
        }
    }
}
