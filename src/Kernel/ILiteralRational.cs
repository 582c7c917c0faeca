/*
 * Rational literal stored as a single-precision float, which holds about seven significant digits.
 */
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface ILiteralRational : ILiteralExpression {
    [JsonProperty(PropertyName = "value", DefaultValueHandling = DefaultValueHandling.Populate)]
    float Value { get; set; }
}
