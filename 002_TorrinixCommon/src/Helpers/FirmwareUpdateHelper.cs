/*
 * Extracts version strings from firmware URLs and request strings, returning empty strings when
 * the input lacks the expected shape.
 */
using System.Text.RegularExpressions;

namespace Torrinix.Common.Helpers;

public static class FirmwareUpdateHelper
{
    public static string GetFirmwareVersionFromUrl(string url)
    {
        Regex regex = new(@"(?<=\/\/.*?\/.*?\/.*?\/).*?(.*(?=\/))");
        Match match = regex.Match(url);

        if (!match.Success)
        {
            return string.Empty;
        }

        return match.Value;
    }
    
    public static (string type, string version) GetTypeAndVersionFromRequestVersion(string requestVersionString)
    {
        if (string.IsNullOrWhiteSpace(requestVersionString))
        {
            return (string.Empty, string.Empty);
        }

        // Only the first two slash-separated parts are used, so "x/1.0/extra" gives ("x", "1.0").
        string[] parts = requestVersionString.Split('/');
        if (parts.Length < 2)
        {
            return (string.Empty, string.Empty);
        }

        string type = parts[0];
        string version = parts[1];

        return (type, version);
    }
}
