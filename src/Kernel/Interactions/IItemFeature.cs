using KerML_Interfaces.Core.Features;

namespace KerML_Interfaces.Kernel.Interactions
{
    /// <summary>
    /// The Feature of an ItemFlow that holds the items that flow.
    /// </summary>
    public interface IItemFeature : IFeature
    {
    }
}
