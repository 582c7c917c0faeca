/*
 * Specializes IComment with a read-only DocumentedElement, serialized as documentedElement and
 * left out when null.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Annotations
{
    public interface IDocumentation : IComment
    {
        [JsonProperty("documentedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IElement DocumentedElement { get; }
    }
}
