using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Core.Features;


namespace KerML_Interfaces.Utils
{ 
    /// <summary>
    /// Static helpers over IType for specialization checks, supertype collection, membership
    /// gathering and feature direction.
    /// </summary>
    public class TypeUtils
    {

        /// <summary>
        /// Keeps only implied general types that add something beyond the owned specializations,
        /// and among those only the most specific. A candidate equal to an owned general, or one
        /// that an owned general already specializes, is dropped. Example: candidates [A, B] with B specializing A give [B] in either
        /// order.
        /// </summary>
        public static List<IType> GetNonRedundantImpliedGeneralTypesForType(IType type, List<IType> impliedGeneralTypes)
        {
            var ownedGeneralTypes = type.OwnedSpecialization.Select(os => os.General).Distinct();
            var resultTypes = new List<IType>();


            foreach (var candidate in impliedGeneralTypes)
            {
                // Skip if candidate is the same as or generalizes a directly owned general type
                if (!ownedGeneralTypes.Any(owned => candidate == owned || owned.Specializes(candidate)))
                {
                    bool skipCandidate = false;

                    // Iterates a copy because entries are removed from resultTypes inside the
                    // loop, and removing from the list being enumerated would throw.
                    foreach (var existing in resultTypes.ToList())
                    {

                        // Skip candidate if it is the same reference as an existing type
                        if (candidate == existing)
                        {
                            skipCandidate = true;
                            break;
                        }

                        // If candidate specializes the existing, remove the existing
                        if (candidate.Specializes(existing))
                        {
                            // No break here, so one candidate can displace several less specific
                            // entries.
                            resultTypes.Remove(existing);
                        }
                        // If existing specializes candidate, skip candidate
                        else if (existing.Specializes(candidate))
                        {
                            skipCandidate = true;
                            break;
                        }
                    }

                    // Add candidate if it passed all checks
                    if (!skipCandidate)
                    {
                        resultTypes.Add(candidate);
                    }
                }
            }

            return resultTypes;
        }

        /// <summary>
        /// Returns whether typeToCheck specializes the named library type. specialization is set
        /// only when that type is itself an ISpecialization, so it can be null on a true result.
        /// </summary>
        public static bool CheckSpecializationForType(IType typeToCheck, string specializedType, out ISpecialization specialization)
        {
           
            specialization = null;
            var checkResult = typeToCheck.SpecializesFromLibrary(specializedType, out IType resultType);
            
            if (resultType is ISpecialization resultSpecialization)
            {
                specialization = resultSpecialization;
            }


            return checkResult;
        }

        /// <summary>
        /// Transitive closure over the generals of OwnedSpecialization. Add returning false stops
        /// the recursion on cycles and on shared ancestors.
        /// </summary>
        public static HashSet<IType> GetAllSupertypesForType(IType type)
        {

            var supertypes = new HashSet<IType>();

            void CollectSupertypes(IType currentType)
            {
                foreach (var specialization in currentType.OwnedSpecialization)
                {
                    var general = specialization.General;

                    if (general != null && supertypes.Add(general))
                    {
                        CollectSupertypes(general);
                    }
                }
            }

            CollectSupertypes(type);

            return supertypes;
        }

        public static bool DoesTypeSpecialize(IType type, IType supertype)
        {
            // A conjugated type answers entirely through its original type, and the identity check
            // below is not reached for it.
            if (type.IsConjugated)
            {
                return type.OwnedConjugator.OriginalType.Specializes(supertype);
            }
            if (supertype == type)
            {
                return true;
            } 
       
            // Add returns false when supertype is already among the supertypes.
            return !type.AllSupertypes().Add(supertype);

        }

        public static bool DoesTypeSpecializesFromLibrary(IType type, string LibraryTypeName)
        {
            var libraryElement = type.ResolveGlobal(LibraryTypeName);
            return libraryElement != null &&
            libraryElement.MemberElement is IType libraryType &&
            type.Specializes(libraryType);
        }

        /// <summary>
        /// generalType is set whenever the name resolves to a type, even when the result is false.
        /// An unresolved name or a non-type member gives false and null.
        /// </summary>
        public static bool DoesTypeSpecializesFromLibrary(IType type, string LibraryTypeName, out IType generalType)
        {
            var libraryElement = type.ResolveGlobal(LibraryTypeName);
            generalType = null;
            if (libraryElement != null)
            {
                if (libraryElement.MemberElement is IType libraryType)
                {
                    generalType = libraryType;
                    if (type.Specializes(libraryType))
                    {
                        return true;
                    }
                }
            }
                return false;
          
        }

        /// <summary>
        /// Inherited memberships are public only unless includeAll is set. Only the IType entries
        /// of excluded limit inheritance. Union drops duplicates and lists the namespace
        /// memberships first.
        /// </summary>
        public static IReadOnlyList<IMembership> GetVisibleMembershipsForType(IType type, List<INamespace> excluded, bool isRecursive, bool includeAll)
        {
            var excludedTypes = excluded.OfType<IType>().ToList();
            // Get inherited memberships
            var inheritedMemberships = type
                .InheritedMemberships(excludedTypes, isRecursive)
                .Where(m => includeAll || m.Visibility == VisibilityKind.Public)
                .ToList();

            // Combine with results from the base class method
            var combinedMemberships = NamespaceUtils.GetVisibleMembershipsForNamespace(type, excluded, isRecursive, includeAll)
    ?? new List<IMembership>(); // Default to an empty list if null


            return combinedMemberships.Union(inheritedMemberships).ToList();
        }


