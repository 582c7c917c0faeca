/*
 * Subsetting that names a referenced feature and a referencing feature. The referencing side is
 * marked Derived, and both members have setters through this interface.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Features;

public interface IReferenceSubsetting : ISubsetting {
    [JsonProperty(PropertyName = "referencedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    IFeature ReferencedFeature { get; set; }

    [JsonProperty(PropertyName = "referencingFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature ReferencingFeature { get; set; }
}
