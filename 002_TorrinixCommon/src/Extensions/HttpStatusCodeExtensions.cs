/*
 * Classifies HTTP status codes by their hundreds digit, which integer division of the numeric code
 * by 100 yields, so 404 gives 4 and 503 gives 5. The client, server and error checks reuse the 4xx
 * and 5xx tests. Codes outside 100–599 yield a digit of 0 or 6 and up, so every check returns
 * false for them.
 */
using System.Net;

namespace Torrinix.Common.Extensions;

public static class HttpStatusCodeExtensions
{
    public static bool Is1xx(this HttpStatusCode statusCode)
    {
        return GetStatusCodeClassDigit(statusCode) == 1;
    }
    
    public static bool Is2xx(this HttpStatusCode statusCode)
    {
        return GetStatusCodeClassDigit(statusCode) == 2;
    }
    
    public static bool Is3xx(this HttpStatusCode statusCode)
    {
        return GetStatusCodeClassDigit(statusCode) == 3;
    }

    public static bool Is4xx(this HttpStatusCode statusCode)
    {
        return GetStatusCodeClassDigit(statusCode) == 4;
    }

    public static bool Is5xx(this HttpStatusCode statusCode)
    {
        return GetStatusCodeClassDigit(statusCode) == 5;
    }
    
    public static bool IsClientErrorStatusCode(this HttpStatusCode statusCode)
    {
        return Is4xx(statusCode);
    }
    
    public static bool IsServerErrorStatusCode(this HttpStatusCode statusCode)
    {
        return Is5xx(statusCode);
    }
    
    public static bool IsErrorStatusCode(this HttpStatusCode statusCode)
    {
        return Is4xx(statusCode) || Is5xx(statusCode);
    }

    private static int GetStatusCodeClassDigit(HttpStatusCode statusCode)
    {
        return (int)statusCode / 100;
    }
}
