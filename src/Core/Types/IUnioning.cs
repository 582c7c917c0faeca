/*
 * Relationship between a unioning type and a type unioned, with the latter marked Derived. Both
 * members have setters and map to camel-case JSON names with Populate.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IUnioning : IRelationship {
    [JsonProperty(PropertyName = "typeUnioned", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType TypeUnioned { get; set; }

    [JsonProperty(PropertyName = "unioningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType UnioningType { get; set; }
}
