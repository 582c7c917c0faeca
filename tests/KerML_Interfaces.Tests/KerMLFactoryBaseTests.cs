/*
 * Exercises KerMLFactoryBase through TestFactory: interface lookup by kind name or grammar alias,
 * implementation lookup from the subclass map, and how each CreateInstanceOfType overload reaches
 * the two string overloads that TestFactory records. The last test builds a feature typing through
 * FeatureUtils with the same factory.
 */
using System;
using System.Reflection;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using NSubstitute;
using Xunit;

namespace KerML_Interfaces.Tests
{
    public class KerMLFactoryBaseTests
    {
        [Fact]
        public void GetInterfaceTakesKindNamesAndGrammarAliases()
        {
            var factory = new TestFactory();

            Assert.Equal(typeof(IType), factory.GetInterface("Type"));
            // "Argument" is an alias for Feature, so the reverse lookup gives the kind name
            // "Feature", not the alias.
            Assert.Equal(typeof(IFeature), factory.GetInterface("Argument"));
            Assert.Equal("Feature", factory.GetNameOfInterfaceType(factory.GetInterface("Argument")));
            Assert.Null(factory.GetInterface("NoSuchKind"));
            Assert.Throws<ArgumentNullException>(() => factory.GetInterface(null));
        }

        [Fact]
        public void EveryMappedNameGivesAnInterface()
        {
            var factory = new TestFactory();
            // InterfaceToName is non-public, so it is read by reflection; each name in it must map
            // back to the same interface through GetInterface.
            var names = (System.Collections.Generic.Dictionary<Type, string>)typeof(KerMLFactoryBase)
                .GetProperty("InterfaceToName", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(factory);

            foreach (var (type, name) in names)
            {
                Assert.Equal(type, factory.GetInterface(name));
            }
        }

        [Fact]
        public void GetTypeReadsTheSubclassImplementations()
        {
            var factory = new TestFactory();

            Assert.Equal(typeof(object), factory.GetType("Feature"));
            // Type has an interface but no entry in NameToImplementation, so GetType gives null
            // instead of throwing.
            Assert.Null(factory.GetType("Type"));
        }

        [Fact]
        public void CreateOverloadsHandOnTheKindNameAndTheGuidText()
        {
            var factory = new TestFactory();
            var id = Guid.NewGuid();

            Assert.IsAssignableFrom<IFeature>(factory.CreateInstanceOfType<IFeature>());
            Assert.IsAssignableFrom<IType>(factory.CreateInstanceOfType(typeof(IType)));
            factory.CreateInstanceOfType<IFeature>(id);
            factory.CreateInstanceOfType(typeof(IFeature), id);
            factory.CreateInstanceOfType("Feature", id);
            factory.CreateInstanceOfType<IFeature>("e1");

            // Every overload ends in CreateInstanceOfType(string), so Names gets one entry for
            // each of the six calls. Only the four overloads that take an id pass through the
            // string-and-id override, and the Guid ones hand on id.ToString().
            Assert.Equal(new[] { "Feature", "Type", "Feature", "Feature", "Feature", "Feature" }, factory.Names);
            Assert.Equal(new[] { id.ToString(), id.ToString(), id.ToString(), "e1" }, factory.Ids);
        }

        [Fact]
        public void GenericCreateGivesNullForAnElementOfAnotherKind()
        {
            // Make returns a plain element that is not an IFeature, so the generic overload gives
            // null for the mismatch.
            var factory = new TestFactory { Make = _ => Substitute.For<IElement>() };

            Assert.Null(factory.CreateInstanceOfType<IFeature>());
        }

        [Fact]
        public void AddFeatureTypingToTypesTheFeature()
        {
            var feature = Substitute.For<IFeature>();
            var type = Substitute.For<IType>();

            // The typing comes from the factory, is owned by feature and targets type.
            var typing = FeatureUtils<TestFactory>.AddFeatureTypingTo(feature, type);

            feature.Received().AddOwnedRelationship(typing);
            typing.Received().AddTarget(type);
        }
    }
}
