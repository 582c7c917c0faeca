/*
 * Provides the doubles the tests build on. TestFactory is a KerMLFactoryBase that creates
 * NSubstitute doubles and logs the kind names and ids it is asked for. Doubles makes memberships,
 * namespaces and types whose queries are routed back into NamespaceUtils and TypeUtils. Because a
 * type's AllSupertypes, Specializes and VisibleMemberships call the library on the same double, a
 * test on one type follows the generals it was built with through the real helpers. Generalize and
 * Conjugate can be called again after creation to rewire a type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using NSubstitute;

namespace KerML_Interfaces.Tests
{
    /// <summary>
    /// The caller's factory as the tests supply it: it creates an NSubstitute double of the
    /// interface that GetInterface gives for the kind name, and records the names and ids asked for.
    /// </summary>
    public class TestFactory : KerMLFactoryBase
    {
        /// <summary>
        /// Kind names in call order, one for each CreateInstanceOfType(string) call, including
        /// calls that arrive through the id overload.
        /// </summary>
        public List<string> Names = new();
        /// <summary>
        /// Id strings in call order, filled only by the string-and-id overload.
        /// </summary>
        public List<string> Ids = new();
        /// <summary>
        /// Builds the element for a kind name; a test can swap it to return an element of another
        /// kind, as the mismatch test does.
        /// </summary>
        public Func<string, IElement> Make;

        public TestFactory()
        {
            // Substitutes the interface that GetInterface maps the kind name to, so the double has
            // the kind that was asked for.
            Make = typeName => (IElement)Substitute.For(new[] { GetInterface(typeName) }, Array.Empty<object>());
        }

        /// <summary>
        /// typeof(object) stands for the caller's element class of a Feature.
        /// </summary>
        protected override Dictionary<string, Type> NameToImplementation => new() { { "Feature", typeof(object) } };

        public override IElement CreateInstanceOfType(string typeName)
        {
            Names.Add(typeName);
            return Make(typeName);
        }

        /// <summary>
        /// Records the id and then delegates, so the kind name is logged in Names as well.
        /// </summary>
        public override IElement CreateInstanceOfType(string typeName, string Id)
        {
            Ids.Add(Id);
            return CreateInstanceOfType(typeName);
        }
    }

    /// <summary>
    /// Type and namespace doubles whose queries run through the library's own helpers, as an
    /// implementation would wire them.
    /// </summary>
    public static class Doubles
    {
        public static IMembership Membership(string name, VisibilityKind visibility = VisibilityKind.Public, IElement element = null)
        {
            var membership = Substitute.For<IMembership>();
            membership.MemberName = name;
            membership.Visibility = visibility;
            // Without an element a fresh double is used, so MemberElement is never null.
            membership.MemberElement = element ?? Substitute.For<IElement>();
            return membership;
        }

        public static T Namespace<T>(params IMembership[] ownedMemberships) where T : class, INamespace
        {
            var ns = Substitute.For<T>();
            // OwnedMembership and Membership get separate lists of the same memberships; tests
            // that need inherited ones override Membership.
            ns.OwnedMembership.Returns(ownedMemberships.ToList());
            ns.Membership.Returns(ownedMemberships.ToList());
            ns.OwnedImport.Returns(new List<IImport>());
            ns.OwnedMember.Returns(new List<IElement>());
            // VisibleMemberships runs the namespace helper on this double with the call's own
            // arguments, so recursion from another namespace reaches real code.
            ns.VisibleMemberships(Arg.Any<List<INamespace>>(), Arg.Any<bool>(), Arg.Any<bool>())
                .Returns(c => NamespaceUtils.GetVisibleMembershipsForNamespace(ns, c.ArgAt<List<INamespace>>(0), c.ArgAt<bool>(1), c.ArgAt<bool>(2)).ToList());
            return ns;
        }

        public static T Type<T>(params IType[] generals) where T : class, IType
        {
            var type = Namespace<T>();
            // No conjugator by default; Conjugate replaces this.
            type.OwnedConjugator.Returns((IConjugation)null);
            Generalize(type, generals);
            // Computed when called, so generals that Generalize wires in later are seen.
            type.AllSupertypes().Returns(_ => TypeUtils.GetAllSupertypesForType(type));
            type.Specializes(Arg.Any<IType>()).Returns(c => TypeUtils.DoesTypeSpecialize(type, c.Arg<IType>()));
            type.DirectionOfExcluding(Arg.Any<IFeature>(), Arg.Any<List<IType>>())
                .Returns(c => TypeUtils.GetDirectionOfExcludingForType(type, c.ArgAt<IFeature>(0), c.ArgAt<List<IType>>(1)));
            // The helper's out value is copied into the call's second argument, so callers of the
            // double receive the general it found.
            type.SpecializesFromLibrary(Arg.Any<string>(), out _).Returns(c =>
            {
                var result = TypeUtils.DoesTypeSpecializesFromLibrary(type, c.ArgAt<string>(0), out var general);
                c[1] = general;
                return result;
            });
            type.InheritedMemberships(Arg.Any<List<IType>>(), Arg.Any<bool>())
                .Returns(c => TypeUtils.GetInheritedMembershipsForType(type, c.ArgAt<List<IType>>(0), c.ArgAt<bool>(1)));
            // This replaces the namespace wiring from Namespace<T> with the type helper, which
            // also adds inherited memberships.
            type.VisibleMemberships(Arg.Any<List<INamespace>>(), Arg.Any<bool>(), Arg.Any<bool>())
                .Returns(c => TypeUtils.GetVisibleMembershipsForType(type, c.ArgAt<List<INamespace>>(0), c.ArgAt<bool>(1), c.ArgAt<bool>(2)).ToList());
            return type;
        }

        public static IType Type(params IType[] generals) => Type<IType>(generals);

        public static void Generalize(IType type, params IType[] generals)
        {
            // Each general is wrapped in its own Specialization double; calling again replaces the
            // whole list, as the cycle test does.
            var specializations = generals.Select(general =>
            {
                var specialization = Substitute.For<ISpecialization>();
                specialization.General = general;
                return specialization;
            }).ToList();
            type.OwnedSpecialization.Returns(specializations);
        }

        /// <summary>
        /// Makes conjugated the conjugate of original.
        /// </summary>
        public static void Conjugate(IType conjugated, IType original)
        {
            // The conjugation points at original and becomes the owned conjugator of conjugated,
            // replacing the null that Type<T> set.
            var conjugation = Substitute.For<IConjugation>();
            conjugation.OriginalType = original;
            conjugated.OwnedConjugator.Returns(conjugation);
            conjugated.IsConjugated = true;
        }
    }
}
