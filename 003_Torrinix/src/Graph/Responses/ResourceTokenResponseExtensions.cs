/*
 * Treats a token response as expired once PostedTime (Unix milliseconds) plus Expiration seconds
 * falls before the current UTC time; a null Expiration makes it expire at PostedTime.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;

namespace Torrinix.Graph.Responses;

public static class ResourceTokenResponseExtensions
{
    public static bool IsExpired(this IResourceTokenResponseMessage response) 
        => DateTimeOffset.FromUnixTimeMilliseconds(response.PostedTime).AddSeconds(response.Expiration ?? 0) < DateTimeOffset.UtcNow;
}
