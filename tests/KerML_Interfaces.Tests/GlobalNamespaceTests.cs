/*
 * Builds a GlobalNamespace from two root namespaces and checks which packages get indexed and that
 * qualified names resolve through those packages.
 */
using System.Collections.Generic;
using KerML_Interfaces.Kernel.Packages;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using NSubstitute;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class GlobalNamespaceTests
    {
        [Fact]
        public void ResolvesRootPackagesAndNamesInsideThem()
        {
            var package = Substitute.For<IPackage>();
            package.Name.Returns("P");
            var x = Substitute.For<IMembership>();
            package.Resolve("x").Returns(x);
            var root = Substitute.For<INamespace>();
            // A null OwningNamespace makes root a top-level namespace; owned gets no such setup.
            root.OwningNamespace.Returns((INamespace)null);
            root.Member.Returns(new List<IElement> { package, Substitute.For<IElement>() });
            var nested = Substitute.For<IPackage>();
            nested.Name.Returns("Nested");
            var owned = Substitute.For<INamespace>();
            owned.Member.Returns(new List<IElement> { nested });
            var global = new GlobalNamespace();

            global.AddRootNamespaces([root, owned]);

            // Only P is indexed: Nested sits in the namespace whose owner is not null, and root's
            // other member is not a package.
            Assert.Equal(["P"], global.Packages.Keys);
            Assert.Same(package.OwningMembership, global.Resolve("P"));
            // "P::x" goes to package P, which resolves x; an unknown first segment gives null
            // rather than an error.
            Assert.Same(x, global.Resolve("P::x"));
            Assert.Null(global.Resolve("Q::x"));
            Assert.Null(global.Resolve("Q"));
        }
    }
}
