using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using KerML_Interfaces.Root;

namespace KerML_Interfaces.Core.Features
{
    /// <summary>
    /// A FeatureChaining relates a Feature to another Feature whose values are obtained indirectly by navigation of the latter (source) Feature.
    /// </summary>
    public interface IFeatureChaining : IRelationship
    {

        #region PROPERTIES

        /// <summary>
        /// The Feature whose values are obtained indirectly by navigation of the value of the chainingFeature (source) Feature.
        /// </summary>
        [JsonProperty("featureChained", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IFeature FeatureChained { get; set; }

        /// <summary>
        /// The Feature providing the source for navigation.
        /// </summary>
        [JsonProperty("chainingFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IFeature ChainingFeature { get; set; }

        #endregion
    }
}
