using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Kernel.FeatureValues;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Utils;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Root;
using KerML_Interfaces.Core;



namespace KerML_Interfaces.Core.Features
{
    /// <summary>
    /// A Feature is also a Type. Direction is read directly only when the asking type is
    /// OwningType. Otherwise it is derived through the asking type's conjugation, which swaps In
    /// and Out, or through its general types. DefaultValueHandling.Ignore leaves out false flags,
    /// null references and the enum's default Direction when serializing, so a missing property
    /// must be read as that default.
    /// </summary>
    public interface IFeature : IType
    {

        #region PROPERTIES

        /// <summary>
        /// The Type that owns this Feature as an end Feature, if any.
        /// </summary>
        [JsonProperty("endOwningType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IType EndOwningType { get; set; }

        /// <summary>
        /// The direction of this Feature.
        /// </summary>
        [JsonProperty("direction", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public FeatureDirectionKind Direction { get; set; }

        /// <summary>
        /// Whether the values for this Feature are to be treated as composite.
        /// </summary>
        [JsonProperty("isComposite", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsComposite { get; set; }

        /// <summary>
        /// Whether this Feature is a derived feature.
        /// </summary>
        [JsonProperty("isDerived", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsDerived { get; set; }


        /// <summary>
        /// Whether this Feature is an end feature.
        /// </summary>
        [JsonProperty("isEnd", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsEnd { get; set; }


        /// <summary>
        /// Whether this Feature is ordered.
        /// </summary>
        [JsonProperty("isOrdered", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsOrdered { get; set; }


        /// <summary>
        /// Whether this Feature is a portion.
        /// </summary>
        [JsonProperty("isPortion", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsPortion { get; set; }


        /// <summary>
        /// Whether this Feature is read-only.
        /// </summary>
        [JsonProperty("isReadOnly", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsReadOnly { get; set; }


        /// <summary>
        /// Whether this Feature is unique.
        /// </summary>
        [JsonProperty("isUnique", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsUnique { get; set; }



        #endregion

        #region DERIVED ONLY


        /// <summary>
        /// The FeatureChainings owned by this Feature.
        /// </summary>
        [JsonProperty("ownedFeatureChaining", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<IFeatureChaining> OwnedFeatureChaining { get; }

        /// <summary>
        /// The Types that feature this Feature.
        /// </summary>
        [JsonProperty("featuringType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<IType> FeaturingType { get; }

        /// <summary>
        /// The Features that make up the feature chain of this Feature.
        /// </summary>
        [JsonProperty("chainingFeature", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<IFeature> ChainingFeature { get; }

        /// <summary>
        /// The target Feature of this Feature.
        /// </summary>
        [JsonProperty("featureTarget", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IFeature FeatureTarget { get; }

        /// <summary>
        /// The FeatureMembership that owns this Feature, if any.
        /// </summary>
        [JsonProperty("owningFeatureMembership", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IFeatureMembership OwningFeatureMembership { get; set; }

        /// <summary>
        /// The Type that owns this Feature via its owningFeatureMembership.
        /// </summary>
        [JsonProperty("owningType", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IType OwningType { get; }

        /// <summary>
        /// The Types of this Feature.
        /// </summary>
        [JsonProperty("type", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IReadOnlyCollection<IType> Type { get; }

        /// <summary>
        /// The TypeFeaturings owned by this Feature.
        /// </summary>
        [JsonProperty("ownedTypeFeaturing", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<ITypeFeaturing> OwnedTypeFeaturing { get; }

        /// <summary>
        /// The ReferenceSubsetting owned by this Feature, if any.
        /// </summary>
        [JsonProperty("ownedReferenceSubsetting", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IReferenceSubsetting OwnedReferenceSubsetting { get; }

        /// <summary>
        /// The Redefinitions owned by this Feature.
        /// </summary>
        [JsonProperty("ownedRedefinition", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<IRedefinition> OwnedRedefinition { get; }

        /// <summary>
        /// The Subsettings owned by this Feature.
        /// </summary>
        [JsonProperty("ownedSubsetting", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<ISubsetting> OwnedSubsetting { get; }

        /// <summary>
        /// The FeatureInvertings owned by this Feature.
        /// </summary>
        [JsonProperty("ownedFeatureInverting", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public List<IFeatureInverting> OwnedFeatureInverting { get; }

        /// <summary>
        /// The FeatureTypings owned by this Feature.
        /// </summary>
        [JsonProperty("ownedTyping", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        public IEnumerable<IFeatureTyping> OwnedTyping { get; }

        #endregion

        #region METHODS

        /// <summary>
        /// Return the direction of this Feature, from the perspective of the given Type.
        /// </summary>
        public FeatureDirectionKind DirectionFor(IType type);

        /// <summary>
        /// Returns the typing Features of this Feature.
        /// </summary>
        public List<IFeature> TypingFeature();

        /// <summary>
        /// The naming Feature of this Feature, if any.
        /// </summary>
        public IFeature NamingFeature();

        /// <summary>
        /// The FeatureValue of this Feature, if any.
        /// </summary>
        public IFeatureValue Valuation();

        /// <summary>
        /// Collects Features recursively starting from this Feature.
        /// </summary>
        public IEnumerable<IFeature> CollectTypesRecursively();

        /// <summary>
        /// AddBoundFeatureTo calls this only with a non-null value.
        /// </summary>
        public IFeatureValue AddFeatureValue(IExpression value);

        /// <summary>
        /// GetOwnedResultParameterOf uses this to pick the first matching owned parameter.
        /// </summary>
        public bool IsResultParameter();


        /// <summary>
        /// Whether this Feature is a parameter.
        /// </summary>
        public bool IsParameter();

        /// <summary>
        /// Returns the value Expression of this Feature, if any.
        /// </summary>
        public IExpression GetValueExpression();

        #endregion
    }
}
