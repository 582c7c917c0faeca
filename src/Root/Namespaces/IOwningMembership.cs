/*
 * Extends IMembership with a settable owned element and three read-only string properties
 * serialized next to it; INamespace.AddOwnedMember returns this type.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Namespaces
{
    public interface IOwningMembership : IMembership
    {
        #region Properties
        #region FrameWork properties

        [JsonProperty("ownedMemberElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IElement OwnedMemberElement { get; set; }

        /// <summary>
        /// These three strings have getters only, unlike OwnedMemberElement, and each is dropped
        /// from the JSON output when null.
        /// </summary>
        [JsonProperty("ownedMemberElementId", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        string OwnedMemberElementId { get; }

        [JsonProperty("ownedMemberName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        string OwnedMemberName { get; }

        [JsonProperty("ownedMemberShortName", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        string OwnedMemberShortName { get; }
        #endregion FrameWork properties
        #endregion Properties
    }
}
