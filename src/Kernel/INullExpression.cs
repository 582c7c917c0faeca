using KerML_Interfaces.Kernel.Functions;

namespace KerML_Interfaces.Kernel;

/// <summary>
/// An Expression that gives no values, written null.
/// </summary>
public interface INullExpression : IExpression {
}
