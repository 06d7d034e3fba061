/*
 * Replaces the current thread's principal with one built by parsing the given token string.
 */
using System.Security.Principal;
using System.Threading;

namespace StringReversalLibrary.Identity {
    public static class IdentityManager {
        public static void AttachPrincipal(string ACSToken) {
            Thread.CurrentPrincipal = new StringReversalPrincipal(ACSToken);
        }
    }
}
