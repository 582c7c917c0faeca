/*
 * Invocation expression that also carries its operator as a settable string.
 */
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IOperatorExpression : IInvocationExpression {
    [JsonProperty(PropertyName = "operator", DefaultValueHandling = DefaultValueHandling.Populate)]
    string Operator { get; set; }
}
