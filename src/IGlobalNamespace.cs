/*
 * Declares resolving a qualified-name string to an IMembership and adding several root namespaces
 * at once.
 */
using System.Collections.Generic;
using KerML_Interfaces.Root.Namespaces;
using System.ComponentModel.DataAnnotations;

namespace KerML_Interfaces
{
    public interface IGlobalNamespace
    {

        IMembership Resolve(string qualifiedname);
        void AddRootNamespaces(IEnumerable<INamespace> namespaces);
    }
}
