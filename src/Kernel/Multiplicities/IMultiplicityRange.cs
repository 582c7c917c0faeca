/*
 * Extends IMultiplicity with an ordered list of bound expressions and separate LowerBound and
 * UpperBound expressions. It adds methods to compare against given bounds, turn a bound expression
 * into a float, and validate the bounds' result types.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Multiplicities
{
    public interface IMultiplicityRange : IMultiplicity
    {
        [JsonProperty("bound", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyList<IExpression> Bound { get; }
        [JsonProperty("lowerBound", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IExpression LowerBound { get; }
        [JsonProperty("upperBound", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IExpression UpperBound { get; }
        /// <summary>
        /// Takes lower as an int but upper as a float. The float type for upper matches the float
        /// that valueOf returns.
        /// </summary>
        bool HasBounds(int lower, float upper);
        /// <summary>
        /// Returns float, so comparing its result with an int, such as HasBounds' lower, makes C#
        /// widen the int to float.
        /// </summary>
        float valueOf(IExpression bound);
        bool ValidateMultiplicityRangeBoundResultTypes();
    }
}
