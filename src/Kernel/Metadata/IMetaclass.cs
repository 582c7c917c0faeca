namespace KerML_Interfaces.Kernel.Metadata
{
    /// <summary>
    /// A Structure whose instances are model elements, used to type MetadataFeatures.
    /// </summary>
    public interface IMetaclass : IStructure
    {
    }
}
