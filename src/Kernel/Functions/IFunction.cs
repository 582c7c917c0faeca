/*
 * Extends IBehavior with a read-only collection of expressions, a settable evaluability flag and a
 * result feature. The result feature is declared with new, so code typed as IFunction reaches it
 * rather than any inherited member of the same name.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Classes;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Functions
{
    public interface IFunction : IBehavior
    {
        [JsonProperty("expression", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IReadOnlyCollection<IExpression> Expression { get; }
        /// <summary>
        /// Unlike IExpression.IsModelLevelEvaluable, which is get-only, this flag has a setter. A
        /// false value is not written to JSON.
        /// </summary>
        [JsonProperty("isModelLevelEvaluable", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] bool IsModelLevelEvaluable { get; set; }

        [JsonProperty("result", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] new IFeature Result { get; }
    }
}
