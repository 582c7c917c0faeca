/*
 * Specializes IOwningMembership to pair an IFeature, FeatureWithValue, with an IExpression, Value.
 * It also adds two bool flags, IsDefault and IsInitial. All four properties are settable and
 * serialized under camelCase keys.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.FeatureValues
{
    public interface IFeatureValue : IOwningMembership
    {
        [JsonProperty("featureWithValue", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IFeature FeatureWithValue { get; set; }
        /// <summary>
        /// Both flags are dropped from JSON when false. For example, IsDefault = false with
        /// IsInitial = true writes only isInitial: true.
        /// </summary>
        [JsonProperty("isDefault", DefaultValueHandling = DefaultValueHandling.Ignore)]
        bool IsDefault { get; set; }
        [JsonProperty("isInitial", DefaultValueHandling = DefaultValueHandling.Ignore)]
        bool IsInitial { get; set; }
        [JsonProperty("value", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IExpression Value { get; set; }
    }
}
