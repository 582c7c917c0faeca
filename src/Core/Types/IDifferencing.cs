/*
 * Relationship between a differencing type and a type differenced, which is marked Derived.
 * Populate makes any value missing from the JSON deserialize to its default.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IDifferencing : IRelationship {
    [JsonProperty(PropertyName = "differencingType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType DifferencingType { get; set; }
    [JsonProperty(PropertyName = "typeDifferenced", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType TypeDifferenced { get; set; }
}
