/*
 * Relationship between an intersecting type and a type intersected, with the latter marked
 * Derived. Both members are settable and map to camel-case JSON names.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IIntersecting : IRelationship {
    [JsonProperty(PropertyName = "intersectingType", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType IntersectingType { get; set; }
    [JsonProperty(PropertyName = "typeIntersected", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType TypeIntersected { get; set; }
}
