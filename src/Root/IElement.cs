/*
 * Base contract that IRelationship and IAnnotatingElement extend. It covers a Guid identity, alias
 * ids, declared and read-only names, and ownership links through relationships, memberships and
 * namespaces. It also covers documentation and textual representations, string name helpers, and a
 * method to add one owned relationship. Because it inherits IValidatableObject, every implementer
 * must also provide Validate(ValidationContext) returning ValidationResult items. Each JSON-mapped
 * property is written under its camelCase key and left out when it holds its type's default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Kernel.Packages;
using KerML_Interfaces.Root.Annotations;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Root
{
    public interface IElement : IValidatableObject
	{
		[JsonProperty("elementId", DefaultValueHandling = DefaultValueHandling.Ignore)]
		Guid ElementId { get; set; }
		
		[JsonProperty("aliasIds", DefaultValueHandling = DefaultValueHandling.Ignore)]
		IReadOnlyList<string> AliasIds { get; set; }
		/// <summary>
		/// DeclaredName and DeclaredShortName are settable, while Name and ShortName below are
		/// read-only, so only the declared pair can be assigned through this interface.
		/// </summary>
		[JsonProperty("declaredName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		string DeclaredName { get; set; }
		/// <summary>
		/// Typed as IEnumerable, so callers can iterate it but get no count or index.
		/// OwnedAnnotation below is an IReadOnlyList and offers both.
		/// </summary>
		[JsonProperty("documentation", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IEnumerable<IDocumentation> Documentation { get; }
		[JsonProperty("declaredShortName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		string DeclaredShortName { get; set; }
		/// <summary>
		/// Omitted from JSON when false.
		/// </summary>
		[JsonProperty("isImpliedIncluded", DefaultValueHandling = DefaultValueHandling.Ignore)]
		bool IsImpliedIncluded { get; set; }
		[JsonProperty("isLibraryElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] bool IsLibraryElement { get; }
		[JsonProperty("ownedAnnotation", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IReadOnlyList<IAnnotation> OwnedAnnotation { get; }
		[JsonProperty("name", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] string Name { get; }
		[JsonProperty("ownedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IEnumerable<IElement> OwnedElement { get; }
		/// <summary>
		/// The setter replaces the whole list, and AddOwnedRelationship below adds one
		/// relationship, since IReadOnlyList has no Add.
		/// </summary>
		[JsonProperty("ownedRelationship", DefaultValueHandling = DefaultValueHandling.Ignore)]
		IReadOnlyList<IRelationship> OwnedRelationship { get; set; }
		[JsonProperty("owner", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IElement Owner { get; }
		[JsonProperty("owningMembership", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IOwningMembership OwningMembership { get; }
		[JsonProperty("owningNamespace", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] INamespace OwningNamespace { get; }
		/// <summary>
		/// OwningRelationship is settable, whereas Owner, OwningMembership and OwningNamespace
		/// above are read-only.
		/// </summary>
		[JsonProperty("owningRelationship", DefaultValueHandling = DefaultValueHandling.Ignore)]
		IRelationship OwningRelationship { get; set; }
		[JsonProperty("qualifiedName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] string QualifiedName { get; }
		[JsonProperty("shortName", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] string ShortName { get; }
		[JsonProperty("textualRepresentation", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IEnumerable<ITextualRepresentation> TextualRepresentation { get; }

		string EffectiveName();
		string EffectiveShortName();
		string EscapedName();
		INamespace LibraryNamespace();
		void AddOwnedRelationship(IRelationship relationship);
		string GetMetaClass();
		/// <summary>
		/// The only property of IElement without a JsonProperty attribute.
		/// </summary>
		IProject OwningProject { get; }
	}
}
