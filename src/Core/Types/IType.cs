/*
 * Contract for a type that is also a namespace. It exposes derived views of its features,
 * memberships and differencing, intersecting, unioning, disjoining, specialization and conjugation
 * relationships. It has three settable flags and operations that query specialization and add
 * owned features, bound features or parameters. Every collection member is get-only, and apart
 * from the flag setters, the only members that take new model elements in are the Add methods.
 * DirectedFeature, OwnedFeature and GetOwnedParameters are lists, so their order is part of the
 * contract; the other feature sets are unordered collections.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Core.Types;

public interface IType : INamespace {
    [JsonProperty(PropertyName = "differencingType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IType> DifferencingType { get; }
    /// <summary>
    /// Typed as a list, so callers may rely on index order, unlike the collection-typed feature
    /// sets beside it.
    /// </summary>
    [JsonProperty(PropertyName = "directedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyList<IFeature> DirectedFeature { get; }
    [JsonProperty(PropertyName = "endFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> EndFeature { get; }
    [JsonProperty(PropertyName = "feature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> Feature { get; }
    [JsonProperty(PropertyName = "featureMembership", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeatureMembership> FeatureMembership { get; }
    [JsonProperty(PropertyName = "inheritedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> InheritedFeature { get; }
    [JsonProperty(PropertyName = "inheritedMembership", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IMembership> InheritedMembership  { get; }
    [JsonProperty(PropertyName = "input", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> Input { get; }
    [JsonProperty(PropertyName = "intersectingType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IType> IntersectingType { get; }
    /// <summary>
    /// The three flags are the only settable properties on this interface; as bools with Populate,
    /// a flag absent from the JSON deserializes to false.
    /// </summary>
    [JsonProperty(PropertyName = "isAbstract", DefaultValueHandling = DefaultValueHandling.Populate)]
    bool IsAbstract { get; set; }
    [JsonProperty(PropertyName = "isConjugated", DefaultValueHandling = DefaultValueHandling.Populate)]
    bool IsConjugated { get; set; }
    [JsonProperty(PropertyName = "isSufficient", DefaultValueHandling = DefaultValueHandling.Populate)]
    bool IsSufficient { get; set; }
    [JsonProperty(PropertyName = "multiplicity", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IMultiplicity Multiplicity { get; }
    [JsonProperty(PropertyName = "output", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> Output { get; }
    /// <summary>
    /// Exposes at most one conjugation, as a single value rather than a collection.
    /// </summary>
    [JsonProperty(PropertyName = "ownedConjugator", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IConjugation OwnedConjugator { get; }
    [JsonProperty(PropertyName = "ownedDifferencing", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IDifferencing> OwnedDifferencing { get; }
    [JsonProperty(PropertyName = "ownedDisjoining", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IDisjoining> OwnedDisjoining { get; }
    [JsonProperty(PropertyName = "ownedEndFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> OwnedEndFeature { get; }
    [JsonProperty(PropertyName = "ownedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyList<IFeature> OwnedFeature { get; }
    [JsonProperty(PropertyName = "ownedFeatureMembership", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeatureMembership> OwnedFeatureMembership { get; }
    [JsonProperty(PropertyName = "ownedIntersecting", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IIntersecting> OwnedIntersecting { get; }
    [JsonProperty(PropertyName = "ownedSpecialization", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<ISpecialization> OwnedSpecialization { get; }
    [JsonProperty(PropertyName = "ownedUnioning", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IUnioning> OwnedUnioning { get; }
    [JsonProperty(PropertyName = "unioningType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IType> UnioningType { get; }

    /// <summary>
    /// Returns a FeatureDirectionKind for the feature. The excluded types arrive as a mutable List
    /// that the callee can both read and change, and None (0) is the zero value of the result.
    /// </summary>
    FeatureDirectionKind DirectionOfExcluding(IFeature feature, List<IType> excluded);
    /// <summary>
    /// Overload without an exclusion list, so the caller cannot name any types to skip.
    /// </summary>
    FeatureDirectionKind DirectionOf(IFeature feature);
    /// <summary>
    /// Returned as a HashSet, so each supertype appears at most once; the element type is nullable,
    /// so a null entry is not ruled out by the signature.
    /// </summary>
    HashSet<IType?> AllSupertypes();
    /// <summary>
    /// The parameter is annotated nullable, so callers may pass null without a compiler warning.
    /// </summary>
    bool Specializes(IType? supertype);
    /// <summary>
    /// Takes the excluded types as a mutable List together with the excludeImplied flag, and
    /// returns nullable memberships as an unordered collection.
    /// </summary>
    IReadOnlyCollection<IMembership?> InheritedMemberships(List<IType?> excluded, bool excludeImplied);
    
    /// <summary>
    /// Returns a T, so a caller passing a subtype of IFeatureMembership gets that subtype back
    /// without a cast; the overload below returns only the base interface.
    /// </summary>
    T AddBoundFeature<T>(IExpression value, T membership) where T : IFeatureMembership;
    IFeatureMembership AddBoundFeature(IExpression value);
    /// <summary>
    /// Returns the narrower IParameterMembership; GetOwnedParameters below reads parameters back as
    /// an ordered list.
    /// </summary>
    IParameterMembership AddOwnedParameter(IExpression value);
    IReadOnlyList<IFeature> GetOwnedParameters();
    /// <summary>
    /// Try-style lookup by library type name. The bool reports success and generalType is the out
    /// result, which C# forces to be assigned on every return path, so check the bool before using
    /// it.
    /// </summary>
    bool SpecializesFromLibrary(string LibraryTypeName, out IType generalType);
    
    /// <summary>
    /// Returns an IFeatureMembership rather than the feature that was passed in.
    /// </summary>
    IFeatureMembership AddOwnedFeature(IFeature feature);
    /// <summary>
    /// If the type is a specialization of any other, return TRUE and the generalType
    /// </summary>
    /// <param name="generalType">The generalType that is specialized</param>
    /// <returns>True = specializes another type, False=does not specialize another type </returns>
    bool CheckTypeSpecialization(out IType generalType);
    void CreateAllImpliedRelationships();
}
