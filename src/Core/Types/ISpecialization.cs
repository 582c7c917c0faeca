/*
 * Relationship between a general type and a specific type, with a derived owning type. Subsetting
 * and redefinition build on it, so every member declared here is also theirs.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface ISpecialization : IRelationship {
    [JsonProperty(PropertyName = "general", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType General { get; set; }
    [JsonProperty(PropertyName = "owningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType OwningType { get; set; }
    [JsonProperty(PropertyName = "specific", DefaultValueHandling = DefaultValueHandling.Populate)]
    IType Specific { get; set;}
}
