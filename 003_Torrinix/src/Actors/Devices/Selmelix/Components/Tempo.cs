using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// Declares the communication state, line currents, error and temperature reported by a Tempo component.
/// </summary>
[XmlTypeAttribute(Namespace = @"urn:ieee:std:2030.5:ns", TypeName = "Tempo")]
public sealed record Tempo
    : ITempo, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    #region Constructors

    /// <summary>
    /// Constructs a new instance of <see cref="Tempo" />.
    /// </summary>
    /// <param name="communicationState">The <see cref="ITempo.CommunicationState" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="error">The <see cref="ITempo.Error" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="l1Current">The <see cref="ITempo.L1Current" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="l2Current">The <see cref="ITempo.L2Current" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    /// <param name="temperature">The <see cref="ITempo.Temperature" /> optional, default is 'default' <see cref="PropertyAttribute.IsNullable" /> is false.</param>
    public Tempo(OperationState? communicationState = default, Error? error = default, double? l1Current = default, double? l2Current = default, double? temperature = default)
    {
        // Every argument is optional, so an empty Tempo has all five members null, and the writers
        // then emit nothing for them.
        CommunicationState = communicationState;
        L1Current = l1Current;
        L2Current = l2Current;
        Error = error;
        Temperature = temperature;
    }

    #endregion

    #region Json Serialization

    /// <summary>
    /// Constructs an instance of <see cref="Tempo" /> that is populated with the properties from
    /// the given <see cref="System.Text.Json.JsonElement" /> struct.
    /// </summary>
    internal Tempo(System.Text.Json.JsonElement json)
    {
        // The JSON key "comms" maps to CommunicationState, and "curL1", "curL2" and "temp" map to
        // the current and temperature properties. Renaming a property does not change these keys.
        CommunicationState = OperationStateJsonSerializer.TryGetOperationState(json, "comms");
        Error = ErrorJsonSerializer.TryGetError(json, "error");
        // The currents are nullable doubles. A missing key yields null, not 0.0.
        L1Current = json.TryGetDouble("curL1");
        L2Current = json.TryGetDouble("curL2");
        Temperature = json.TryGetDouble("temp");
    }

    /// <summary>
    /// Serializes this instance of <see cref="Tempo" /> to the given <see cref="System.Text.Json.Utf8JsonWriter" />.
    /// </summary>
    public void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // The enums are written as strings, not numbers, through SafeWriteStringEnum. The reader
        // uses the matching serializers for "comms" and "error".
        writer.SafeWriteStringEnum<OperationState>("comms", CommunicationState);
        writer.SafeWriteDouble("curL1", L1Current);
        writer.SafeWriteDouble("curL2", L2Current);
        writer.SafeWriteStringEnum<Error>("error", Error);
        writer.SafeWriteDouble("temp", Temperature);
    }

    #endregion

    #region Xml Serialization

    /// <summary>
    /// Constructs an instance of <see cref="Tempo" /> that is populated with the properties from
    /// the given <see cref="XmlElement" />.
    /// </summary>
    internal Tempo(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
    {
        // comms and error are read with defaultPrefix, as are the numeric members.
        // Changing the prefix changes which elements are matched.
        CommunicationState = OperationStateXmlSerializer.TryGetOperationStateFromElement(xmlElement, "comms", defaultPrefix, nsmgr);
        Error = ErrorXmlSerializer.TryGetErrorFromElement(xmlElement, "error", defaultPrefix, nsmgr);
        // A missing curL1 stays null, which is distinct from a reading of zero.
        L1Current = xmlElement.TryGetDoubleFromElement("curL1", defaultPrefix, nsmgr);
        L2Current = xmlElement.TryGetDoubleFromElement("curL2", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDoubleFromElement("temp", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serializes this instance of <see cref="Tempo" /> into the given xmlWriter.
    /// </summary>
    public async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // This opens the Tempo element in the 2030.5 namespace. Attributes have to follow before
        // child content, so the call order below matters.
        await writer.WriteStartElementAsync(null, @"Tempo", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Serializes the attributes into an xmlWriter
    /// </summary>
    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        // Tempo has no XML attributes. This returns a completed task so ToXmlAsync can call it
        // like any other record's.
        return System.Threading.Tasks.ValueTask.CompletedTask;
    }

    /// <summary>
    /// Serializes the sub-elements into an xmlWriter
    /// </summary>
    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // The child order here is comms, curL1, curL2, error, temp, the same order used by ToJson.
        // Element names match the XML constructor's lookups.
        await writer.SafeWriteStringEnumToElementAsync<OperationState>("comms", null, null, CommunicationState).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL1", null, null, L1Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL2", null, null, L2Current).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync<Error>("error", null, null, Error).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("temp", null, null, Temperature).ConfigureAwait(false);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the communication state (operation state) of this instance of <see cref="Tempo" />
    /// </summary>
    [XmlElementAttribute(@"comms")]
    [System.Text.Json.Serialization.JsonPropertyName("comms")]
    public OperationState? CommunicationState { get; init; }

    /// <summary>
    /// Gets the current of the L1 line of this instance of <see cref="Tempo" />
    /// </summary>
    [XmlElementAttribute(@"curL1")]
    [System.Text.Json.Serialization.JsonPropertyName("curL1")]
    public double? L1Current { get; init; }

    /// <summary>
    /// Gets the current of the L2 line of this instance of <see cref="Tempo" />
    /// </summary>
    [XmlElementAttribute(@"curL2")]
    [System.Text.Json.Serialization.JsonPropertyName("curL2")]
    public double? L2Current { get; init; }

    /// <summary>
    /// Gets the error of this instance of <see cref="Tempo" />
    /// </summary>
    [XmlElementAttribute(@"error")]
    [System.Text.Json.Serialization.JsonPropertyName("error")]
    public Error? Error { get; init; }

    /// <summary>
    /// Gets the temperature of this instance of <see cref="Tempo" />
    /// </summary>
    [XmlElementAttribute(@"temp")]
    [System.Text.Json.Serialization.JsonPropertyName("temp")]
    public double? Temperature { get; init; }

    #endregion
}
