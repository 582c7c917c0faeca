/*
 * Extends IClass with a parameter list, a step collection and a specialization check. Each
 * property is written to JSON under the camelCase key in its JsonProperty attribute, and it is
 * left out when it holds its type's default, such as null.
 */
using KerML_Interfaces.Core.Classifiers;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Kernel.Classes;
using KerML_Interfaces.Utils;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Behaviors
{
    public interface IBehavior : IClass
    {
        [JsonProperty("parameter", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyList<IFeature> Parameter { get; }
        
        /// <summary>
        /// Step is an IReadOnlyCollection rather than a list, so callers get a count but no index,
        /// unlike Parameter above.
        /// </summary>
        [JsonProperty("step", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived] IReadOnlyCollection<IStep> Step { get; }

        /// <summary>
        /// Returns a flag and hands back a type through generalType. As a C# out parameter,
        /// generalType must be assigned on every return path, even when the result is false.
        /// </summary>
        bool CheckBehaviorSpecialization(out IType generalType);
    }
}
