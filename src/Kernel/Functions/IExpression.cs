/*
 * Extends IStep with a read-only function, an evaluability flag and a result feature. It also adds
 * methods that check a condition against a target element, evaluate against a target into a list
 * of elements, and test model-level evaluability given a list of features.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using KerML_Interfaces.Utils;

namespace KerML_Interfaces.Kernel.Functions
{
    public interface IExpression : IStep
    {
        /// <summary>
        /// Declared with new, so code typed as IExpression reaches this member rather than any
        /// same-named member inherited from IStep.
        /// </summary>
        [JsonProperty("function", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] new IFunction Function { get; }
        [JsonProperty("isModelLevelEvaluable", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] new bool IsModelLevelEvaluable { get; }
        /// <summary>
        /// IFunction also declares a new Result of type IFeature, so IExpression and IFunction each
        /// expose their own Result.
        /// </summary>
        [JsonProperty("result", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] new IFeature Result { get; }
        bool CheckCondition(IElement target);
        
        List<IElement> Evaluate(IElement target);
        /// <summary>
        /// visited is a mutable List shared with the caller, so any entries an implementation adds
        /// remain visible to the caller after the call returns.
        /// </summary>
        bool ModelLevelEvaluable(List<IFeature> visited);
    }
}
