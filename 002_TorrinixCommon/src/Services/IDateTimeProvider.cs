/*
 * Clock abstraction: current local and UTC time as DateTimeOffset values.
 */
namespace Torrinix.Common.Services;

public interface IDateTimeProvider
{
    DateTimeOffset Now { get; }
    DateTimeOffset UtcNow { get; }
}
