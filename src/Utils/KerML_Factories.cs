/*
 * Translates between KerML interface types and metaclass names, and creates elements through a
 * subclass-supplied factory. A typed request goes through InterfaceToName to get a name, and Guid
 * ids are turned into strings. The request then reaches one of two abstract CreateInstanceOfType
 * methods. NameToImplementation, supplied by the subclass, backs GetType. NameToInterface also
 * accepts extra names that fold several spellings onto one interface. FeatureUtils<T> uses a
 * factory of this kind to attach a feature typing to a feature.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Annotations;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Core.Classifiers;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel;
using KerML_Interfaces.Kernel.Behaviors;
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Kernel.Expressions;
using KerML_Interfaces.Kernel.Interactions;
using KerML_Interfaces.Kernel.FeatureValues;
using KerML_Interfaces.Kernel.Multiplicities;
using KerML_Interfaces.Kernel.Metadata;
using KerML_Interfaces.Kernel.Packages;
using KerML_Interfaces.Kernel.Classes;
using KerML_Interfaces.Kernel.Associations;

namespace KerML_Interfaces.Utils
{
    /// <summary>
    /// Static per closed type: each factory class used as T gets its own FeatureUtils type and
    /// therefore its own single factory instance.
    /// </summary>
    public static class FeatureUtils<T> where T : KerMLFactoryBase, new()
    {
        /// <summary>
        /// Created once, on first use of FeatureUtils&lt;T&gt;, through the parameterless
        /// constructor that the new() constraint requires. It is shared by every call for that T.
        /// </summary>
        private static T factory = new T();

        /// <summary>
        /// Creates a FeatureTyping relationship, makes the feature its owner and points it at the
        /// type. It returns that same relationship object.
        /// </summary>
        public static IFeatureTyping AddFeatureTypingTo(IFeature feature, IType type)
        {
            // Resolves through InterfaceToName to the name "FeatureTyping". If the concrete
            // factory yields nothing for that name, or the result is not an IFeatureTyping, ft is
            // null.
            var ft = factory.CreateInstanceOfType<IFeatureTyping>();
            // Ownership is attached before the target is set. Both calls act on the relationship
            // object that is returned.
            feature.AddOwnedRelationship(ft);
            ft.AddTarget(type);
            return ft;
        }

    }


    /// <summary>
    /// Base for element factories. Subclasses create elements from a metaclass name. This class
    /// turns interface types and Guids into those names and string ids before handing them on.
    /// </summary>
    public abstract class KerMLFactoryBase
    {

        /// <summary>
        /// Creates an element for a metaclass name such as "Feature". Every typed or Guid overload
        /// below ends in this method or in the two-argument form.
        /// </summary>
        public abstract IElement CreateInstanceOfType(string typeName);

        /// <summary>
        /// Same as the one-argument form but with a caller-chosen element id. The Guid overloads
        /// pass that id as Guid.ToString().
        /// </summary>
        public abstract IElement CreateInstanceOfType(string typeName, string Id);


        /// <summary>
        /// Name-to-implementation table used by GetType(string). Nothing in this class assigns it,
        /// so the base getter yields null and a subclass must override it before GetType is called.
        /// </summary>
        protected virtual Dictionary<string, Type> NameToImplementation
        {
            get;
        }


        /// <summary>
        /// Maps each interface to its metaclass name and is used by every typed
        /// CreateInstanceOfType overload. An interface missing from here maps to a null name.
        /// </summary>
        protected virtual Dictionary<Type, string> InterfaceToName
        {
            get
            {
                // A new dictionary is built on each read of the property, so every lookup
                // allocates the whole table. Keys must stay unique, because the collection
                // initializer calls Add.
                return new Dictionary<Type, string>
            {
                { typeof(IElement), "Element" },
                { typeof(IRelationship), "Relationship" },
                { typeof(IAnnotatingElement), "AnnotatingElement" },
                { typeof(IAnnotation), "Annotation" },
                { typeof(IComment), "Comment" },
                { typeof(IDocumentation), "Documentation" },
                { typeof(ITextualRepresentation), "TextualRepresentation" },
                { typeof(IImport), "Import" },
                { typeof(IMembership), "Membership" },
                { typeof(IMembershipImport), "MembershipImport" },
                { typeof(INamespace), "Namespace" },
                { typeof(INamespaceImport), "NamespaceImport" },
                { typeof(VisibilityKind), "VisibilityKind" },
                { typeof(IOwningMembership), "OwningMembership" },
                { typeof(IConjugation), "Conjugation" },
                { typeof(IDifferencing), "Differencing" },
                { typeof(IDisjoining), "Disjoining" },
                { typeof(IIntersecting), "Intersecting" },
                { typeof(ISpecialization), "Specialization" },
                { typeof(IUnioning), "Unioning" },
                { typeof(FeatureDirectionKind), "FeatureDirectionKind" },
                { typeof(IFeatureMembership), "FeatureMembership" },
                { typeof(IMultiplicity), "Multiplicity" },
                { typeof(IType), "Type" },
                { typeof(IClassifier), "Classifier" },
                { typeof(ISubclassification), "Subclassification" },
                { typeof(IEndFeatureMembership), "EndFeatureMembership" },
                { typeof(IFeature), "Feature" },
                { typeof(IFeatureChaining), "FeatureChaining" },
                { typeof(IFeatureInverting), "FeatureInverting" },
                { typeof(IFeatureTyping), "FeatureTyping" },
                { typeof(IFeaturing), "Featuring" },
                { typeof(IRedefinition), "Redefinition" },
                { typeof(IReferenceSubsetting), "ReferenceSubsetting" },
                { typeof(ISubsetting), "Subsetting" },
                { typeof(ITypeFeaturing), "TypeFeaturing" },
                { typeof(IDataType), "DataType" },
                { typeof(IClass), "Class" },
                { typeof(IStructure), "Structure" },
                { typeof(IAssociation), "Association" },
                { typeof(IAssociationStructure), "AssociationStructure" },
                { typeof(IBindingConnector), "BindingConnector" },
                { typeof(IConnector), "Connector" },
                { typeof(ISuccession), "Succession" },
                { typeof(IBehavior), "Behavior" },
                { typeof(IStep), "Step" },
                { typeof(IParameterMembership), "ParameterMembership" },
                { typeof(IBooleanExpression), "BooleanExpression" },
                { typeof(IExpression), "Expression" },
                { typeof(IFunction), "Function" },
                { typeof(IInvariant), "Invariant" },
                { typeof(IPredicate), "Predicate" },
                { typeof(IResultExpressionMembership), "ResultExpressionMembership" },
                { typeof(IReturnParameterMembership), "ReturnParameterMembership" },
                { typeof(IFeatureChainExpression), "FeatureChainExpression" },
                { typeof(IFeatureReferenceExpression), "FeatureReferenceExpression" },
                { typeof(ILiteralExpression), "LiteralExpression" },
                { typeof(ILiteralInfinity), "LiteralInfinity" },
                { typeof(ILiteralInteger), "LiteralInteger" },
                { typeof(ILiteralRational), "LiteralRational" },
                { typeof(ILiteralString), "LiteralString" },
                { typeof(IMetadataAccessExpression), "MetadataAccessExpression" },
                { typeof(INullExpression), "NullExpression" },
                { typeof(IOperatorExpression), "OperatorExpression" },
                { typeof(ISelectExpression), "SelectExpression" },
                { typeof(IItemFeature), "ItemFeature" },
                { typeof(IItemFlow), "ItemFlow" },
                { typeof(IItemFlowEnd), "ItemFlowEnd" },
                { typeof(IInteraction), "Interaction" },
                { typeof(ISuccessionItemFlow), "SuccessionItemFlow" },
                { typeof(IFeatureValue), "FeatureValue" },
                { typeof(IMultiplicityRange), "MultiplicityRange" },
                { typeof(IMetaclass), "Metaclass" },
                { typeof(IMetadataFeature), "MetadataFeature" },
                { typeof(IElementFilterMembership), "ElementFilterMembership" },
                { typeof(ILibraryPackage), "LibraryPackage" },
                { typeof(IPackage), "Package" },
                { typeof(IInvocationExpression), "InvocationExpression" }
            };
            }
        }

        /// <summary>
        /// Name-to-interface table used by GetInterface. Besides the metaclass names it accepts
        /// further names that fold onto an existing interface, e.g. "BinaryOperatorExpression" and
        /// "ConditionalExpression" both give IOperatorExpression. So it is not the exact inverse of
        /// InterfaceToName: GetNameOfInterfaceType(typeof(IOperatorExpression)) returns
        /// "OperatorExpression".
        /// </summary>
        protected virtual Dictionary<string, Type> NameToInterface
        {
            get
            {
                // Rebuilt on every read. Keys must stay unique, since the collection initializer
                // calls Add and a repeated key throws ArgumentException each time the property is
                // read.
                return new Dictionary<string, Type>
                {
                    { "Element", typeof(IElement) },
                    { "Relationship", typeof(IRelationship) },
                    { "AnnotatingElement", typeof(IAnnotatingElement) },
                    { "Annotation", typeof(IAnnotation) },
                    { "Comment", typeof(IComment) },
                    { "Documentation", typeof(IDocumentation) },
                    { "TextualRepresentation", typeof(ITextualRepresentation) },
                    { "Import", typeof(IImport) },
                    { "Membership", typeof(IMembership) },
                    { "MembershipImport", typeof(IMembershipImport) },
                    { "Namespace", typeof(INamespace) },
                    { "NamespaceImport", typeof(INamespaceImport) },
                    { "VisibilityKind", typeof(VisibilityKind) },
                    { "OwningMembership", typeof(IOwningMembership) },
                    { "Conjugation", typeof(IConjugation) },
                    { "Differencing", typeof(IDifferencing) },
                    { "Disjoining", typeof(IDisjoining) },
                    { "Intersecting", typeof(IIntersecting) },
                    { "Specialization", typeof(ISpecialization) },
                    { "Unioning", typeof(IUnioning) },
                    { "FeatureDirectionKind", typeof(FeatureDirectionKind) },
                    { "FeatureMembership", typeof(IFeatureMembership) },
                    { "Multiplicity", typeof(IMultiplicity) },
                    { "Type", typeof(IType) },
                    { "Classifier", typeof(IClassifier) },
                    { "Subclassification", typeof(ISubclassification) },
                    { "EndFeatureMembership", typeof(IEndFeatureMembership) },
                    { "Feature", typeof(IFeature) },
                    { "FeatureChaining", typeof(IFeatureChaining) },
                    { "FeatureInverting", typeof(IFeatureInverting) },
                    { "FeatureTyping", typeof(IFeatureTyping) },
                    { "Featuring", typeof(IFeaturing) },
                    { "Redefinition", typeof(IRedefinition) },
                    { "ReferenceSubsetting", typeof(IReferenceSubsetting) },
                    { "Subsetting", typeof(ISubsetting) },
                    { "TypeFeaturing", typeof(ITypeFeaturing) },
                    { "DataType", typeof(IDataType) },
                    { "Class", typeof(IClass) },
                    { "Structure", typeof(IStructure) },
                    { "Association", typeof(IAssociation) },
                    { "AssociationStructure", typeof(IAssociationStructure) },
                    { "BindingConnector", typeof(IBindingConnector) },
                    { "Connector", typeof(IConnector) },
                    { "Succession", typeof(ISuccession) },
                    { "Behavior", typeof(IBehavior) },
                    { "Step", typeof(IStep) },
                    { "ParameterMembership", typeof(IParameterMembership) },
                    { "BooleanExpression", typeof(IBooleanExpression) },
                    { "Expression", typeof(IExpression) },
                    { "Function", typeof(IFunction) },
                    { "Invariant", typeof(IInvariant) },
                    { "Predicate", typeof(IPredicate) },
                    { "ResultExpressionMembership", typeof(IResultExpressionMembership) },
                    { "ReturnParameterMembership", typeof(IReturnParameterMembership) },
                    { "FeatureChainExpression", typeof(IFeatureChainExpression) },
                    { "FeatureReferenceExpression", typeof(IFeatureReferenceExpression) },
                    { "LiteralExpression", typeof(ILiteralExpression) },
                    { "LiteralInfinity", typeof(ILiteralInfinity) },
                    { "LiteralInteger", typeof(ILiteralInteger) },
                    { "LiteralRational", typeof(ILiteralRational) },
                    { "LiteralString", typeof(ILiteralString) },
                    { "MetadataAccessExpression", typeof(IMetadataAccessExpression) },
                    { "NullExpression", typeof(INullExpression) },
                    { "OperatorExpression", typeof(IOperatorExpression) },
                    { "SelectExpression", typeof(ISelectExpression) },
                    { "ItemFeature", typeof(IItemFeature) },
                    { "ItemFlow", typeof(IItemFlow) },
                    { "ItemFlowEnd", typeof(IItemFlowEnd) },
                    { "Interaction", typeof(IInteraction) },
                    { "SuccessionItemFlow", typeof(ISuccessionItemFlow) },
                    { "FeatureValue", typeof(IFeatureValue) },
                    { "MultiplicityRange", typeof(IMultiplicityRange) },
                    { "Metaclass", typeof(IMetaclass) },
                    { "MetadataFeature", typeof(IMetadataFeature) },
                    { "ElementFilterMembership", typeof(IElementFilterMembership) },
                    { "LibraryPackage", typeof(ILibraryPackage) },
                    { "Package", typeof(IPackage) },
                    { "OwnedSubsetting", typeof(ISubsetting) },
                    { "OwnedReferenceSubsetting", typeof(IReferenceSubsetting) },
                    { "OwnedFeatureChain", typeof(IFeature) },
                    { "FeatureChain", typeof(IFeature) },
                    { "OwnedFeatureChaining", typeof(IFeatureChaining) },
                    { "OwnedExpressionReferenceMember", typeof(IFeatureMembership) },
                    { "OwnedExpressionReference", typeof(IFeatureReferenceExpression) },
                    { "OwnedExpressionMember", typeof(IFeatureMembership) },
                    { "OwnedExpression", typeof(IExpression) },
                    { "ConditionalExpression", typeof(IOperatorExpression) },
                    { "ConditionalBinaryOperatorExpression", typeof(IOperatorExpression) },
                    { "BinaryOperatorExpression", typeof(IOperatorExpression) },
                    { "UnaryOperatorExpression", typeof(IOperatorExpression) },
                    { "ClassificationExpression", typeof(IOperatorExpression) },
                    { "MetaclassificationExpression", typeof(IOperatorExpression) },
                    { "ArgumentMember", typeof(IParameterMembership) },
                    { "Argument", typeof(IFeature) },
                    { "ArgumentValue", typeof(IFeatureValue) },
                    { "ArgumentExpressionMember", typeof(IFeatureMembership) },
                    { "ArgumentExpression", typeof(IFeature) },
                    { "ArgumentExpressionValue", typeof(IFeatureValue) },
                    { "MetadataArgumentMember", typeof(IParameterMembership) },
                    { "MetadataArgument", typeof(IFeature) },
                    { "MetadataValue", typeof(IFeatureValue) },
                    { "MetadataReference", typeof(IMetadataAccessExpression) },
                    { "ExtentExpression", typeof(IOperatorExpression) },
                    { "TypeReferenceMember", typeof(IFeatureMembership) },
                    { "TypeResultMember", typeof(IParameterMembership) },
                    { "TypeReference", typeof(IFeature) },
                    { "ReferenceTyping", typeof(IFeatureTyping) },
                    { "NullCoalescingExpression", typeof(IOperatorExpression) },
                    { "InvocationExpression", typeof(IInvocationExpression) }
                };
            }
        }

        /// <summary>
        /// Looks a metaclass name up in the subclass's implementation table. An unknown name gives
        /// null rather than an exception, while a null name throws.
        /// </summary>
        public Type GetType(string typename)
        {
            if (typename == null)
            {
                throw new ArgumentNullException(nameof(typename));
            }
            if (!NameToImplementation.TryGetValue(typename, out var type))
            {
                return null;
            }
            return type;
        }

        /// <summary>
        /// Maps a name, including the extra spellings, to its interface. E.g. "ReferenceTyping"
        /// gives IFeatureTyping, and an unlisted name gives null.
        /// </summary>
        public Type GetInterface(string typename)
        {
            if (typename == null)
            {
                throw new ArgumentNullException(nameof(typename));
            }
            if (!NameToInterface.TryGetValue(typename, out var type))
            {
                return null;
            }
            return type;
        }

        /// <summary>
        /// Chains the two tables: interface to name through InterfaceToName, then name to
        /// implementation through NameToImplementation. E.g. IFeature goes to "Feature" and then to
        /// whatever type the subclass lists under that key.
        /// </summary>
        private Type GetType(Type sysmltype)
        {
            // Get the name corresponding to the SysML type
            var typename = GetNameOfInterfaceType(sysmltype);
            // This guard is needed because GetType(string) throws on a null name. With it, an
            // unmapped interface returns null instead.
            if (typename == null)
            {
                return null;
            }
            return GetType(typename);
        }

        /// <summary>
        /// Generic shorthand for the Type overload above.
        /// </summary>
        private Type GetType<T>()
        {
            return GetType(typeof(T));
        }

        /// <summary>
        /// Reverse lookup used by every typed factory overload. TryGetValue leaves the out value
        /// null on a miss, so an unlisted type yields null. A null Type throws
        /// ArgumentNullException from the dictionary.
        /// </summary>
        public string GetNameOfInterfaceType(Type sysmltype)
        {
            InterfaceToName.TryGetValue(sysmltype, out var type);
            return type;
        }

        /// <summary>
        /// Creates an element from its interface type. typeof(T) becomes a name, the subclass
        /// builds the element, and the as cast returns null if the result does not implement T.
        /// </summary>
        public T CreateInstanceOfType<T>()
            where T : class, IElement
        {
            var typename = GetNameOfInterfaceType(typeof(T));
            // If T is not in InterfaceToName, typename is null and is passed on unchanged. What
            // happens then is up to the subclass.
            return CreateInstanceOfType(typename) as T;
        }

        /// <summary>
        /// Variant for callers that hold the interface only as a run-time Type. It returns the
        /// element without any cast.
        /// </summary>
        public IElement CreateInstanceOfType(Type interfaceType)
        {
            var typename = GetNameOfInterfaceType(interfaceType);
            return CreateInstanceOfType(typename);
        }

        /// <summary>
        /// Same flow as the parameterless generic form, but with a caller-supplied string id that
        /// reaches the two-argument abstract method.
        /// </summary>
        public T CreateInstanceOfType<T>(string elementId)
            where T : class, IElement
        {
            var typename = GetNameOfInterfaceType(typeof(T));
            return CreateInstanceOfType(typename, elementId) as T;
        }

        /// <summary>
        /// Takes a Guid id, e.g. one from DeterministicGuidFromString. Overload resolution picks
        /// CreateInstanceOfType(string, Guid) below, which converts the Guid to text.
        /// </summary>
        public T CreateInstanceOfType<T>(System.Guid id)
            where T : class, IElement
        {
            var typename = GetNameOfInterfaceType(typeof(T));
            return CreateInstanceOfType(typename, id) as T;
        }


        /// <summary>
        /// Guid.ToString() uses the default hyphenated 32-digit form, so the same Guid always
        /// produces the same id string for the subclass.
        /// </summary>
        public IElement CreateInstanceOfType(Type interfaceType, Guid Id)
        {
            var typename = GetNameOfInterfaceType(interfaceType);
            return CreateInstanceOfType(typename, Id.ToString());
        }

        /// <summary>
        /// Bridge from a Guid to the abstract string-id method. The other Guid overloads end here
        /// or convert the same way, so ids reach the subclass in one format.
        /// </summary>
        public IElement CreateInstanceOfType(string typeName, Guid id)
        {
            return CreateInstanceOfType(typeName, id.ToString());
        }
    }
}
