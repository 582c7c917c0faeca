/*
 * A value type carrying a project's name, version and description strings.
 */
namespace KerML_Interfaces
{
    public struct InterchangeProjectInformation
    {
        public string name;
        public string version;
        public string description;
    }
}
