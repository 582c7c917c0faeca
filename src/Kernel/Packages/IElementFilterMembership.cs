/*
 * Specializes IOwningMembership with a settable Condition expression. Unlike most properties in
 * these files, it carries no JsonProperty attribute.
 */
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root.Namespaces;
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Packages
{
    public interface IElementFilterMembership : IOwningMembership
    {
        IExpression Condition { get; set; }
    }
}
