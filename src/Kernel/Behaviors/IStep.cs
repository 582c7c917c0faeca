/*
 * Extends IFeature with two ordered, indexable read-only lists: the behaviors of type IBehavior
 * and the parameters of type IFeature. Both are serialized under their camelCase keys and skipped
 * when null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace KerML_Interfaces.Kernel.Behaviors
{
    public interface IStep : IFeature
    {
        [JsonProperty("behavior", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IReadOnlyList<IBehavior> Behavior { get; }
        /// <summary>
        /// Same name, JSON key and type as IBehavior.Parameter; IExpression and IItemFlow inherit
        /// this declaration through IStep.
        /// </summary>
        [JsonProperty("parameter", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        IReadOnlyList<IFeature> Parameter { get; }
    }
}
