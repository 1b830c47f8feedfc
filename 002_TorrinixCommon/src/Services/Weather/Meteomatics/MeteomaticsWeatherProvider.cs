using Microsoft.Extensions.Options;
using System.Net.Http.Headers;
using System.Text;
using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Common.Configuration;
using Torrinix.GeoEncoding;
using Torrinix.Providers.Meteomatics;
using Torrinix.Providers.Weather;
using Torrinix.Telemetry;

namespace Torrinix.Common.Services.Weather.Meteomatics;

public class MeteomaticsWeatherProvider : IMeteomaticsWeatherProvider, IDisposable
{
	private readonly string endPoint;
	private readonly HttpClient httpClient;
	private readonly string password;
	private readonly string userName;
	private bool disposed;

	public MeteomaticsWeatherProvider(IHttpClientFactory httpClientFactory, IOptionsMonitor<MeteomaticsOptions> meteomaticsOptions)
	{
		// Options are read once here; later changes seen by the options monitor do not reach an
		// already-built instance.
		Guard.Throw.ArgumentNullException(httpClientFactory == null, nameof(httpClientFactory));

		// Setup Config
		MeteomaticsOptions restOptions = meteomaticsOptions.CurrentValue;
		Guard.Throw.ArgumentNullException(string.IsNullOrEmpty(restOptions.ApiUrl), nameof(restOptions.ApiUrl));
		Guard.Throw.ArgumentNullException(string.IsNullOrEmpty(restOptions.UserName), nameof(restOptions.UserName));
		Guard.Throw.ArgumentNullException(string.IsNullOrEmpty(restOptions.Password), nameof(restOptions.Password));

		// The client is taken from the factory under this class's name, so any named configuration
		// registered for it applies.
		this.httpClient = httpClientFactory.CreateClient(nameof(MeteomaticsWeatherProvider));
		this.userName = meteomaticsOptions.CurrentValue.UserName;
		this.password = meteomaticsOptions.CurrentValue.Password;
		this.endPoint = meteomaticsOptions.CurrentValue.ApiUrl;
	}

	#region Methods

	/// <summary>
	/// Repeated calls are ignored after the first; the client from the factory is disposed once.
	/// </summary>
	public virtual void Dispose()
	{
		if (this.disposed)
		{
			return;
		}

		this.disposed = true;
		this.httpClient?.Dispose();
	}

	/// <summary>
	///     Find stations based on location and period.
	/// </summary>
	/// <param name="maxPoint">The upper left coordinates to search a station.</param>
	/// <param name="minPoint">The upper right coordinates to search a station.</param>
	/// <param name="parameters">The parameters.</param>
	/// <param name="startDate">An optional start date. If null the default value is the last 24 hours.</param>
	/// <param name="endDate">An optional end date. If null the default value is the last 24 hours.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>
	///     The list of stations available by location.
	/// </returns>
	public async Task<List<StationModel>> GetNearestStationsByLocationAsync(Point maxPoint, Point minPoint, IReadOnlyList<WeatherParameter> parameters, DateTimeOffset? startDate, DateTimeOffset? endDate,
																					CancellationToken cancellationToken = default) =>
		await this.FindStationByLocationAsync(maxPoint, minPoint, parameters, startDate, endDate, cancellationToken);

	/// <summary>
	///     Find stations based on location and period.
	/// </summary>
	/// <param name="locationPoint">The location coordinates to search a station.</param>
	/// <param name="parameters">The parameters.</param>
	/// <param name="startDate">An optional start date. If null the default value is the last 24 hours.</param>
	/// <param name="endDate">An optional end date. If null the default value is the last 24 hours.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>
	///     The list of stations available by location.
	/// </returns>
	public async Task<List<StationModel>> GetNearestStationsByLocationAsync(Point locationPoint, IReadOnlyList<WeatherParameter> parameters, DateTimeOffset? startDate, DateTimeOffset? endDate,
																					CancellationToken cancellationToken = default) =>
		await this.FindStationByLocationAsync(locationPoint, null, parameters, startDate, endDate, cancellationToken);

	/// <summary>
	///     Gets the weather data by station asynchronous.
	/// </summary>
	/// <param name="stationId">The station identifier.</param>
	/// <param name="parameters">The requested parameters.</param>
	/// <param name="startDate">The initial date.</param>
	/// <param name="endDate">An optional end date. If null the default value is the last 24 hours.</param>
	/// <param name="frequency">The forecast frequency.</param>
	/// <param name="frequencyValue">The forecast frequency value.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>
	///     The list of the weather data by station.
	/// </returns>
	public async Task<WeatherValuesModel> GetWeatherDataByStationAsync(string stationId, IEnumerable<WeatherParameter> parameters, DateTimeOffset startDate, DateTimeOffset? endDate, Frequency frequency, int frequencyValue,
																	   CancellationToken cancellationToken = default)
	{
		string dateQuery = MeteomaticsHelper.GetDateQueryString(startDate, endDate, frequency, frequencyValue);
		return await this.GetStationDataAsync(stationId, parameters, dateQuery, cancellationToken);
	}

