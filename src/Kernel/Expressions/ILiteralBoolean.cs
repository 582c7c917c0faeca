/*
 * Adds a settable bool Value to ILiteralExpression, serialized as value.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Expressions
{
    public interface ILiteralBoolean : ILiteralExpression
    {
        /// <summary>
        /// With DefaultValueHandling.Ignore, a false Value is left out, so a false literal produces
        /// no value key at all.
        /// </summary>
        [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore)]
        bool Value { get; set; }
    }
}
