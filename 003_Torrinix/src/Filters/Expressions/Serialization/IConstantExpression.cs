namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// A constant of any type; see <see cref="IConstantExpression{T}"/>.
/// </summary>
public interface IConstantExpression : IExpression
{
}