	/// <summary>
	///     Gets the weather data by station list asynchronous.
	/// </summary>
	/// <param name="stationIdList">The station list of identifiers.</param>
	/// <param name="parameters">The all parameters for the path construction</param>
	/// <param name="startDate">The initial date.</param>
	/// <param name="endDate">An optional end date. If null the default value is the last 24 hours.</param>
	/// <param name="frequency">The forecast frequency.</param>
	/// <param name="frequencyValue">The forecast frequency value.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>
	///     The list of weather data by station list.
	/// </returns>
	public async Task<Dictionary<string, WeatherValuesModel>?> GetWeatherDataByStationListAsync(IEnumerable<string> stationIdList, IEnumerable<WeatherParameter> parameters, DateTimeOffset startDate, DateTimeOffset? endDate, Frequency frequency,
																								int frequencyValue,
																								CancellationToken cancellationToken = default)
	{
		string dateQuery = MeteomaticsHelper.GetDateQueryString(startDate, endDate, frequency, frequencyValue);
		List<string> stationList = stationIdList.ToList();
		// An empty station list returns null without contacting the service; callers must handle
		// null as well as an empty dictionary.
		if (!stationList.Any())
		{
			return null;
		}

		// A single station goes through the single-station parser, and the result is keyed by the
		// StationId it reports rather than by the identifier passed in.
		if (stationList.Count == 1)
		{
			WeatherValuesModel? stationWeatherData = await this.GetStationDataAsync(stationList[0], parameters, dateQuery, cancellationToken);
			// A null parse result yields null rather than an empty dictionary.
			return stationWeatherData == null ? null : new Dictionary<string, WeatherValuesModel> { { stationWeatherData.StationId, stationWeatherData } };
		}

		return await this.GetMultiStationDataAsync(stationList, parameters, dateQuery, cancellationToken);
	}

	/// <summary>
	/// Callers that must reject use after Dispose call this; the request methods shown do not check
	/// it themselves.
	/// </summary>
	internal virtual void ThrowIfDisposed()
	{
		if (this.disposed)
		{
			throw new ObjectDisposedException(this.GetType().FullName);
		}
	}

	#endregion

	#region Private Helpers

	/// <summary>
	/// Each request gets its own Authorization header rather than a default on the shared client,
	/// so the shared client carries no credentials.
	/// </summary>
	private HttpRequestMessage ConfigureHeaders(HttpRequestMessage request)
	{
		request.Headers.Add("ContentType", "application/json");
		request.Headers.Add("Accept-Charset", "UTF-8");
		// The credentials are encoded with Encoding.Default, so non-ASCII characters in the user
		// name or password depend on that encoding.
		string encodedCredentials = "Basic " + Convert.ToBase64String(Encoding.Default.GetBytes(this.userName + ":" + this.password));
		request.Headers.Add("Authorization", encodedCredentials);

		return request;
	}

	private HttpRequestMessage ConfigureHeadersPost(HttpRequestMessage request, string body)
	{
		HttpRequestMessage result = this.ConfigureHeaders(request);
		// The JSON content type is set on the content, since the ContentType request header added
		// earlier does not set it.
		result.Content = new StringContent(body, Encoding.UTF8);
		result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/json");

		return result;
	}

