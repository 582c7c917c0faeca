/*
 * Declares a project: its name and description, root namespaces exposed read-only and added one at
 * a time through AddRootNamespace, a replaceable set of used projects, and creation of elements
 * limited to IElement types.
 */
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace KerML_Interfaces
{
    public interface IProject
    {



        string Name { get; set; }

        string Description { get; set; }


        IReadOnlyCollection<INamespace> RootNamespaces { get; }

        HashSet<IProject> UsedProjects { get; set; }

        T CreateElementOfType<T>() where T : IElement;

        IGlobalNamespace GetGlobalNamespaceForRootNamespace(INamespace rootNamespace);

        void AddRootNamespace(INamespace rootNamespace);

        void CreateAllImpliedRelationshipsForSemanticConstraints();
    }
}
