/*
 * Extends subsetting with a redefined feature and a redefining feature. An implementer therefore
 * also carries every subsetting and specialization member, including General and Specific.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Features;

public interface IRedefinition : ISubsetting {
    [JsonProperty(PropertyName = "redefinedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    IFeature RedefinedFeature { get; set; }
    [JsonProperty(PropertyName = "redefiningFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    IFeature RedefiningFeature { get; set; }
}
