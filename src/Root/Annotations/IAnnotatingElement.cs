/*
 * Extends IElement with the elements it annotates, a settable list of annotations, and the
 * annotations it owns. AddAnnotation adds a single annotation.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Annotations
{
    public interface IAnnotatingElement : IElement
    {
        /// <summary>
        /// Shares the JSON key annotatedElement with IAnnotation.AnnotatedElement, but here it is a
        /// read-only sequence of elements rather than a single settable element.
        /// </summary>
        [JsonProperty("annotatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IEnumerable<IElement> AnnotatedElement { get; }
        /// <summary>
        /// IReadOnlyList offers no Add, so code either replaces the whole list through this setter
        /// or calls AddAnnotation to add one annotation.
        /// </summary>
        [JsonProperty("annotation", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IAnnotation> Annotation { get; set; }
        [JsonProperty("ownedAnnotatingRelationship", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IEnumerable<IAnnotation> OwnedAnnotatingRelationship { get; }

        void AddAnnotation(IAnnotation annotation);
    }
}
