using System.Collections.Generic;

namespace KerML_Interfaces.Utils
{
    /// <summary>
    /// A read-only set that keeps its elements in insertion order and can be indexed.
    /// </summary>
    public interface IReadOnlyOrderedSet<T> : IReadOnlyList<T>, IReadOnlySet<T>
    {
    }
}
