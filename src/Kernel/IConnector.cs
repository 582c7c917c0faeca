/*
 * A connector is at once a relationship, a feature and a namespace, so implementers carry all
 * three contracts. Its associations and the features it relates are marked Derived and are
 * read-only.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Kernel.Associations;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IConnector : IRelationship, IFeature, INamespace {
    [JsonProperty(PropertyName = "association", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IAssociation> Association { get; }
    /// <summary>
    /// Connector ends are a list, so their order is part of the contract; the source is a single
    /// feature, while the targets form a collection.
    /// </summary>
    [JsonProperty(PropertyName = "connectorEnd", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyList<IFeature> ConnectorEnd { get; }
    [JsonProperty(PropertyName = "relatedFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> RelatedFeature { get; }
    [JsonProperty(PropertyName = "sourceFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IFeature SourceFeature { get; }
    [JsonProperty(PropertyName = "targetFeature", DefaultValueHandling = DefaultValueHandling.Populate)]
    [Derived]
    IReadOnlyCollection<IFeature> TargetFeature { get; }
}
