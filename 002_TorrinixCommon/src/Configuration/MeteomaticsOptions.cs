/*
 * Settings with a section-name constant, API URL, user name and password, all defaulting to empty.
 */
namespace Torrinix.Common.Configuration;

public class MeteomaticsOptions
{
    public const string Key = "Meteomatics";
    public string ApiUrl { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
}