        /// <summary>
        /// The excluded list breaks cycles through conjugation and specialization. A feature owned
        /// by type reports its own direction. A conjugated type swaps In and Out in its original
        /// type's answer. Otherwise the first non-None direction from type's generals wins, in
        /// specialization order, and None is returned if there is none.
        /// </summary>
        public static FeatureDirectionKind GetDirectionOfExcludingForType(
            IType type, IFeature feature, List<IType> excluded)
        {
            if (feature == null)
            {
                return FeatureDirectionKind.None;
            }

            // Uses a copy so the caller's list is not changed. Adding the asking type keeps it
            // from being revisited.
            var excludedSelf = new List<IType>(excluded) { type };

            if (feature.OwningType == type)
            {
                return feature.Direction;
            }
            else if (type.OwnedConjugator != null)
            {
                // The original type is already on the path, so this stops with None instead of
                // recursing.
                if (excludedSelf.Contains(type.OwnedConjugator.OriginalType))
                {
                    return FeatureDirectionKind.None;
                }

                var originTypeCheck = type.OwnedConjugator.OriginalType.DirectionOfExcluding(feature, excludedSelf);

                if (originTypeCheck == FeatureDirectionKind.In)
                {
                    return FeatureDirectionKind.Out;
                }

                if (originTypeCheck == FeatureDirectionKind.Out)
                {
                    return FeatureDirectionKind.In;
                }

                return originTypeCheck;
            }

            var availDirection = type.OwnedSpecialization
                .Select(specialization => specialization.General)
                .Where(general => !excludedSelf.Contains(general))
                .Select(general => general.DirectionOfExcluding(feature, excludedSelf))
                .Where(direction => direction != FeatureDirectionKind.None)
                .ToList();

            if (availDirection.Count == 0)
            {
                return FeatureDirectionKind.None;
            }
            else
            {
                return availDirection.First();
            }
        }



        /// <summary>
        /// Same check as the two-argument DoesTypeSpecializesFromLibrary.
        /// </summary>
        public static bool SpecializesFromLibrary(IType type, string LibraryTypeName )
        {
            var libraryElement = type.ResolveGlobal(LibraryTypeName );
            return libraryElement != null &&
                libraryElement.MemberElement is IType libraryType &&
                type.Specializes(libraryType);
        }


        /// <summary>
        /// Collects the memberships of all supertypes plus the conjugator's original type, skipping
        /// excluded ones. Duplicates are kept.
        /// </summary>
        public static IReadOnlyCollection<IMembership> GetInheritedMembershipsForType(IType type, List<IType> excluded, bool excludeImplied)
        {
            // Initialize the list to store memberships
            var inheritedMemberships = new List<IMembership>();

            // Get all supertypes and include the original type of the owned conjugator
            var supertypes = type.AllSupertypes();

            var originType = type.OwnedConjugator?.OriginalType;
            if (originType != null)
            {
                supertypes.Add(originType);
            }

            // Process each supertype
            foreach (var supertype in supertypes.Where(supertype => !excluded.Contains(supertype)).ToList())
            {
                var members = supertype.Membership;

                if (excludeImplied)
                {
                    // Filter out implied memberships if requested
                    members = members.Where(mem => !mem.IsImplied).ToList();
                }

                if (members != null)
                {
                    inheritedMemberships.AddRange(members);
                }
            }

            // Return the collected memberships
            return inheritedMemberships;
        }

	}

	/// <summary>
	/// The static Factory is separate for each factory type argument and is created once per closed
	/// generic type.
	/// </summary>
	public class TypeUtils<factory> : TypeUtils where factory : KerMLFactoryBase, new()
	{

		private static factory Factory = new factory();

		/// <summary>
		/// The membership joins type before the feature joins the membership.
		/// </summary>
		public static IFeatureMembership AddOwnedFeatureTo(IType type, IFeature feature)
		{
			IFeatureMembership membership = Factory.CreateInstanceOfType<IFeatureMembership>();
			type.AddOwnedRelationship(membership);
			membership.AddOwnedRelatedElement(feature);
			return membership;
		}


		/// <summary>
		/// Creates a new feature, binds value only when it is not null, and attaches the feature to
		/// the given membership before the membership goes into type. Returns the same membership.
		/// </summary>
		public static T AddBoundFeatureTo<T>(IType type, IExpression value, T membership)
			where T : IFeatureMembership
		{

			IFeature feature = Factory.CreateInstanceOfType<IFeature>();

			if (value != null)
			{
				feature.AddFeatureValue(value);
			}
			membership.AddOwnedRelatedElement(feature);

            type.AddOwnedRelationship(membership);
			
			return membership;
		}

		public static IFeatureMembership AddBoundFeatureTo(IType type, IExpression value)
		{
			IFeatureMembership membership = Factory.CreateInstanceOfType<IFeatureMembership>();
			return AddBoundFeatureTo(type, value, membership);
		}

		/// <summary>
		/// Like AddBoundFeatureTo, but the feature is held in a parameter membership.
		/// </summary>
		public static IParameterMembership AddOwnedParameterTo(IType type, IExpression value)
		{
			IParameterMembership membership = Factory.CreateInstanceOfType<IParameterMembership>();
			return AddBoundFeatureTo(type, value, membership);
		}


        /// <summary>
        /// Null entries in OwnedFeature are skipped.
        /// </summary>
        public static IReadOnlyList<IFeature> GetOwnedParametersOf(IType type)
        {
            return type.OwnedFeature.Where(f => f != null && f.IsParameter()).ToList();
        }


        /// <summary>
        /// Returns the first owned parameter of the given type that is a result parameter, if any.
        /// </summary>
        public static IFeature GetOwnedResultParameterOf(IType type)
        {
            return  type.GetOwnedParameters().Where(f => f.IsResultParameter()).FirstOrDefault();
        }
	}
}
