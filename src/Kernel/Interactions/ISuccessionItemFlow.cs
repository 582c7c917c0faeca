namespace KerML_Interfaces.Kernel.Interactions
{
    /// <summary>
    /// An ItemFlow that is also a Succession, so the flow happens after its source ends.
    /// </summary>
    public interface ISuccessionItemFlow : IItemFlow, ISuccession
    {
    }
}
