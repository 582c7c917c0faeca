/*
 * A relationship for imports: the imported element, the owning namespace, the IsImportAll and
 * IsRecursive flags, a visibility, and a method that returns imported memberships given a list of
 * namespaces.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root.Namespaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using KerML_Interfaces.Utils;

namespace KerML_Interfaces.Root
{
    public interface IImport : IRelationship
    {
		[JsonProperty("importedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IElement ImportedElement { get; set; }
		[JsonProperty("importOwningNamespace", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] INamespace ImportOwningNamespace { get; set; }
		/// <summary>
		/// Both flags are dropped from JSON when false. Visibility below is dropped when it holds
		/// the enum's default, the member whose value is 0.
		/// </summary>
		[JsonProperty("isImportAll", DefaultValueHandling = DefaultValueHandling.Ignore)]
		bool IsImportAll { get; set; }
		[JsonProperty("isRecursive", DefaultValueHandling = DefaultValueHandling.Ignore)]
		bool IsRecursive { get; set; }
		[JsonProperty("visibility", DefaultValueHandling = DefaultValueHandling.Ignore)]
		VisibilityKind Visibility { get; set; }
		
		/// <summary>
		/// excluded is a mutable List owned by the caller, so anything an implementation adds to it
		/// stays visible after the call. The returned list is read-only.
		/// </summary>
		IReadOnlyList<IMembership> ImportedMemberships(List<INamespace> excluded);
    }
}
