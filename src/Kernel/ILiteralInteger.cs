/*
 * Integer literal whose value is a 32-bit int, ranging from -2147483648 to 2147483647.
 */
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface ILiteralInteger : ILiteralExpression {
    [JsonProperty(PropertyName = "value", DefaultValueHandling = DefaultValueHandling.Populate)]
    int Value { get; set; }
}
