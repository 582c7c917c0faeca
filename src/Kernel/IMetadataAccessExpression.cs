/*
 * Expression with a settable referenced element and a MetaclassFeature method that returns an
 * IMetadataFeature.
 */
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Kernel.Metadata;
using KerML_Interfaces.Root;
using Newtonsoft.Json;

namespace KerML_Interfaces.Kernel;

public interface IMetadataAccessExpression : IExpression {
    [JsonProperty(PropertyName = "referencedElement", DefaultValueHandling = DefaultValueHandling.Populate)]
    IElement ReferencedElement { get; set; }

    IMetadataFeature MetaclassFeature();
}
