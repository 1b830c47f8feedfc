/*
 * Plugs into the options pipeline as a configurer for GeoEncoderOptions, receiving a live monitor
 * of the Torrinix client options through dependency injection.
 */
using Torrinix.Configuration;
using Microsoft.Extensions.Options;

namespace Torrinix.Client.Configuration;

public class ConfigureGeoEncoderOptions : IConfigureOptions<GeoEncoderOptions>
{
	/// <summary>
	/// The monitor's CurrentValue follows configuration reloads, unlike a value captured once at
	/// construction.
	/// </summary>
	private readonly IOptionsMonitor<TorrinixClientOptions> torrinixOptions;

	public ConfigureGeoEncoderOptions(IOptionsMonitor<TorrinixClientOptions> torrinixOptions)
	{
		this.torrinixOptions = torrinixOptions;
	}

	public void Configure(GeoEncoderOptions options)
	{
	}
}
