using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using KerML_Interfaces.Root;
using KerML_Interfaces.Core.Types;

namespace KerML_Interfaces.Core.Features
{
    /// <summary>
    /// A Specialization from a Feature to its type, with TypedFeature as the specific end and Type
    /// as the general end. Type here is a single IType, unlike IFeature.Type, which is a
    /// collection.
    /// </summary>
    public interface IFeatureTyping : ISpecialization
    {

        #region PROPERTIES

        /// <summary>
        /// The Feature that is typed (the specific Type).
        /// </summary>
        [JsonProperty("typedFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IFeature TypedFeature { get; set; }

        /// <summary>
        /// The Type of the typedFeature (the general Type).
        /// </summary>
        [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IType Type { get; set; }

        #endregion

        #region DERIVED

        /// <summary>
        /// The Feature that owns this FeatureTyping, if any.
        /// </summary>
        [JsonProperty("owningFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IFeature OwningFeature { get; set; }

        #endregion
    }
}
