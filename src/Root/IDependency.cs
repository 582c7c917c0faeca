/*
 * A relationship with settable Client and Supplier element lists. Both are read-only lists through
 * the interface, so single elements are added through AddClient and AddSupplier, while the setters
 * replace a whole list.
 */
using KerML_Interfaces.Kernel.Packages;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace KerML_Interfaces.Root
{
    public interface IDependency : IRelationship
    {
        [JsonProperty("client", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IElement> Client { get; set; }
        [JsonProperty("supplier", DefaultValueHandling = DefaultValueHandling.Ignore)]
        IReadOnlyList<IElement> Supplier { get; set; }

        void AddClient(IElement client);

        void AddSupplier(IElement target);
    }
}
