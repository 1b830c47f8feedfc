using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider;

/// <summary>
///     This is an In-home data-type indicating the specific parameter and corresponding value associated with
///     real time weather information retrieved by a Service Provider from an online weather service.
/// </summary>
public sealed partial record WeatherParameterValues
{
    public WeatherParameterValues(WeatherParameter parameter, double? value = default)
    {
        Parameter = parameter;
        Value = value;
    }

    internal WeatherParameterValues(JsonElement json)
    {
        // The parameter is read with the Get form, while the value uses the Try form.
        Parameter = json.GetWeatherParameter("parameter");
        // A missing "value" leaves Value null, matching the optional constructor argument.
        Value = json.TryGetDouble("value");
    }

    internal WeatherParameterValues(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Parameter = xmlElement.GetWeatherParameterFromElement("parameter", defaultPrefix, nsmgr);
        // Both the parameter and value lookups use defaultPrefix.
        Value = xmlElement.TryGetDoubleFromElement("value", defaultPrefix, nsmgr);
    }
}
