/*
 * Invocation expression with a derived, unordered argument collection and an ordered, read-only
 * operand list; AddOperand is the only mutating member it declares.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IInvocationExpression : IExpression {
    [JsonProperty(PropertyName = "argument", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IExpression> Argument { get; }
    IReadOnlyList<IExpression> Operands { get; }

    void AddOperand(IExpression operand);
}
