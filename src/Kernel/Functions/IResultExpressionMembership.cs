/*
 * Specializes IFeatureMembership with one settable IExpression, OwnedResultExpression, serialized
 * as ownedResultExpression and omitted when null.
 */
using KerML_Interfaces.Core.Types;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Functions
{
    public interface IResultExpressionMembership : IFeatureMembership
    {
		[JsonProperty("ownedResultExpression", DefaultValueHandling = DefaultValueHandling.Ignore)]
		[Derived] IExpression OwnedResultExpression { get; set; }

    }
}
