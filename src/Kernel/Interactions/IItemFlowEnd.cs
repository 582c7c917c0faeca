using KerML_Interfaces.Core.Features;

namespace KerML_Interfaces.Kernel.Interactions
{
    /// <summary>
    /// An end Feature of an ItemFlow, naming the source output or target input Feature.
    /// </summary>
    public interface IItemFlowEnd : IFeature
    {
    }
}
