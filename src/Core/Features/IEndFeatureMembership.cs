using KerML_Interfaces.Core.Types;

namespace KerML_Interfaces.Core.Features;

/// <summary>
/// A FeatureMembership whose owned member Feature is an end Feature.
/// </summary>
public interface IEndFeatureMembership : IFeatureMembership {
}
