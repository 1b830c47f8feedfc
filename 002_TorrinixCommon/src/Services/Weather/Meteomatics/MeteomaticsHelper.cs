/*
 * Converts weather enums to and from query text through their EnumMember attribute values, builds
 * the date segment of a query, and parses separator-delimited CSV text into station lists and
 * per-date parameter values. Each parser splits the text on newlines, drops blank lines,
 * optionally skips the first line as a header, and maps the fields of each line by position.
 * Because of this, the order of the values in a line must match the parameter list the caller
 * passes in. Multi-station parsing builds a one-date model per line through
 * MapToMultiStationValuesModel and merges the lines that share a station key into one model keyed
 * by date.
 */
using System.Globalization;
using System.Runtime.Serialization;
using Torrinix.Actors.Weather.WeatherProvider;
using Torrinix.Providers.Weather;

namespace Torrinix.Common.Services.Weather.Meteomatics;

public static class MeteomaticsHelper
{
    /// <summary>
    /// Joins the EnumMember values of the parameters with commas, skipping any parameter whose
    /// member has no such attribute; for example, members valued "a" and "b" give "a,b". Null or
    /// empty input gives an empty string.
    /// </summary>
    public static string BuildParametersQuery(IEnumerable<WeatherParameter> parameters)
    {
        if (parameters == null)
        {
            return string.Empty;
        }

        var paramList = parameters.ToList();
        if (!paramList.Any())
        {
            return string.Empty;
        }

        var list = new List<string>();
        foreach (var param in paramList)
        {
            var queryValue = GetMemberValueFromEnum(param);
            if (!string.IsNullOrEmpty(queryValue))
            {
                list.Add(queryValue);
            }
        }

        return string.Join(",", list.ToArray());
    }

