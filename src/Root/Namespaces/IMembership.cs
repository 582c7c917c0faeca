/*
 * A relationship linking a MemberElement to a MembershipOwningNamespace. It carries the member's
 * name and short name, a visibility and a read-only string id. A method checks whether this
 * membership is distinguishable from another one.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Root.Namespaces
{
    public interface IMembership : IRelationship
    {
        [JsonProperty("memberElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IElement MemberElement { get; set; }
        /// <summary>
        /// MemberElementId is a string while IElement.ElementId is a Guid, so comparing the two
        /// requires converting one of them.
        /// </summary>
        [JsonProperty("memberElementId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        string MemberElementId { get; }
        /// <summary>
        /// MemberName and MemberShortName are settable strings stored on the membership, separate
        /// from the member element's DeclaredName and DeclaredShortName properties.
        /// </summary>
        [JsonProperty("memberName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string MemberName { get; set; }
        [JsonProperty("membershipOwningNamespace", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] INamespace MembershipOwningNamespace { get; set; }
        [JsonProperty("memberShortName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string MemberShortName { get; set; }
        /// <summary>
        /// Same VisibilityKind type and JSON key as IImport.Visibility. The enum's zero value is
        /// not written.
        /// </summary>
        [JsonProperty("visibility", DefaultValueHandling = DefaultValueHandling.Ignore)]
        VisibilityKind Visibility { get; set; }

        bool IsDistinguishableFrom(IMembership other);
    }
}
