/*
 * Extends IAnnotatingElement with settable Body and Language strings and a read-only
 * RepresentedElement. It repeats the Body property of IComment but does not inherit IComment.
 */
using Newtonsoft.Json;
using KerML_Interfaces.Utils;

namespace KerML_Interfaces.Root.Annotations
{
    public interface ITextualRepresentation : IAnnotatingElement
    {
        [JsonProperty("body", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string Body { get; set; }
        [JsonProperty("language", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string Language { get; set; }
        [Derived]
        [JsonProperty("representedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IElement RepresentedElement { get; }
    }
}
