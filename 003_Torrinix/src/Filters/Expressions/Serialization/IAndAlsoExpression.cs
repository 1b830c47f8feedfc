/*
 * Declares IAndAlsoExpression, an empty interface deriving from IBinaryExpression.
 */
namespace Torrinix.Filters.Expressions.Serialization;

public interface IAndAlsoExpression : IBinaryExpression
{
}
