/*
 * Demo that passes the first argument, a claims token, to IdentityManager.AttachPrincipal, prints
 * the identity now on the current thread, then reports IsInRole for each further argument.
 */
using System;
using System.Linq;
using System.Threading;

namespace StringReversalLibrary.Identity {
    public static class Program {
        public static void Main(string[] args) {
            IdentityManager.AttachPrincipal(args[0]);
            // These casts throw InvalidCastException unless the attached principal and identity
            // are these concrete types.
            var principal = (StringReversalPrincipal)Thread.CurrentPrincipal;
            var identity = (StringReversalIdentity)principal.Identity;
            Console.WriteLine($"Name: {identity.Name}");
            Console.WriteLine($"ServiceLevel: {identity.ServiceLevel}");
            Console.WriteLine($"AuthenticationType: {identity.AuthenticationType}");
            Console.WriteLine($"IsAuthenticated: {identity.IsAuthenticated}");
            foreach (var role in args.Skip(1))
                Console.WriteLine($"IsInRole({role}): {principal.IsInRole(role)}");
        }
    }
}
