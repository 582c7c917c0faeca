using Newtonsoft.Json;
using System.Collections.Generic;
using KerML_Interfaces.Utils;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Core.Features;
using System.Runtime.Versioning;

namespace KerML_Interfaces.Core.Classifiers
{
    /// <summary>
    /// A Type whose owned subclassifications are exposed separately. With
    /// DefaultValueHandling.Ignore, a null collection is left out of serialized output.
    /// </summary>
    public interface IClassifier : IType
    {

        #region DERIVED


        /// <summary>
        /// Subclassifications owned by this Classifier.
        /// </summary>
        [JsonProperty("ownedSubclassification", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IEnumerable<ISubclassification> OwnedSubclassification { get; }
        #endregion
    }
}

namespace KerML_Interfaces.Core.Classifiers
{
    /// <summary>
    /// A Specialization between two Classifiers. Subclassifier and Superclassifier name the
    /// specific and general ends, alongside the General inherited from ISpecialization. The helpers
    /// read General only.
    /// </summary>
    public interface ISubclassification : ISpecialization
    {

        #region PROPERTIES

        /// <summary>
        /// The more specific Classifier of this Subclassification.
        /// </summary>
        [JsonProperty("subclassifier", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IClassifier Subclassifier { get; set; }

        /// <summary>
        /// The more general Classifier of this Subclassification.
        /// </summary>
        [JsonProperty("superclassifier", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public IClassifier Superclassifier { get; set; }

        #endregion

        #region DERIVED

        /// <summary>
        /// The Classifier that owns this Subclassification, if any.
        /// </summary>
        [JsonProperty("owningClassifier", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IClassifier OwningClassifier { get; set; }

        #endregion
    }

}
