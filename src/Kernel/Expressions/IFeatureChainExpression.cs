/*
 * Extends IOperatorExpression with a read-only TargetFeature, a SourceTargetFeature method that
 * returns an IFeature, and a bool conformance validation.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Kernel.Multiplicities;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Expressions
{
    public interface IFeatureChainExpression : IOperatorExpression
    {
        [JsonProperty("targetFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IFeature TargetFeature { get; }
        /// <summary>
        /// Because this is a method rather than a property, its result is never written to JSON,
        /// unlike TargetFeature above.
        /// </summary>
        IFeature SourceTargetFeature();
        bool ValidateFeatureChainExpressionConformance();
    }
}
