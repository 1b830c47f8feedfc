/*
 * Selects the start or the end of an interval; Start is 0.
 */
namespace Torrinix.Common.Services.SelmelixAnalysis;

public enum IntervalDateType
{
    Start,
    End
}
