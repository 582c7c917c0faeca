/*
 * Combines IFeature and IAnnotatingElement and exposes a read-only metaclass. It adds methods that
 * evaluate over a sequence of base features, test whether the feature is semantic or syntactic,
 * and return a syntax element.
 */
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root;
using KerML_Interfaces.Root.Annotations;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Metadata
{
    public interface IMetadataFeature : IFeature, IAnnotatingElement
    {
        [JsonProperty("metaclass", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IMetaclass Metaclass { get; }

        /// <summary>
        /// Takes and returns IEnumerable, so neither side promises a count or repeatable iteration.
        /// A caller that walks the result twice should copy it into a list first.
        /// </summary>
        IEnumerable<IElement> EvaluateFeature(IEnumerable<IFeature> basefeature);
        bool IsSemantic();
        bool IsSyntactic();
        IElement SyntaxElement();
    }
}
