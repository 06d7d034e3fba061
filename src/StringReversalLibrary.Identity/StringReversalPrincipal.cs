/*
 * Turns a form-encoded token such as "a=1&b=2" into a name/value dictionary, then reads its roles,
 * ServiceLevel and CustomerId entries to build the role list and identity. The constructor stores
 * the token before parsing because GetClaimSet reads it from the property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Web;

namespace StringReversalLibrary.Identity {
    public class StringReversalPrincipal : IPrincipal {

        public StringReversalPrincipal(string acsToken) {
            ACSToken = acsToken;
            ClaimSet = GetClaimSet();
            // Roles are separated by '*', so "admin*user" gives two roles; a missing "roles" key
            // throws KeyNotFoundException.
            Roles = ClaimSet["roles"].Split('*');
            Identity = new StringReversalIdentity(int.Parse(ClaimSet["ServiceLevel"]), ClaimSet["CustomerId"]);
        }

        public IIdentity Identity { get; private set; }
        public string ACSToken {
            get;
            private set;
        }

        public Dictionary<string, string> ClaimSet {
            get;
            private set;
        }

        public string[] Roles {
            get;
            private set;
        }

        public bool IsInRole(string role) {
            if (Roles.Contains(role))
                return true;
            else
                return false;
        }

        public Dictionary<string, string> GetClaimSet() {
            var nameValuePairs = ACSToken.Split('&');
            var claimSet = new Dictionary<string, string>();
            nameValuePairs.Aggregate(claimSet, (dict, keyValue) => {
                var split = keyValue.Split('=');
                // A value containing an unencoded '=' also splits into more than two parts and is
                // rejected.
                if (split.Length != 2) {
                    throw new ArgumentException("Invalid formEncodedstring - contains a name/value pair missing an = character");
                }
                // Add throws when two pairs decode to the same name.
                dict.Add(HttpUtility.UrlDecode(split[0]), HttpUtility.UrlDecode(split[1]));
                return dict;
            });
            return claimSet;
        }
    }
}
