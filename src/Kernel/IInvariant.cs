/*
 * Boolean expression with a settable IsNegated flag, which deserializes as false when absent from
 * the JSON.
 */
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IInvariant : IBooleanExpression {
    [JsonProperty(PropertyName = "isNegated", DefaultValueHandling = DefaultValueHandling.Populate)]
    bool IsNegated { get; set; }
}
