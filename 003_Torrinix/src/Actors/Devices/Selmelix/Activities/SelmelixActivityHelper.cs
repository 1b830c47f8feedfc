/*
 * Measures how far a Unix-seconds value lies before DateTimeOffset.MaxValue, so later times map to
 * smaller numbers.
 */
namespace Torrinix.Actors.Devices.Selmelix.Activities;

public static class SelmelixActivityHelper
{
    public static long ReverseUnixTime(string value) => ReverseUnixTime(Convert.ToInt64(value));
    public static long ReverseUnixTime(long value) => DateTimeOffset.MaxValue.ToUnixTimeSeconds() - value;
}
