using KerML_Interfaces.Kernel.Functions;

namespace KerML_Interfaces.Kernel;

/// <summary>
/// An Expression that gives a literal value; the base of the literal kinds.
/// </summary>
public interface ILiteralExpression : IExpression {
}
