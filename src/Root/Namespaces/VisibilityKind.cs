/*
 * StringEnumConverter writes these three values to JSON as names, not numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace KerML_Interfaces.Root.Namespaces
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum VisibilityKind
    {
        Private,
        Protected,
        Public
    }
}
