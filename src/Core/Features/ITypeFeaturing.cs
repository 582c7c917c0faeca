/*
 * Featuring relationship that adds a feature and the type that features it. FeatureOfType and
 * OwningFeatureOfType are marked Derived, and only OwningFeatureOfType is read-only through this
 * interface.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Features;

public interface ITypeFeaturing : IFeaturing {
    [JsonProperty(PropertyName = "featureOfType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature FeatureOfType { get; set; }

    [JsonProperty(PropertyName = "featuringType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType FeaturingType { get; set; }

    [JsonProperty(PropertyName = "owningFeatureOfType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature OwningFeatureOfType { get; }
}
