/*
 * An association is both a relationship and a classifier. Its ends, related types, single source
 * type and target types are all marked Derived and are read-only through this interface.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Classifiers;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel.Associations;

public interface IAssociation : IRelationship, IClassifier {
    /// <summary>
    /// Exposed as IEnumerable rather than a read-only collection, so counting needs a full
    /// enumeration, and a lazy implementation may recompute the ends on each pass.
    /// </summary>
    [JsonProperty(PropertyName = "associationEnd", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IEnumerable<IFeature> AssociationEnd { get; }
    
    [JsonProperty(PropertyName = "relatedType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IEnumerable<IType> RelatedType { get; }
    
    [JsonProperty(PropertyName = "sourceType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IType SourceType { get; }
    
    [JsonProperty(PropertyName = "targetType", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IEnumerable<IType> TargetType { get; }
}
