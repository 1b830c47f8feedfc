/*
 * An immutable record for the readings of a grid-level automatic transfer switch, with
 * hand-written JSON and XML readers and writers. Values enter through the public constructor or
 * through the internal JSON and XML constructors. Those two are reached via
 * AutomaticTransferSwitchJsonSerializer and the XML serializer extensions, which supply the prefix
 * and namespace manager. Every reader and writer uses the same short keys (comms, curL1, curL2,
 * freq, relays, temp and voltage), and the property attributes repeat them. Equality, hashing and
 * ToString are replaced so that the relay list is handled by content rather than by reference.
 */
namespace Torrinix.Actors.Devices.Selmelix.Components;

/// <summary>
/// The Automatic Transfer Switch resource represents an interface to a grid level switching device and the loads it controls in the event of a fault
/// </summary>
/// <param name="CommunicationState">The communications state of this <see cref="AutomaticTransferSwitch"/>  to 
///     internet or other networks: 
///     -Reserved,   
///     -NotSet, 
///     -Cellular1xRtt, 
///     -CellularCdmaEvdo, 
///     -CellularGsm5G,  
///     -CellularGsm, 
///     -CellularLte, 
///     -CellularUmts, 
///     -CellularWcdma, 
///     -Ethernet, 
///     -Zigbee </param>
/// <param name="Frequency">Last measured voltage frequency (positive integer) AC Hz</param>
/// <param name="L1Current">Last measured current leg 1 of three phase delta (positive integer) AC mA</param>
/// <param name="L2Current">Last measured current leg 2 of three phase delta (positive integer) AC mA</param>
/// <param name="Relays">Relays which may prevent electricity from being delivered or extracted from this location (positive integer)</param>
/// <param name="Temperature">Last measured temperature (positive integer) C</param>
/// <param name="Voltage">Last measured voltage (positive integer) AC mV</param>

