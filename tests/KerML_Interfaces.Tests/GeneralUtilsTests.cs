/*
 * Checks three GeneralUtils helpers against NSubstitute doubles: when two memberships count as
 * distinguishable, how EnsureType passes or rejects an element, and how a deterministic id is
 * built from container, kind and name. Memberships come from Doubles.Membership, so each has a
 * name, public visibility and a member element.
 */
using System;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using NSubstitute;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class GeneralUtilsTests
    {
        /// <summary>
        /// Wraps element in a membership with the given name; a null short name leaves the
        /// membership with its name alone.
        /// </summary>
        private static IMembership Member(IElement element, string name, string shortName = null)
        {
            var membership = Doubles.Membership(name, element: element);
            membership.MemberShortName = shortName;
            return membership;
        }

        [Fact]
        public void SameKindMembershipsCollideOnASharedName()
        {
            var feature = Substitute.For<IFeature>();
            var one = Member(feature, "x", "s");

            // Same element kind plus a shared name or short name makes the pair indistinguishable:
            // "x" matches the name of one and "s" matches its short name.
            Assert.False(GeneralUtils.AreMembershipsDistinguishable(one, Member(feature, "x")));
            Assert.False(GeneralUtils.AreMembershipsDistinguishable(one, Member(feature, "s")));
            Assert.True(GeneralUtils.AreMembershipsDistinguishable(one, Member(feature, "y")));
            // A Specialization element under the same name "x" is distinguishable, so the kind of
            // element takes part in the check; a null second membership also counts as
            // distinguishable.
            Assert.True(GeneralUtils.AreMembershipsDistinguishable(one, Member(Substitute.For<ISpecialization>(), "x")));
            Assert.True(GeneralUtils.AreMembershipsDistinguishable(one, null));
        }

        [Fact]
        public void EnsureTypePassesNullAndTheRightTypeAndNamesTheProperty()
        {
            var feature = Substitute.For<IFeature>();

            Assert.Null(GeneralUtils.EnsureType<IFeature>(null, "Owner"));
            Assert.Same(feature, GeneralUtils.EnsureType<IType>(feature, "Owner"));
            // A Feature that is not a Specialization is rejected, and the error message carries
            // the property name passed in.
            var error = Assert.Throws<ArgumentException>(() => GeneralUtils.EnsureType<ISpecialization>(feature, "Owner"));
            Assert.Contains("Owner", error.Message);
        }

        [Fact]
        public void InstanceGuidsHashContainerTypeAndName()
        {
            var id = GeneralUtils.MakeGuidFromInstanceInformation("c1", "Feature", "x");

            // The id is the deterministic Guid of the text "container>kind:name", so equal inputs
            // give equal ids and a changed name gives another.
            Assert.Equal(GeneralUtils.DeterministicGuidFromString("c1>Feature:x"), id);
            Assert.Equal(id, GeneralUtils.MakeGuidFromInstanceInformation("c1", "Feature", "x"));
            Assert.NotEqual(id, GeneralUtils.MakeGuidFromInstanceInformation("c1", "Feature", "y"));
        }
    }
}
