/*
 * Converts a message's PostedTime, read as Unix milliseconds, to a DateTimeOffset.
 */
using System;

namespace Torrinix.Messaging;

public static class IMessageExtensions
{
    public static DateTimeOffset PostedDateTimeOffset(this IMessage value)
        => DateTimeOffset.FromUnixTimeMilliseconds(value.PostedTime);
}
