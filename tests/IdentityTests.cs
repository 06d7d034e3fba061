/*
 * Tests that a percent-encoded token of key=value pairs joined by & yields a principal whose
 * identity has the expected name, service level, authentication type and roles, through the thread
 * principal or direct construction.
 */
using System;
using System.Threading;
using Xunit;

namespace StringReversalLibrary.Identity {
    public class IdentityTests {
        /// <summary>
        /// Roles are separated by an asterisk, and %40 must decode to @ in Name.
        /// </summary>
        const string Token = "CustomerId=acme%40example.com&ServiceLevel=2&roles=Reverser*Admin";

        [Fact]
        public void AttachPrincipalSetsThreadPrincipal() {
            IdentityManager.AttachPrincipal(Token);
            var principal = Assert.IsType<StringReversalPrincipal>(Thread.CurrentPrincipal);
            var identity = Assert.IsType<StringReversalIdentity>(principal.Identity);
            Assert.Equal("acme@example.com", identity.Name);
            Assert.Equal(2, identity.ServiceLevel);
            Assert.Equal("ACS", identity.AuthenticationType);
            Assert.True(identity.IsAuthenticated);
        }

        [Fact]
        public void IsInRoleMatchesRolesClaim() {
            var principal = new StringReversalPrincipal(Token);
            Assert.True(principal.IsInRole("Reverser"));
            Assert.True(principal.IsInRole("Admin"));
            Assert.False(principal.IsInRole("Guest"));
        }

        [Fact]
        public void ClaimSetDecodesEachPair() {
            // %49 in the key decodes to I, giving CustomerId; %26 decodes to & only after
            // splitting, so it stays in the value.
            var principal = new StringReversalPrincipal("Customer%49d=a%26b&ServiceLevel=1&roles=R");
            Assert.Equal("a&b", principal.ClaimSet["CustomerId"]);
            Assert.Equal(3, principal.GetClaimSet().Count);
            // A pair without = is expected to throw ArgumentException.
            Assert.Throws<ArgumentException>(() => new StringReversalPrincipal("CustomerId=acme&ServiceLevel"));
        }
    }
}
