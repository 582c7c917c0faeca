/*
 * Specializes IImport with a settable ImportedMembership, serialized as importedMembership and
 * left out when null.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Namespaces
{
    public interface IMembershipImport : IImport
    {
        [JsonProperty("importedMembership", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IMembership ImportedMembership { get; set; }
    }
}
