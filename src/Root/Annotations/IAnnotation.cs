/*
 * A relationship linking one IElement as AnnotatedElement and one IAnnotatingElement as
 * AnnotatingElement. It adds owning counterparts for both ends. All four properties are settable
 * and are omitted from JSON when null.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Annotations
{
    public interface IAnnotation : IRelationship
    {
        [JsonProperty("annotatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IElement AnnotatedElement { get; set; }
        [JsonProperty("annotatingElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IAnnotatingElement AnnotatingElement { get; set; }
        /// <summary>
        /// Uses the same element types as AnnotatedElement and AnnotatingElement above, but is
        /// serialized under its own owning key.
        /// </summary>
        [JsonProperty("owningAnnotatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IElement OwningAnnotatedElement { get; set; }
        [JsonProperty("owningAnnotatingElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IAnnotatingElement OwningAnnotatingElement { get; set; }
    }
}
