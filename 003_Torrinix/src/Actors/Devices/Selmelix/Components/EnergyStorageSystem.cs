/*
 * Models an energy storage record that adds a charging state and an optional temperature to the
 * Electrical base, and moves it between objects, JSON and IEEE 2030.5 XML. Each constructor lets
 * the base fill the shared members first and then sets the two local ones. Each writer likewise
 * emits the base output before "state" and "temp", so the local fields always follow the inherited
 * ones.
 */
#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Components;

using System;
using Torrinix;
using Torrinix.Text.Json;
using System.Xml;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

[System.Xml.Serialization.XmlTypeAttribute (Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyStorageSystem")]
public sealed record EnergyStorageSystem : Electrical, IEnergyStorageSystem
{
    [JsonPropertyName("state")]
    [System.Xml.Serialization.XmlElement("state")]
    public ChargingState ChargingState { get; init; }

    [JsonPropertyName("temp")]
    [System.Xml.Serialization.XmlElement("temp")]
    public double? Temp { get; init; }

    public EnergyStorageSystem (ChargingState chargingState, string id, double? current = null, double? energy = null, double? energyRemaining = null, double? power = null, double? powerReserve = null, double? sOC = null, double? temp = null, double? voltage = null)
        : base (id, current, energy, energyRemaining, power, powerReserve, sOC, voltage)
    {
        ChargingState = chargingState;
        Temp = temp;
    }

    internal EnergyStorageSystem (JsonElement json) : base (json)
    {
        // "state" is read through GetChargingState, the non-Try form, while "temp" uses
        // TryGetDouble and may stay null.
        ChargingState = json.GetChargingState("state");
        Temp = json.TryGetDouble("temp");
    }

    internal EnergyStorageSystem (XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base (xmlElement, defaultPrefix, nsmgr)
    {
        // The state is looked up with defaultPrefix, like temp. A
        // change to either lookup must keep it matching the namespace layout of incoming
        // documents.
        ChargingState = xmlElement.GetChargingStateFromElement ("state", defaultPrefix, nsmgr);
        Temp = xmlElement.TryGetDoubleFromElement ("temp", defaultPrefix, nsmgr);
    }

    public override void ToJson (Utf8JsonWriter writer)
    {
        base.ToJson (writer);
        writer.WriteStringEnum ("state", ChargingState);
        writer.SafeWriteDouble ("temp", Temp);
    }

    public override async ValueTask ToXmlAsync (XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute above, so this writer and the
        // XmlSerializer mapping name the same element.
        await writer.WriteStartElementAsync (prefix: null, "EnergyStorageSystem", "urn:ieee:std:2030.5:ns").ConfigureAwait (false);
        // Attributes must be written before any child element, since XmlWriter cannot add
        // attributes once element content has started.
        await WriteXmlAttributesAsync (writer).ConfigureAwait (false);
        await WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteEndElementAsync ().ConfigureAwait (false);
    }

    public override async ValueTask WriteXmlElementsAsync (XmlWriter writer)
    {
        await base.WriteXmlElementsAsync (writer).ConfigureAwait (false);
        await writer.WriteStringEnumToElementAsync ("state", null, null, ChargingState).ConfigureAwait (false);
        await writer.SafeWriteDoubleToElementAsync ("temp", null, null, Temp).ConfigureAwait (false);
    }

    protected override bool PrintMembers (StringBuilder builder)
    {
        // The separator is added only when the base printed something, so the output never starts
        // with a stray comma.
        if (base.PrintMembers (builder))
            builder.Append (", ");
        builder.Append ($"{nameof (ChargingState)} = "); builder.Append (ChargingState.ToString ());
        // A null Temp prints as an empty string, giving "Temp = " with nothing after it.
        builder.Append ($", {nameof (Temp)} = "); builder.Append (Temp.ToString ());
        return true;
    }
}
