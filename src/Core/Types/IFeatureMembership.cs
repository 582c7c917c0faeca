/*
 * Combines featuring with owning membership, so one object is both a feature-to-type link and a
 * membership. It adds a derived OwnedMemberFeature and OwningType, and it inherits the Validate
 * requirement through IFeaturing.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IFeatureMembership : IFeaturing, IOwningMembership {
    [JsonProperty(PropertyName = "ownedMemberFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature OwnedMemberFeature { get; set;}
    [JsonProperty(PropertyName = "owningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType OwningType { get; set;}
}
