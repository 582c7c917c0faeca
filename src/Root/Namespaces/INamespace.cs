/*
 * Declares the contract for an IElement that holds memberships: derived collections of
 * memberships, members and imports, queries that map qualified-name strings to IMembership
 * results, and two methods that change state, SetOwningProject and AddOwnedMember. Each property
 * carries Newtonsoft JsonProperty with DefaultValueHandling.Ignore, so a null collection is left
 * out of the serialized JSON. AddOwnedMember returns the IOwningMembership type declared
 * alongside.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace KerML_Interfaces.Root.Namespaces
{
    public interface INamespace : IElement
    {
        #region Properties
        #region FrameWork properties

        [JsonProperty("importedMembership", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        List<IMembership> ImportedMembership { get; }

        [JsonProperty("member", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        List<IElement> Member { get; }

        /// <summary>
        /// Typed as IReadOnlyList, unlike the sibling List properties, so callers cannot add or
        /// remove memberships through it.
        /// </summary>
        [JsonProperty("membership", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IReadOnlyList<IMembership> Membership { get; }

        [JsonProperty("ownedImport", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        List<IImport> OwnedImport { get; }

        [JsonProperty("ownedMember", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        List<IElement> OwnedMember { get; }

        [JsonProperty("ownedMembership", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        List<IMembership> OwnedMembership { get; }
        #endregion FrameWork properties 
        #endregion Properties
        #region Methods
        #region OCL-bodied queries
        List<IMembership> ImportedMemberships(List<INamespace> excluded);

        HashSet<string> NamesOf(IElement element);

        string QualificationOf(string qualifiedname);

        IMembership Resolve(string qualifiedname);

        IMembership ResolveGlobal(string qualifiedname);

        IMembership ResolveLocal(string qualifiedname);

        IMembership ResolveVisible(string qualifiedname);

        /// <summary>
        /// Reports its outcome as a bool and hands the membership back through an out parameter,
        /// while the other resolve methods return it directly.
        /// </summary>
        bool TryResolveOnlyLocal(string qualifiedname, out IMembership resolvedMembership);

        string UnqualifiedNameOf(string qualifiedname);

        VisibilityKind VisibilityOf(IMembership membership);

        IReadOnlyList<IMembership> VisibleMemberships(List<INamespace> excluded, bool isRecursive, bool includeAll);

        #endregion OCL-bodied queries
        #region Other methods
        void SetOwningProject(IProject project);

        IOwningMembership AddOwnedMember(IElement element);
        #endregion Other methods
        #endregion Methods
    }
}