[XmlType("AutomaticTransferSwitch", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AutomaticTransferSwitch : IAutomaticTransferSwitch
{
    /// <summary>
    /// Every argument is optional, so new() yields a record with every property null. The relay
    /// sequence is copied into an immutable array, so later changes to the caller's collection do
    /// not reach this record, and a null sequence stays null.
    /// </summary>
    public AutomaticTransferSwitch(CommunicationState? communicationState = null, double? frequency = null, double? l1Current = null, double? l2Current = null, IEnumerable<IRelay>? relays = null, double? temperature = null, double? voltage = null)
    {
        CommunicationState = communicationState;
        L1Current = l1Current;
        L2Current = l2Current;
        Frequency = frequency;
        Relays = relays?.ToImmutableArray();
        Temperature = temperature;
        Voltage = voltage;
    }

    #region JSON
    /// <summary>
    /// Reads the same keys that ToJson writes, so a written record can be read back. Each field
    /// comes from a TryGet helper and is therefore nullable.
    /// </summary>
    internal AutomaticTransferSwitch(JsonElement json)
    {
        CommunicationState = CommunicationStateJsonSerializer.TryGetCommunicationState(json, "comms");
        Frequency = json.TryGetDouble("freq");
        L1Current = json.TryGetDouble("curL1");
        L2Current = json.TryGetDouble("curL2");
        Relays = RelayJsonSerializer.TryGetRelayArray(json, "relays");
        Temperature = json.TryGetDouble("temp");
        Voltage = json.TryGetDouble("voltage");
    }
    /// <summary>
    /// Writes only the properties and no start or end object. The caller must already have opened
    /// the JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteEnum("comms", CommunicationState);
        writer.SafeWriteDouble("curL1", L1Current);
        writer.SafeWriteDouble("curL2", L2Current);
        writer.SafeWriteDouble("freq", Frequency);
        writer.SafeWriteObjectArray("relays", Relays);
        writer.SafeWriteDouble("temp", Temperature);
        writer.SafeWriteDouble("voltage", Voltage);
    }
    #endregion JSON

    #region XML
    /// <summary>
    /// Reached through the XML serializer extensions, which pass "ns" and a matching namespace
    /// manager when the caller gives none.
    /// </summary>
    internal AutomaticTransferSwitch(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // comms and relays are looked up with defaultPrefix like the scalar fields, so all
        // children are matched the same way in a namespaced document.
        CommunicationState = CommunicationStateXmlSerializer.TryGetCommunicationStateFromElement(xmlElement, "comms", defaultPrefix, nsmgr);
        Frequency = xmlElement.TryGetDoubleFromElement("freq", defaultPrefix, nsmgr);
        L1Current = xmlElement.TryGetDoubleFromElement("curL1", defaultPrefix, nsmgr);
        L2Current = xmlElement.TryGetDoubleFromElement("curL2", defaultPrefix, nsmgr);
        Relays = RelayXmlSerializer.TryGetRelayArrayFromElement(xmlElement, "relays", defaultPrefix, nsmgr);
        Temperature = xmlElement.TryGetDoubleFromElement("temp", defaultPrefix, nsmgr);
        Voltage = xmlElement.TryGetDoubleFromElement("voltage", defaultPrefix, nsmgr);
    }
    /// <summary>
    /// Writes a complete element in the 2030.5 namespace: start tag, attributes, children, end tag.
    /// This order must hold, because an XmlWriter accepts attributes only while the start tag is
    /// still open.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AutomaticTransferSwitch", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// The record has no XML attributes, so this returns an already completed ValueTask.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => default;
    /// <summary>
    /// Writes only the child elements, not the wrapping element. Their output order is set solely
    /// by this sequence of calls, which puts curL1 and curL2 before freq.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteEnumToElementAsync("comms", null, null, CommunicationState).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL1", null, null, L1Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("curL2", null, null, L2Current).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("freq", null, null, Frequency).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("relays", null, null, Relays).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("temp", null, null, Temperature).ConfigureAwait(false);
        await writer.SafeWriteDoubleToElementAsync("voltage", null, null, Voltage).ConfigureAwait(false);
    }
    #endregion XML

    /// <summary>
    /// The communications state of this <see cref="AutomaticTransferSwitch"/> to  internet or other networks, one of 
    ///   Reserved, 
    ///   NotSet, 
    ///   Cellular1xRtt, 
    ///   CellularCdmaEvdo,
    ///   CellularGsm5G, 
    ///   CellularGsm, 
    ///   CellularLte, 
    ///   CellularUmts, 
    ///   CellularWcdma, 
    ///   Ethernet, 
    ///   Zigbee
    /// </summary>
    [JsonPropertyName("comms")]
    [XmlElement("comms")]
    public CommunicationState? CommunicationState { get; init; }

    /// <summary>
    /// These attribute names repeat the string keys used in the JSON and XML code above. Renaming
    /// one without the other makes the attributes and the hand-written readers and writers
    /// disagree.
    /// </summary>
    [JsonPropertyName("curL1")]
    [XmlElement("curL1")]
    public double? L1Current { get; init; }
    [JsonPropertyName("curL2")]
    [XmlElement("curL2")]
    public double? L2Current { get; init; } 
    [JsonPropertyName("freq")]
    [XmlElement("freq")]
    public double? Frequency { get; init; }

    /// <summary>
    /// Holds an immutable array when set through the public constructor. Equals and GetHashCode
    /// treat it by its content.
    /// </summary>
    [JsonPropertyName("relays")]
    [XmlElement("relays")]
    public IReadOnlyList<IRelay>? Relays { get; init; }

    [JsonPropertyName("temp")]
    [XmlElement("temp")]
    public double? Temperature { get; init; }

    [JsonPropertyName("voltage")]
    [XmlElement("voltage")]
    public double? Voltage { get; init; }

    #region Compare/ToString/GetHashCode
    /// <summary>
    /// The scalars are compared together as one tuple, while Relays goes through a sequence
    /// comparison. Two records holding different list objects with equal relays therefore count as
    /// equal.
    /// </summary>
    public bool Equals(AutomaticTransferSwitch? other) => 
        other is not null
           && (CommunicationState, L1Current, L2Current, Frequency, Temperature, Voltage)
              .Equals((other.CommunicationState, other.L1Current, other.L2Current, other.Frequency, other.Temperature, other.Voltage))
           && Relays.AreSequenceEqual(other.Relays);

    /// <summary>
    /// Adds the tuple hash to a sequence hash of Relays, matching how Equals treats the list by
    /// content instead of by reference.
    /// </summary>
    public override int GetHashCode() =>
        (CommunicationState, L1Current, L2Current, Frequency, Temperature, Voltage).GetHashCode() +
                      Relays.GetSequentalHashCode();

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack if printing
        // recurses too deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("CommunicationState = ");
        // A null nullable value prints as an empty string, so an unset field shows as
        // "CommunicationState = " with nothing after it.
        builder.Append(CommunicationState.ToString());
        builder.Append(", L1Current = ");
        builder.Append(L1Current.ToString());
        builder.Append(", L2Current = ");
        builder.Append(L2Current.ToString());
        builder.Append(", Frequency = ");
        builder.Append(Frequency.ToString());
        builder.Append(", Relays = ");
        // Appended as a single object, so the list's own ToString is used and the relays are not
        // listed one by one.
        builder.Append(Relays);
        builder.Append(", Temperature = ");
        builder.Append(Temperature.ToString());
        builder.Append(", Voltage = ");
        builder.Append(Voltage.ToString());
        return true;
    }

    /// <summary>
    /// Follows the record format. A record with every field null prints as "AutomaticTransferSwitch
    /// { CommunicationState = , L1Current = , ... Voltage =  }", with two spaces before the brace
    /// because PrintMembers always returns true.
    /// </summary>
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("AutomaticTransferSwitch");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    #endregion Compare/ToString/GetHashCode
}

/// <summary>
/// JSON entry points. The element-only overloads build records from the element itself. The
/// named-property overloads pass GetAutomaticTransferSwitch to generic helpers, which are given the
/// property name.
/// </summary>
public static class AutomaticTransferSwitchJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitch(this JsonElement element) => new(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch GetAutomaticTransferSwitch(this JsonElement element, string propertyName) => element.GetObject(propertyName, GetAutomaticTransferSwitch);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AutomaticTransferSwitch? TryGetAutomaticTransferSwitch(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, GetAutomaticTransferSwitch);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArray(this JsonElement element) => element.GetObjectArray(GetAutomaticTransferSwitch);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch> GetAutomaticTransferSwitchArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, GetAutomaticTransferSwitch);
    /// <summary>
    /// Unlike the XML TryGet array reader, this one returns a nullable list.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AutomaticTransferSwitch>? TryGetAutomaticTransferSwitchArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, GetAutomaticTransferSwitch);
}
