/*
 * Relationship between a conjugated type and an original type, plus an owning type marked Derived.
 * All three members are settable and map to camel-case JSON names.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IConjugation : IRelationship {
    [JsonProperty(PropertyName = "conjugatedType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType ConjugatedType { get; set; }
    [JsonProperty(PropertyName="originalType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType OriginalType { get; set; }

    [JsonProperty(PropertyName = "owningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType OwningType { get; set; }
}
