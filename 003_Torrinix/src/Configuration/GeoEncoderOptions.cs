/*
 * Binds the "GeoEncoder" configuration section to an options object that carries a single API key
 * string.
 */
using Microsoft.Extensions.Configuration;

namespace Torrinix.Configuration;

public class GeoEncoderOptions
{
    public const string Key = "GeoEncoder";

    public string ApiKey { get; set; } = string.Empty;

    public static GeoEncoderOptions FromConfiguration(IConfiguration configuration) =>
        configuration.GetSection(Key).Get<GeoEncoderOptions>()!;
}
