/*
 * A succession is a connector that adds derived, read-only step views: a collection of steps,
 * guard expressions and trigger steps, plus one transition step.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface ISuccession : IConnector {
    [JsonProperty(PropertyName = "steps", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IStep> Steps { get; }
    [JsonProperty(PropertyName = "guardExpression", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IExpression> GuardExpression { get; }
    /// <summary>
    /// Only the transition step is single-valued; every other member declared here is a collection.
    /// </summary>
    [JsonProperty(PropertyName = "transitionStep", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IStep TransitionStep { get; }
    [JsonProperty(PropertyName = "triggerStep", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IStep> TriggerStep { get; }
}
