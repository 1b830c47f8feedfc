/*
 * Contract for a builder that yields one finished condition.
 */
namespace Torrinix.Filters.Builders;

internal interface IGroupedConditionBuilder
{
    ICondition GetCondition();
}
