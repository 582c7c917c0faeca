/*
 * Combines IStep and IConnector and adds read-only views. These are the interactions, a single
 * item feature, the item flow ends, the item types, and source output and target input features. A
 * validation method reports a condition string through an out parameter. The ordered members are
 * IReadOnlyList, so callers can index them but cannot modify them through this interface.
 */
using KerML_Interfaces.Core.Classifiers;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Multiplicities;
using KerML_Interfaces.Kernel.Packages;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Interactions
{
    /// <summary>
    /// Inheriting both IStep and IConnector means an implementation must satisfy both contracts.
    /// Where the two bases declare a member with the same name, code typed as IItemFlow must cast
    /// to one base to choose which one it means.
    /// </summary>
    public interface IItemFlow : IStep, IConnector
    {
        [JsonProperty("interaction", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyList<IInteraction> Interaction { get; }
        [JsonProperty("itemFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IItemFeature ItemFeature { get; }
        [JsonProperty("itemFlowEnd", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyList<IItemFlowEnd> ItemFlowEnd { get; }
        [JsonProperty("itemType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyList<IClassifier> ItemType { get; }
        [JsonProperty("sourceOutputFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IFeature SourceOutputFeature { get; }
        [JsonProperty("targetInputFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IFeature TargetInputFeature { get; }
        /// <summary>
        /// Returns a bool and passes a string back through condition. The out string must be
        /// assigned on every return path, so callers always receive a value, which may be null.
        /// </summary>
        bool ValidateItemFlowItemFeature(out string condition);
    }
}
