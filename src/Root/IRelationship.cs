/*
 * Extends IElement into a relationship between elements. It has settable Source and Target lists,
 * owned related elements and an owning related element, and a read-only RelatedElement sequence.
 * Add methods put one source, target or owned related element in at a time.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace KerML_Interfaces.Root
{
    public interface IRelationship : IElement
    {
        /// <summary>
        /// Target and Source are IReadOnlyList, so their setters replace a whole list, while
        /// AddTarget and AddSource below add one element each.
        /// </summary>
        [JsonProperty("target", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IElement> Target { get; set; }
        [JsonProperty("source", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IElement> Source { get; set; }
        /// <summary>
        /// Omitted from JSON when false.
        /// </summary>
        [JsonProperty("isImplied", DefaultValueHandling = DefaultValueHandling.Ignore)]
        bool IsImplied { get; set; }
        /// <summary>
        /// Settable alongside AddOwnedRelatedElement below, which adds a single element without
        /// replacing the list.
        /// </summary>
        [JsonProperty("ownedRelatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IElement> OwnedRelatedElement { get; set; }
        [JsonProperty("owningRelatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IElement OwningRelatedElement { get; set; }
        [JsonProperty("relatedElement", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IEnumerable<IElement> RelatedElement { get; }

        void AddOwnedRelatedElement(IElement newOwnedRelatedElement);
        void AddSource(IElement source);
        void AddTarget(IElement target);
    }
}
