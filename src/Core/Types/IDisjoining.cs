/*
 * Relationship holding two types, TypeDisjoined and DisjoiningType, plus an OwningType marked
 * Derived. Each member is settable, and a value missing from the JSON deserializes to its default.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IDisjoining : IRelationship {
    [JsonProperty(PropertyName = "disjoiningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType DisjoiningType { get; set; }
    [JsonProperty(PropertyName = "owningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType OwningType { get; set; }
    [JsonProperty(PropertyName = "typeDisjoined", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType TypeDisjoined { get; set; }
}
