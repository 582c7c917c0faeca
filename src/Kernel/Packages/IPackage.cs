/*
 * Extends INamespace with a read-only FilterCondition expression that carries no JsonProperty
 * attribute.
 */
using KerML_Interfaces.Kernel.Functions;
using KerML_Interfaces.Root.Namespaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Packages
{
    public interface IPackage : INamespace
    {
        IExpression FilterCondition { get; }
    }
}