	private async Task<List<StationModel>> FindStationByLocationAsync(Point firstPoint, Point? secondPoint, IReadOnlyList<WeatherParameter>? parameters, DateTimeOffset? startedDate, DateTimeOffset? endedDate, CancellationToken cancellationToken = default)
	{
		Guard.Throw.ArgumentNullException(firstPoint == null, nameof(firstPoint));

		try
		{
			// Compute Point
			// Numbers are written with the invariant culture, so a decimal comma never splits them.
			string location = secondPoint != null
				? FormattableString.Invariant($"location={firstPoint.Latitude()},{secondPoint.Longitude()}_{secondPoint.Latitude()},{firstPoint.Longitude()}")
				: FormattableString.Invariant($"location={firstPoint.Latitude()},{firstPoint.Longitude()}");

			// Elevation
			string elevation = firstPoint.Altitude() != null ? FormattableString.Invariant($"&elevation={firstPoint.Altitude()}") : string.Empty;
			// The parameters argument is added only when at least one is given; a null or empty
			// list omits it from the query.
			string parametersQuery = parameters is { Count: > 0 } ? "&parameters=" + MeteomaticsHelper.BuildParametersQuery(parameters) : string.Empty;
			// Dates use the round-trip "o" format with the invariant culture, so the query text
			// does not depend on the server's regional settings.
			string startDate = startedDate != null ? "&startdate=" + startedDate.Value.ToString("o", System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
			string endDate = endedDate != null ? "&enddate=" + endedDate.Value.ToString("o", System.Globalization.CultureInfo.InvariantCulture) : string.Empty;

			// Request File
			var pathAndQuery = $"/find_station?{location}{elevation}{parametersQuery}{startDate}{endDate}";
			var uriPath = new Uri(this.endPoint + pathAndQuery);
			HttpRequestMessage request = this.ConfigureHeaders(new HttpRequestMessage(HttpMethod.Get, uriPath));
			using HttpResponseMessage response = await this.httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
			response.EnsureSuccessStatusCode();

			// Parse File
			string stringData = await response.Content.ReadAsStringAsync();

			return MeteomaticsHelper.GetListFromCsv(stringData, ';', true);
		}
		catch (Exception ex)
		{
			// Failures are logged with the message only and rethrown unchanged, so callers still
			// see the original exception and stack.
			Telemetry.Telemetry.TrackTrace($"Failed with error: {ex.Message}", TorrinixLogLevel.Error);
			throw;
		}
	}

	private async Task<string> GetDataAsync(string stations, string parameterQuery, string dateQuery, CancellationToken cancellationToken = default)
	{
		var content = string.Empty;

		try
		{
			// Request File https://api.meteomatics.com/PT:PT/[parameter]/[lat1],[lon1]_[lat2],[lon2]:[res_lat],[res_lon]/[format]
			string timePath = $"/{dateQuery}";
			const string format = "csv";
			string path = $"{parameterQuery}/{stations}/{format}?calibrated=true&on_invalid=fill_with_invalid";

			// The request path holds only the time segment; parameters, stations and format travel
			// in the POST body instead, so the URL stays short when many stations or parameters
			// are joined.
			var uriPath = new Uri(this.endPoint + timePath);
			HttpRequestMessage request = this.ConfigureHeadersPost(new HttpRequestMessage(HttpMethod.Post, uriPath), path);
			using HttpResponseMessage response = await this.httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
			// The body is read before EnsureSuccessStatusCode so that on an error status the
			// service's response text is captured and logged in the catch block below.
			content = await response.Content.ReadAsStringAsync();
			response.EnsureSuccessStatusCode();

			return content;
		}
		catch (Exception ex)
		{
			Telemetry.Telemetry.TrackTrace($"Failed with error: {ex.Message}. Content: {content}", TorrinixLogLevel.Error);
			throw;
		}
	}

	/// <summary>
	///     Gets the multi station data asynchronous.
	/// </summary>
	/// <param name="stationIdList">The station identifier list.</param>
	/// <param name="parameters">The weather parameters.</param>
	/// <param name="dateQuery">The date parameters.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>The multi-station list of weather data.</returns>
	private async Task<Dictionary<string, WeatherValuesModel>?> GetMultiStationDataAsync(IEnumerable<string> stationIdList, IEnumerable<WeatherParameter> parameters, string dateQuery,
																						CancellationToken cancellationToken = default)
	{
		try
		{
			// Request File
			var meteomaticsParameters = parameters.ToList();
			string queryParameters = MeteomaticsHelper.BuildParametersQuery(meteomaticsParameters);
			// Station identifiers are joined with "+" into one path segment, so a list of "a", "b"
			// and "c" becomes "a+b+c" and is fetched in a single request.
			string stations = string.Join("+", stationIdList.ToArray());
			string content = await this.GetDataAsync(stations, queryParameters, dateQuery, cancellationToken);

			// Build Multi-Station
			return MeteomaticsHelper.GetMultiStationValuesFromCsv(meteomaticsParameters, content, ';', true);
		}
		catch (Exception ex)
		{
			// This logs again what GetDataAsync already logged, so one failure can appear more
			// than once in telemetry.
			Telemetry.Telemetry.TrackTrace($"Failed with error: {ex.Message}", TorrinixLogLevel.Error);
			throw;
		}
	}

	/// <summary>
	///     Gets the station data asynchronous.
	/// </summary>
	/// <param name="stationId">The station identifier.</param>
	/// <param name="parameters">The weather parameters.</param>
	/// <param name="dateQuery">The date parameters.</param>
	/// <param name="cancellationToken">The cancellation token.</param>
	/// <returns>The station data.</returns>
	private async Task<WeatherValuesModel?> GetStationDataAsync(string stationId, IEnumerable<WeatherParameter> parameters, string dateQuery, CancellationToken cancellationToken = default)
	{
		try
		{
			// Request File
			var meteomaticsParameters = parameters.ToList();
			string queryParameters = MeteomaticsHelper.BuildParametersQuery(meteomaticsParameters);
			string content = await this.GetDataAsync(stationId, queryParameters, dateQuery, cancellationToken);

			// The current UTC time is passed to the parser with each call, so the result depends
			// on when the response is parsed.
			return MeteomaticsHelper.GetStationValuesFromCsv(stationId, meteomaticsParameters, content, DateTimeOffset.UtcNow, ';', true);
		}
		catch (Exception ex)
		{
			Telemetry.Telemetry.TrackTrace($"Failed with error: {ex.Message}", TorrinixLogLevel.Error);
			throw;
		}
	}

	#endregion
}