    public static string GetDateQueryString(DateTimeOffset startDate, DateTimeOffset? endDate, Frequency step, int stepValue)
    {
        // The step's EnumMember value is used as a format string with stepValue as argument {0}.
        // If the member has no attribute, the format string is null and string.Format throws, even
        // when endDate is null.
        var stepValueFormatted = string.Format(GetMemberValueFromEnum(step), stepValue);

        if (endDate != null)
        {
            // Range form: start and end in round-trip "o" format joined by "--", then ":" and the
            // formatted step.
            return $"{startDate.ToString("o", CultureInfo.InvariantCulture)}--{endDate.Value.ToString("o", CultureInfo.InvariantCulture)}:{stepValueFormatted}";
        }

        // Without an end date, only the start instant is returned and the step is not used.
        return startDate.ToString("o", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reverse of GetMemberValueFromEnum: finds the enum member whose EnumMember value matches the
    /// string, ignoring case. Empty input or no match returns default(T), which for an enum is its
    /// zero value.
    /// </summary>
    public static T GetEnumFromMemberValue<T>(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return default;
        }

        var enumType = typeof(T);

        foreach (var name in enumType.GetEnumNames())
        {
            var memberInfo = enumType.GetField(name)?.GetCustomAttributes(false).OfType<EnumMemberAttribute>().FirstOrDefault();
            if (memberInfo != null && string.Compare(memberInfo.Value, str, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return (T)Enum.Parse(enumType, name, true);
            }
        }

        return default;
    }

    /// <summary>
    /// Returns null for empty input, and an empty list when the text holds only a header. Lines
    /// that MapToStationModel turns into null are skipped.
    /// </summary>
    public static List<StationModel> GetListFromCsv(string csvValues, char splitCharacter = ';', bool hasHeader = true)
    {
        if (string.IsNullOrEmpty(csvValues))
        {
            return null;
        }

        // RemoveEmptyEntries means a trailing newline adds no row, and the header skip removes the
        // first non-blank line.
        var csvLines = csvValues.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        var lines = !hasHeader ? csvLines : csvLines.Skip(1);
        var list = new List<StationModel>();
        foreach (var line in lines)
        {
            var station = MapToStationModel(line, splitCharacter);
            if (station != null)
            {
                list.Add(station);
            }
        }
        return list;
    }

    /// <summary>
    /// Looks up the member by its ToString name and returns its EnumMember value. Null input, or a
    /// member with no attribute, gives null.
    /// </summary>
    public static string GetMemberValueFromEnum<T>(T enumVal)
    {
        if (enumVal == null)
        {
            return null;
        }

        var memInfo = typeof(T).GetMember(enumVal.ToString());
        var attr = memInfo.FirstOrDefault()?.GetCustomAttributes(false).OfType<EnumMemberAttribute>().FirstOrDefault();
        return attr?.Value;
    }

    /// <summary>
    /// Returns null for empty input; otherwise it returns one entry per station key, each key
    /// formed by MapToMultiStationValuesModel from the first two fields.
    /// </summary>
    public static Dictionary<string, WeatherValuesModel> GetMultiStationValuesFromCsv(IEnumerable<WeatherParameter> parameters, string csvValues, char splitCharacter = ';', bool hasHeader = true)
    {
        if (string.IsNullOrEmpty(csvValues))
        {
            return null;
        }

        var csvLines = csvValues.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        var lines = !hasHeader ? csvLines : csvLines.Skip(1);
        var parameterList = parameters.ToList();
        var valuesDictionary = new Dictionary<string, WeatherValuesModel>();
        foreach (var line in lines)
        {
            var weatherValuesModel = MapToMultiStationValuesModel(parameterList, line, splitCharacter);
            if (weatherValuesModel != null)
            {
                // A station seen before has the dates from this line merged into its existing
                // model instead of being added a second time.
                valuesDictionary.TryGetValue(weatherValuesModel.StationId, out var existentWeatherValuesModel);

                if (existentWeatherValuesModel != null)
                {
                    foreach (var dateParameterValue in weatherValuesModel.DateParameterValuesDict)
                    {
                        existentWeatherValuesModel.DateParameterValuesDict.TryGetValue(dateParameterValue.Key, out var existentWeatherStationModel);
                        // When the date is already present, the stored entry is kept and this
                        // line's values for that date are not used; only new dates are added.
                        if (existentWeatherStationModel != null)
                        {
                            existentWeatherValuesModel.DateParameterValuesDict[dateParameterValue.Key] = existentWeatherStationModel;
                        }
                        else
                        {
                            existentWeatherValuesModel.DateParameterValuesDict.Add(dateParameterValue.Key,dateParameterValue.Value);
                        }
                    }
                }
                else
                {
                    valuesDictionary.Add(weatherValuesModel.StationId, weatherValuesModel);
                }
            }
        }

        return valuesDictionary;
    }

    /// <summary>
    /// Each line holds a date in the first field, followed by one value per parameter. All lines
    /// belong to the single station passed in, and the result is stamped with fetchDate.
    /// </summary>
    public static WeatherValuesModel GetStationValuesFromCsv(string stationId, IEnumerable<WeatherParameter> parameters, string csvValues, DateTimeOffset fetchDate, char splitCharacter = ';', bool hasHeader = true)
    {
        if (string.IsNullOrEmpty(csvValues))
        {
            return null;
        }

        var csvLines = csvValues.Split('\n', StringSplitOptions.RemoveEmptyEntries);
        var lines = !hasHeader ? csvLines : csvLines.Skip(1);
        var parameterList = parameters.ToList();
        var valuesDictionary = new Dictionary<DateTimeOffset, WeatherStationDateModel>();
        foreach (var line in lines)
        {
            var values = line.Split(splitCharacter);
            // A date that fails to parse is left as default(DateTimeOffset), and no error is
            // raised.
            DateTimeOffset.TryParse(values[0], out var dateTime);

            var parameterValues = new List<WeatherParameterModel>();

            // Column i (from 1) maps to parameter i-1, so the columns must follow the order of
            // parameters. Values are parsed with the invariant culture.
            for (var i = 1; i < values.Length; i++)
            {
                var parameterValue = new WeatherParameterModel
                {
                    Parameter = parameterList[i - 1],
                    Value = Convert.ToDouble(values[i], CultureInfo.InvariantCulture)
                };

                parameterValues.Add(parameterValue);
            }

            var stationDateValueModel = new WeatherStationDateModel(dateTime, parameterValues);
            // Each date may appear only once; a repeated date makes Dictionary.Add throw.
            valuesDictionary.Add(stationDateValueModel.Date, stationDateValueModel);
        }

        return new WeatherValuesModel(stationId, valuesDictionary) { FetchDate = fetchDate };
    }

    /// <summary>
    /// Parses one line laid out as category, type, date, then values, and returns a model holding
    /// that single date. FetchDate is not set here.
    /// </summary>
    public static WeatherValuesModel MapToMultiStationValuesModel(IEnumerable<WeatherParameter> parameters, string csvSingleLine, char splitCharacter = ';')
    {
        if (string.IsNullOrEmpty(csvSingleLine))
        {
            return null;
        }

        var values = csvSingleLine.Split(splitCharacter, StringSplitOptions.None);
        var parameterList = parameters.ToList();

        var category = values[0];
        var type = values[1];
        // The station key joins the category and type with a comma, so "A" and "B" give "A,B".
        var stationId = category + "," + type;

        var dateTimeParse = DateTimeOffset.TryParse(values[2], out var dateTime);
        // An unparsable date falls back to DateTimeOffset.MinValue, so all such lines of a station
        // merge under that one date.
        var date = dateTimeParse ? dateTime : DateTimeOffset.MinValue;

        var parameterValues = new List<WeatherParameterModel>();

        // They start at 3 because that is the index where the parameter values start.
        // Indexes 0 and 1 form the station id and index 2 is the date
        for (var i = 3; i < values.Length; i++)
        {
            var parameterValue = new WeatherParameterModel
            {
                Parameter = parameterList[i - 3],
                Value = Convert.ToDouble(values[i], CultureInfo.InvariantCulture)
            };

            parameterValues.Add(parameterValue);
        }

        var stationDateValueModel = new WeatherStationDateModel(date, parameterValues);

        var weatherValuesModel = new WeatherValuesModel(stationId, new Dictionary<DateTimeOffset, WeatherStationDateModel>()
        {
            {stationDateValueModel.Date, stationDateValueModel}
        });

        return weatherValuesModel;
    }

    /// <summary>
    /// Maps the first 13 fields by position and keeps every field as a string. A line with fewer
    /// fields throws IndexOutOfRangeException, and extra fields are ignored.
    /// </summary>
    public static StationModel MapToStationModel(string csvSingleValue, char splitCharacter = ';')
    {
        if (string.IsNullOrEmpty(csvSingleValue))
        {
            return null;
        }

        var values = csvSingleValue.Split(splitCharacter, StringSplitOptions.None);

        return new StationModel()
        {
            StationCategory = values[0],
            StationType = values[1],
            StationId = values[2],
            WmoId = values[3],
            AlternativeIds = values[4],
            Name = values[5],
            LocationLatLon = values[6],
            Elevation = values[7],
            StartDate = values[8],
            EndDate = values[9],
            HorizontalDistance = values[10],
            VerticalDistance = values[11],
            EffectiveDistance = values[12]
        };
    }
}
