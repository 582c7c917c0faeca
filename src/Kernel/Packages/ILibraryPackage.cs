/*
 * Adds a settable IsStandard flag to IPackage, with no JsonProperty attribute.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Kernel.Packages
{
    public interface ILibraryPackage : IPackage
    {
        bool IsStandard { get; set; }
    }
}
