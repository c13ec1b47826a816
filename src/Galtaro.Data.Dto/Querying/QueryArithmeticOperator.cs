namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The operator of an arithmetic expression.
/// </summary>
public enum QueryArithmeticOperator
{
    Add,
    Subtract,
    Multiply,
    Divide,
}
