/*
 * String literal with a settable value; because string is a reference type, the value may be null.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface ILiteralString : ILiteralExpression {
    [JsonProperty(PropertyName = "value", DefaultValueHandling = DefaultValueHandling.Populate)]
    string Value { get; set; }
}
