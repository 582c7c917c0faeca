using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using KerML_Interfaces.Root;

namespace KerML_Interfaces.Core.Features
{
    /// <summary>
    /// A FeatureInverting relates two Features whose values are the inverse of each other.
    /// </summary>
    public interface IFeatureInverting: IRelationship
    {

        #region PROPERTIES

        /// <summary>
        /// The Feature that is inverted by the invertingFeature.
        /// </summary>
        [JsonProperty("featureInverted", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IFeature FeatureInverted { get; set; }

        /// <summary>
        /// The Feature that inverts the featureInverted.
        /// </summary>
        [JsonProperty("invertingFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IFeature InvertingFeature { get; set; }

        /// <summary>
        /// The Feature that owns this FeatureInverting.
        /// </summary>
        [JsonProperty("owningFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IFeature OwningFeature { get; }

        #endregion

    }
}
