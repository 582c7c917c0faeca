/*
 * Tests TypeUtils on Doubles types: transitive specialization through generals and conjugation,
 * supertype collection that survives a cycle, library specialization found by global name, feature
 * direction through owners and conjugates, and pruning of implied general types. It also covers
 * inherited and visible memberships and the factory-backed helpers that add features, bound
 * features and parameters. Types are built bottom up by passing their generals, and Conjugate
 * rewires a type after creation, so each test spells out its hierarchy in its first lines.
 */
using System.Collections.Generic;
using System.Linq;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using NSubstitute;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class TypeUtilsTests
    {
        #region specialization

        [Fact]
        public void SpecializationFollowsGeneralsTransitively()
        {
            var top = Doubles.Type();
            var middle = Doubles.Type(top);
            var type = Doubles.Type(middle);
            var conjugate = Doubles.Type();
            Doubles.Conjugate(conjugate, type);

            // A type counts as specializing itself.
            Assert.True(TypeUtils.DoesTypeSpecialize(type, type));
            Assert.True(TypeUtils.DoesTypeSpecialize(type, top));
            Assert.False(TypeUtils.DoesTypeSpecialize(top, type));
            Assert.False(TypeUtils.DoesTypeSpecialize(type, Doubles.Type()));
            // conjugate has no generals of its own but conjugates type, so it reaches top through
            // the chain conjugate, type, middle, top.
            Assert.True(TypeUtils.DoesTypeSpecialize(conjugate, top));
        }

        [Fact]
        public void AllSupertypesEndsOnACycle()
        {
            var a = Doubles.Type();
            var b = Doubles.Type(a);
            // Giving a the general b closes the loop a to b to a.
            Doubles.Generalize(a, b);

            // The walk stops at types already seen and returns both types, a included, rather than
            // looping.
            Assert.Equal(new HashSet<IType> { a, b }, TypeUtils.GetAllSupertypesForType(a));
        }

        [Fact]
        public void LibrarySpecializationResolvesTheNameGlobally()
        {
            var library = Doubles.Type();
            var type = Doubles.Type(library);
            // The membership's element is library, so "Base::Anything" resolves to a type that
            // type has as a general.
            var resolved = Doubles.Membership("Base::Anything", element: library);
            type.ResolveGlobal("Base::Anything").Returns(resolved);
            type.ResolveGlobal("Base::Missing").Returns((IMembership)null);
            var noType = Doubles.Membership("NoType");
            type.ResolveGlobal("Base::NoType").Returns(noType);
            var unrelated = Doubles.Type();
            unrelated.ResolveGlobal("Base::Anything").Returns(resolved);

            // The name is resolved globally from type and the result is a general of type, so both
            // helpers give true.
            Assert.True(TypeUtils.SpecializesFromLibrary(type, "Base::Anything"));
            Assert.True(TypeUtils.DoesTypeSpecializesFromLibrary(type, "Base::Anything"));
            // A name that does not resolve gives false.
            Assert.False(TypeUtils.DoesTypeSpecializesFromLibrary(type, "Base::Missing"));
            // "Base::NoType" resolves to a membership whose element is a plain IElement, not a
            // type, so the check fails.
            Assert.False(TypeUtils.SpecializesFromLibrary(type, "Base::NoType"));

            Assert.False(TypeUtils.DoesTypeSpecializesFromLibrary(unrelated, "Base::Anything", out var general));
            // unrelated resolves the name but does not specialize library, so the result is false,
            // yet the out value still gives the resolved type.
            Assert.Same(library, general);
            Assert.False(TypeUtils.DoesTypeSpecializesFromLibrary(type, "Base::NoType", out general));
            // When the resolved element is not a type, the out value is null.
            Assert.Null(general);

            // The check passes and yields a null specialization; a name that does not resolve
            // fails it.
            Assert.True(TypeUtils.CheckSpecializationForType(type, "Base::Anything", out var specialization));
            Assert.Null(specialization);
            Assert.False(TypeUtils.CheckSpecializationForType(type, "Base::Missing", out _));
        }

        [Fact]
        public void DirectionComesFromTheOwnerItsSpecializationsAndConjugates()
        {
            var owner = Doubles.Type();
            // feature is a Feature double with a general of its own, declared "in" and owned by
            // owner.
            var feature = Doubles.Type<IFeature>(Doubles.Type());
            feature.Direction = FeatureDirectionKind.In;
            feature.OwningType.Returns(owner);
            var specific = Doubles.Type(owner);
            var conjugate = Doubles.Type();
            Doubles.Conjugate(conjugate, owner);

            Assert.Equal(FeatureDirectionKind.In, TypeUtils.GetDirectionOfExcludingForType(owner, feature, []));
            // specific has owner as a general, so the direction In of the feature is found through
            // owner.
            Assert.Equal(FeatureDirectionKind.In, TypeUtils.GetDirectionOfExcludingForType(specific, feature, []));
            // conjugate is the conjugate of owner, which flips the direction, so In is read as
            // Out.
            Assert.Equal(FeatureDirectionKind.Out, TypeUtils.GetDirectionOfExcludingForType(conjugate, feature, []));
            // A type unrelated to owner gives None.
            Assert.Equal(FeatureDirectionKind.None, TypeUtils.GetDirectionOfExcludingForType(Doubles.Type(), feature, []));
        }

        [Fact]
        public void ImpliedGeneralTypesKeepOnlyWhatTheOwnedGeneralsLack()
        {
            var a = Doubles.Type();
            var owned = Doubles.Type(a);
            var below = Doubles.Type(owned);
            var type = Doubles.Type(owned);
            var b = Doubles.Type(a);

            // a is already a supertype of type through owned, so it is dropped.
            Assert.Empty(TypeUtils.GetNonRedundantImpliedGeneralTypesForType(type, [a]));
            // below specializes owned but is not a supertype of type, so it is kept.
            Assert.Equal(new[] { below }, TypeUtils.GetNonRedundantImpliedGeneralTypesForType(type, [below]));
            // b specializes a, so a is redundant beside b in either order; a fresh type has no
            // owned generals to prune against.
            Assert.Equal(new[] { b }, TypeUtils.GetNonRedundantImpliedGeneralTypesForType(Doubles.Type(), [a, b]));
            Assert.Equal(new[] { b }, TypeUtils.GetNonRedundantImpliedGeneralTypesForType(Doubles.Type(), [b, a]));
        }

        #endregion

        #region memberships

        [Fact]
        public void InheritedMembershipsComeFromSupertypesAndTheOriginal()
        {
            var fromGeneral = Doubles.Membership("g");
            var implied = Doubles.Membership("implied");
            // implied is marked IsImplied; the last flag of GetInheritedMembershipsForType decides
            // whether it is kept.
            implied.IsImplied = true;
            var fromOriginal = Doubles.Membership("o");
            var fromExcluded = Doubles.Membership("e");
            var general = Doubles.Type();
            general.Membership.Returns(new List<IMembership> { fromGeneral, implied });
            var excluded = Doubles.Type();
            excluded.Membership.Returns(new List<IMembership> { fromExcluded });
            var original = Doubles.Type();
            original.Membership.Returns(new List<IMembership> { fromOriginal });
            var type = Doubles.Type(general, excluded);
            // type is also the conjugate of original, whose memberships are inherited after those
            // of the generals.
            Doubles.Conjugate(type, original);

            // excluded is in the exclusion list, so its membership e is left out; the order is the
            // general's memberships, then the original's.
            Assert.Equal(new[] { fromGeneral, implied, fromOriginal }, TypeUtils.GetInheritedMembershipsForType(type, [excluded], false));
            // With the flag set, the implied membership is dropped.
            Assert.Equal(new[] { fromGeneral, fromOriginal }, TypeUtils.GetInheritedMembershipsForType(type, [excluded], true));
        }

        [Fact]
        public void VisibleMembershipsAddPublicInheritedOnesUnlessIncludeAll()
        {
            var own = Doubles.Membership("own");
            var inheritedPublic = Doubles.Membership("p");
            var inheritedPrivate = Doubles.Membership("q", VisibilityKind.Private);
            var general = Doubles.Type();
            general.Membership.Returns(new List<IMembership> { inheritedPublic, inheritedPrivate });
            var type = Doubles.Type(general);
            // own is set as both the owned and the full membership list, so inherited memberships
            // come only through general.
            type.OwnedMembership.Returns(new List<IMembership> { own });
            type.Membership.Returns(new List<IMembership> { own });

            // Visible memberships are the public owned ones, then the public inherited ones; the
            // private inherited q is left out.
            Assert.Equal(new[] { own, inheritedPublic }, TypeUtils.GetVisibleMembershipsForType(type, [], false, false));
            // With the include flag set, the private inherited membership is added as well.
            Assert.Equal(new[] { own, inheritedPublic, inheritedPrivate }, TypeUtils.GetVisibleMembershipsForType(type, [], false, true));
        }

        #endregion

        #region TypeUtils<factory>

        /// <summary>
        /// Finds the feature a membership double was given to own, from its single recorded
        /// AddOwnedRelatedElement call.
        /// </summary>
        private static IFeature OwnedFeatureOf(IRelationship membership) =>
            (IFeature)membership.ReceivedCalls().Single(c => c.GetMethodInfo().Name == nameof(IRelationship.AddOwnedRelatedElement)).GetArguments()[0];

        [Fact]
        public void AddOwnedFeatureToPutsTheFeatureInAFeatureMembership()
        {
            var type = Substitute.For<IType>();
            var feature = Substitute.For<IFeature>();

            // The membership comes from TestFactory; type owns it and it owns feature.
            var membership = TypeUtils<TestFactory>.AddOwnedFeatureTo(type, feature);

            type.Received().AddOwnedRelationship(membership);
            membership.Received().AddOwnedRelatedElement(feature);
        }

        [Fact]
        public void BoundFeaturesGetTheValueOnlyWhenThereIsOne()
        {
            var type = Substitute.For<IType>();
            var value = Substitute.For<IExpression>();
            var given = Substitute.For<IFeatureMembership>();

            // A membership that is passed in is used instead of a new one and is returned.
            Assert.Same(given, TypeUtils<TestFactory>.AddBoundFeatureTo(type, value, given));
            var unbound = TypeUtils<TestFactory>.AddBoundFeatureTo(type, null);

            OwnedFeatureOf(given).Received().AddFeatureValue(value);
            // With a null value no feature value is added, yet the feature and its membership are
            // still created and owned by type.
            OwnedFeatureOf(unbound).DidNotReceive().AddFeatureValue(Arg.Any<IExpression>());
            type.Received().AddOwnedRelationship(given);
            type.Received().AddOwnedRelationship(unbound);
        }

        [Fact]
        public void AddOwnedParameterToUsesAParameterMembership()
        {
            var type = Substitute.For<IType>();
            var value = Substitute.For<IExpression>();

            // The result is assigned to IParameterMembership, so the membership the helper creates
            // has to be of that kind.
            IParameterMembership membership = TypeUtils<TestFactory>.AddOwnedParameterTo(type, value);

            // The new parameter feature is bound to value.
            OwnedFeatureOf(membership).Received().AddFeatureValue(value);
            type.Received().AddOwnedRelationship(membership);
        }

        [Fact]
        public void OwnedParametersSkipNullsAndOtherFeatures()
        {
            var plain = Substitute.For<IFeature>();
            var parameter = Substitute.For<IFeature>();
            parameter.IsParameter().Returns(true);
            var result = Substitute.For<IFeature>();
            result.IsParameter().Returns(true);
            result.IsResultParameter().Returns(true);
            var type = Substitute.For<IType>();
            // A null sits among the owned features; only features that report IsParameter are
            // kept, in their order.
            type.OwnedFeature.Returns(new List<IFeature> { plain, null, parameter, result });
            // GetOwnedParameters on the double calls back into the helper, so the result-parameter
            // lookup runs the real code.
            type.GetOwnedParameters().Returns(_ => TypeUtils<TestFactory>.GetOwnedParametersOf(type));

            Assert.Equal(new[] { parameter, result }, TypeUtils<TestFactory>.GetOwnedParametersOf(type));
            // result is the only parameter that reports IsResultParameter.
            Assert.Same(result, TypeUtils<TestFactory>.GetOwnedResultParameterOf(type));
            type.OwnedFeature.Returns(new List<IFeature> { parameter });
            // With no result parameter among the owned features, the lookup gives null.
            Assert.Null(TypeUtils<TestFactory>.GetOwnedResultParameterOf(type));
        }

        #endregion
    }
}
