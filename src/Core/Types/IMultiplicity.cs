using KerML_Interfaces.Core.Features;

namespace KerML_Interfaces.Core.Types;

/// <summary>
/// A Feature that constrains the number of values of the Type that owns it.
/// </summary>
public interface IMultiplicity : IFeature {
}
