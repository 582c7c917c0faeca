/*
 * Specializes IFeatureMembership with one settable IFeature, OwnedMemberParameter, which is
 * serialized as ownedMemberParameter and omitted from JSON when it is null.
 */
using System.ComponentModel.DataAnnotations;
using KerML_Interfaces.Core.Features;
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Behaviors
{
    public interface IParameterMembership : IFeatureMembership
    {
		[JsonProperty("ownedMemberParameter", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IFeature OwnedMemberParameter { get; set; }

    }
}
