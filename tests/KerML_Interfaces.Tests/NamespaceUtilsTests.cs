/*
 * Covers NamespaceUtils: splitting qualified names at the last "::", unquoting and unescaping
 * names, and the visible memberships of a namespace built from its owned memberships, imports and
 * public nested namespaces. It also covers the factory-backed helpers that add members. Namespaces
 * are Doubles whose VisibleMemberships call back into GetVisibleMembershipsForNamespace, so
 * recursion through nested doubles runs the real code.
 */
using System;
using System.Collections.Generic;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using NSubstitute;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class NamespaceUtilsTests
    {
        [Fact]
        public void QualifiedNamesSplitAtTheLastSeparator()
        {
            // "A::B::C" splits into qualification "A::B" and name "C"; a name with no separator
            // has a null qualification.
            Assert.Equal("A::B", NamespaceUtils.QualificationOf("A::B::C"));
            Assert.Null(NamespaceUtils.QualificationOf("C"));
            Assert.Equal("B", NamespaceUtils.UnqualifiedNameOf("A::B"));
        }

        [Fact]
        public void UnrestrictedNamesLoseTheirQuotesAndEscapes()
        {
            Assert.Equal("my name", NamespaceUtils.UnqualifiedNameOf("A::'my name'"));
            // The quotes around an unrestricted name are dropped and \' becomes a plain quote, so
            // 'a\'b' gives a'b.
            Assert.Equal("a'b", NamespaceUtils.UnqualifiedNameOf("A::'a\\'b'"));
        }

        [Theory]
        [InlineData(null)]
        [InlineData(" ")]
        public void BlankQualifiedNamesAreRejected(string name)
        {
            // Null and whitespace-only names throw ArgumentException from both helpers rather than
            // giving an empty result.
            Assert.Throws<ArgumentException>(() => NamespaceUtils.QualificationOf(name));
            Assert.Throws<ArgumentException>(() => NamespaceUtils.UnqualifiedNameOf(name));
        }

        [Fact]
        public void UnescapeResolvesEscapesAndKeepsATrailingBackslash()
        {
            // Traced: \n and \t become control characters, \\ becomes one backslash and \' a
            // quote, and the final lone backslash has nothing to escape, so it stays.
            Assert.Equal("a\nb\tc\\d'e\\", NamespaceUtils.UnescapeKerMLName("a\\nb\\tc\\\\d\\'e\\"));
        }

        [Fact]
        public void VisibleMembershipsArePublicOwnedAndPubliclyImported()
        {
            var shown = Doubles.Membership("shown");
            var hidden = Doubles.Membership("hidden", VisibilityKind.Private);
            var imported = Doubles.Membership("imported");
            var ns = Doubles.Namespace<INamespace>(shown, hidden);
            var publicImport = Substitute.For<IImport>();
            publicImport.Visibility = VisibilityKind.Public;
            publicImport.ImportedMemberships(Arg.Any<List<INamespace>>()).Returns(new List<IMembership> { imported });
            var privateImport = Substitute.For<IImport>();
            privateImport.Visibility = VisibilityKind.Private;
            var privatelyImported = Doubles.Membership("private");
            privateImport.ImportedMemberships(Arg.Any<List<INamespace>>()).Returns(new List<IMembership> { privatelyImported });
            ns.OwnedImport.Returns(new List<IImport> { publicImport, privateImport });

            // After the exclusion list come the recursive flag and the flag that includes
            // non-public memberships, as the calls in this test and the next one show.
            var visible = NamespaceUtils.GetVisibleMembershipsForNamespace(ns, [], false, false);

            // Public owned memberships come first, then those of public imports; the private owned
            // membership and everything from the private import are left out.
            Assert.Equal(new[] { shown, imported }, visible);
            // The exclusion list handed to the public import contains ns itself.
            publicImport.Received().ImportedMemberships(Arg.Is<List<INamespace>>(l => l.Contains(ns)));
            // With the last flag set, every owned membership is visible, the private one included,
            // and no imported ones are added.
            Assert.Equal(new[] { shown, hidden }, NamespaceUtils.GetVisibleMembershipsForNamespace(ns, [], false, true));
        }

        [Fact]
        public void RecursiveVisibilityAddsPublicOwnedNamespaces()
        {
            var inner = Doubles.Membership("inner");
            var nested = Doubles.Namespace<INamespace>(inner);
            var nestedMembership = Doubles.Membership("nested", element: nested);
            // The owning membership of nested is made public, so recursion can reach into it.
            nested.OwningMembership.Returns(Substitute.For<IOwningMembership>());
            nested.OwningMembership.Visibility.Returns(VisibilityKind.Public);
            var ns = Doubles.Namespace<INamespace>(nestedMembership);
            ns.OwnedMember.Returns(new List<IElement> { nested });

            Assert.Equal(new[] { nestedMembership }, NamespaceUtils.GetVisibleMembershipsForNamespace(ns, [], false, false));
            // With recursion on, the public nested namespace adds its own visible membership inner
            // after the membership of nested.
            Assert.Equal(new[] { nestedMembership, inner }, NamespaceUtils.GetVisibleMembershipsForNamespace(ns, [], true, false));
        }

        [Fact]
        public void AddOwnedMemberToOwnsTheElementThroughAFactoryMembership()
        {
            var ns = Substitute.For<INamespace>();
            var element = Substitute.For<IElement>();

            // The membership comes from TestFactory, is owned by ns and owns element.
            var membership = NamespaceUtils<TestFactory>.AddOwnedMemberTo(ns, element);

            ns.Received().AddOwnedRelationship(membership);
            membership.Received().AddOwnedRelatedElement(element);
        }

        [Fact]
        public void AddMemberToOnlyReferencesTheElement()
        {
            var ns = Substitute.For<INamespace>();
            var element = Substitute.For<IElement>();

            var membership = NamespaceUtils<TestFactory>.AddMemberTo(ns, element);

            ns.Received().AddOwnedRelationship(membership);
            Assert.Same(element, membership.MemberElement);
            // AddMemberTo only references element through MemberElement and does not make the
            // membership its owner.
            membership.DidNotReceive().AddOwnedRelatedElement(Arg.Any<IElement>());
        }
    }
}
