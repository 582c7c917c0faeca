/*
 * Expression that exposes a single predicate, marked Derived and read-only here; IInvariant builds
 * on this interface.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IBooleanExpression : IExpression {
    [JsonProperty(PropertyName = "predicate", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IPredicate Predicate { get; }
}
