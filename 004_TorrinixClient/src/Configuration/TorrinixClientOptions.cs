using Microsoft.Extensions.Configuration;

namespace Torrinix.Client.Configuration;

public class TorrinixClientOptions
{
	public const string Key = "Torrinix";

	public string HostName { get; set; } = string.Empty;

	public string HttpsEndPoint { get; set; } = string.Empty;

	public string? DeviceCertificatePath { get; set; }

	public string SocketEndPoint { get; set; } = string.Empty;

	public static TorrinixClientOptions FromConfiguration(IConfiguration configuration)
	{
		// Get returns null when the "Torrinix" section is absent or empty, so callers receive null
		// rather than an instance with empty strings.
		return configuration.GetSection(Key).Get<TorrinixClientOptions>();
	}

	/// <summary>
	/// Colon-separated paths under the Key section, for reading single values; HostName has no
	/// entry here.
	/// </summary>
	public static class Keys
	{
		public const string DeviceCertificatePath = "Torrinix:DeviceCertificatePath";

		public const string HttpsEndPoint = "Torrinix:HttpsEndPoint";

		public const string SocketEndPoint = "Torrinix:SocketEndPoint";
	}
}
