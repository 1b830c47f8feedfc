/*
 * Settings with a section-name constant, API key and API URL, defaulting to empty.
 */
namespace Torrinix.Common.Configuration;

public class OpenEIOptions
{
    public const string Key = "OpenEI";
    public string ApiKey { get; set; } = string.Empty;
    public string ApiUrl { get; set; } = string.Empty;
}
