/*
 * Operator expression that adds a validator returning a bool along with an out condition string.
 */
namespace KerML_Interfaces.Kernel;

public interface ISelectExpression : IOperatorExpression
{
    bool ValidateSelectExpressionOperator(out string condition);
}
