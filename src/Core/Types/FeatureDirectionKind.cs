/*
 * Direction of a feature, with explicit values; None is 0, so an unset value reads as None.
 */
namespace KerML_Interfaces.Core.Types;

public enum FeatureDirectionKind {
    None = 0,
    In = 1,
    InOut = 2,
    Out = 3,
}
