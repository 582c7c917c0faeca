/*
 * Extends IImport with one derived, settable INamespace reference, serialized as importedNamespace
 * and left out of the JSON when null.
 */
using KerML_Interfaces.Utils;
using Newtonsoft.Json;

namespace KerML_Interfaces.Root.Namespaces
{
    public interface INamespaceImport : IImport
    {
        #region Properties
        #region FrameWork properties

        [JsonProperty("importedNamespace", DefaultValueHandling = DefaultValueHandling.Ignore)]
        [Derived]
        INamespace ImportedNamespace { get; set; }
        #endregion FrameWork properties
        #endregion Properties
    }
}
