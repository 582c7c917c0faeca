/*
 * Holds top-level packages by name and resolves names against them. AddRootNamespaces fills the
 * table from namespaces that have no owner. Resolve then either hands the unqualified part to the
 * package keyed by the qualification, or returns the owning membership of a package named
 * directly.
 */
using KerML_Interfaces.Kernel.Packages;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.Linq;


namespace KerML_Interfaces
{
    public class GlobalNamespace : IGlobalNamespace
    {

        public Dictionary<string, IPackage> Packages = new Dictionary<string, IPackage>();

        /// <summary>
        /// Returns null when no package key matches. The whole qualification is looked up as a
        /// single key, so it must equal a root package's Name.
        /// </summary>
        public IMembership Resolve(string qualifiedname)
        {
            var Domain = NamespaceUtils.QualificationOf(qualifiedname);
            var Name = NamespaceUtils.UnqualifiedNameOf(qualifiedname);
            if (Domain != null)
            {
                if (Packages.TryGetValue(Domain, out var p))
                    return p.Resolve(Name);
                return null;
            }
            else
            {
                if (Packages.TryGetValue(qualifiedname, out var package))
                    return package.OwningMembership;
                return null;
            }
        }

        /// <summary>
        /// Only packages found directly among the members of ownerless namespaces are added.
        /// Dictionary.Add throws on a repeated or null package name, so adding the same root twice
        /// fails.
        /// </summary>
        public void AddRootNamespaces(IEnumerable<INamespace> namespaces)
        {
            if (namespaces != null && namespaces.Count() > 0)
            {
                foreach (var n in namespaces)
                {
                    if (n.OwningNamespace == null)
                    {
                        var packages = n.Member.OfType<IPackage>();
                        if (packages.Any())
                        {
                            foreach (var p in packages)
                            {
                                Packages.Add(p.Name, p);
                            }
                        }
                    }
                }
            }
        }

    }
}
