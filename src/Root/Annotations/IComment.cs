/*
 * Adds two settable strings to IAnnotatingElement, Body and Locale, each omitted from JSON when
 * null.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Annotations
{
    public interface IComment : IAnnotatingElement
    {
        [JsonProperty("body", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string Body { get; set; }
        [JsonProperty("locale", DefaultValueHandling = DefaultValueHandling.Ignore)]
        string Locale { get; set; }
    }
}
