/*
 * Holds a customer's name and numeric service level as an identity that always reports itself
 * authenticated with type "ACS".
 */
using System.Security.Principal;

namespace StringReversalLibrary.Identity {
    public class StringReversalIdentity : IIdentity {
        public StringReversalIdentity(int serviceLevel, string customerId) {
            ServiceLevel = serviceLevel;
            AuthenticationType = "ACS";
            IsAuthenticated = true;
            Name = customerId;
        }

        /// <summary>
        /// The principal fills this from the token's ServiceLevel claim.
        /// </summary>
        public int ServiceLevel { get; private set; }
        public string AuthenticationType { get; private set; }
        public bool IsAuthenticated { get; private set; }
        public string Name { get; private set; }
    }
}
