/*
 * Adds feature-typed ends on top of specialization: a settable subsetting feature and subsetted
 * feature, plus a derived owning feature that is read-only here.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Features;

public interface ISubsetting : ISpecialization {
    [JsonProperty(PropertyName = "owningFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature OwningFeature { get; }

    [JsonProperty(PropertyName = "subsettingFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    IFeature SubsettingFeature { get; set; }
    /// <summary>
    /// Unlike the members around it, this one uses DataMember with EmitDefaultValue false, so a
    /// serializer that honours that attribute leaves the member out when it is null.
    /// </summary>
    [DataMember(Name = "subsettedFeature", EmitDefaultValue = false)]
    IFeature SubsettedFeature { get; set; }
}
