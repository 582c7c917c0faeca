/*
 * Declares a relationship that links one feature to one type, under the JSON names feature and
 * type. Implementers must also supply the Validate method required by IValidatableObject.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Features;

public interface IFeaturing : IRelationship, IValidatableObject {
    [JsonProperty(PropertyName = "feature", DefaultValueHandling = DefaultValueHandling.Populate)]
    IFeature Feature { get; set; }

    [JsonProperty(PropertyName = "type", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType Type { get; set; }
}
