namespace KerML_Interfaces.Kernel;

/// <summary>
/// A literal for the unbounded value, written *.
/// </summary>
public interface ILiteralInfinity : ILiteralExpression {
}
