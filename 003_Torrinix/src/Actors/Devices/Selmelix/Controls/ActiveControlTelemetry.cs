/*
 * Holds the curves, parameters, control identifier and optional installation GUID that are active
 * for a control, as an immutable record. It can be built from plain values, a JSON element or an
 * XML element, and written out as JSON properties or as an XML element in the IEEE 2030.5
 * namespace. Equality, hashing, ToString and the copy constructor are written by hand in place of
 * the record's generated members, with the two lists compared through sequence helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Devices.Selmelix.Components;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ActiveControlTelemetry")]
public sealed record ActiveControlTelemetry : IActiveControlTelemetry, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Null arguments stay null rather than becoming empty lists; non-null sequences are copied
    /// into immutable arrays, so later changes to the caller's collection do not show through.
    /// </summary>
    public ActiveControlTelemetry(IEnumerable<ICurve> activeCurves = null, IEnumerable<IParameter> activeParameters = null, string controlId = null, Guid? hesAppInstallationId = null)
    {
        ActiveCurves     = activeCurves?.ToImmutableArray();
        ActiveParameters = activeParameters?.ToImmutableArray();
        ControlId        = controlId;
        HesAppInstallationId = hesAppInstallationId;
    }

    internal ActiveControlTelemetry(JsonElement json)
    {
        ActiveCurves         = json.TryGetCurveArray("activeCurves");
        ActiveParameters     = json.TryGetParameterArray("activeParameters");
        ControlId            = json.TryGetString("controlId");
        HesAppInstallationId = json.TryGetGuid("hesAppInstallationId");
    }

    internal ActiveControlTelemetry(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // The two list fields are looked up with an empty prefix, while the scalar fields below
        // use defaultPrefix and resolve through nsmgr.
        ActiveCurves         = xmlElement.TryGetCurveArrayFromElement("activeCurves",         "",            nsmgr);
        ActiveParameters     = xmlElement.TryGetParameterArrayFromElement("activeParameters", "",            nsmgr);
        ControlId            = xmlElement.TryGetStringFromElement("controlId",                defaultPrefix, nsmgr);
        HesAppInstallationId = xmlElement.TryGetGuidFromElement("hesAppInstallationId",       defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the four properties, with no start or end of object, so the caller must already
    /// have opened the JSON object and must close it afterwards.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray("activeCurves",     ActiveCurves);
        writer.SafeWriteObjectArray("activeParameters", ActiveParameters);
        writer.SafeWriteString("controlId",             ControlId);
        writer.SafeWriteGuid("hesAppInstallationId",    HesAppInstallationId);
    }

    
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ActiveControlTelemetry", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes go first because an XmlWriter accepts attributes only directly after the
        // start tag, before any child content.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // No attributes are written; the default ValueTask is already completed, so awaiting it
        // costs nothing.
        return default;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync("activeCurves",     null, null, ActiveCurves).ConfigureAwait(false);
        await writer.SafeWriteObjectArrayToElementAsync("activeParameters", null, null, ActiveParameters).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("controlId",             null, null, ControlId).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("hesAppInstallationId",    null, null, HesAppInstallationId).ConfigureAwait(false);
    }

    [JsonPropertyName("activeCurves")]
    [XmlElement("activeCurves")]
    public IReadOnlyList<ICurve> ActiveCurves { get; init; }

    [JsonPropertyName("activeParameters")]
    [XmlElement("activeParameters")]
    public IReadOnlyList<IParameter> ActiveParameters { get; init; }

    [JsonPropertyName("controlId")]
    [XmlElement("controlId")]
    public string ControlId { get; init; }

    [JsonPropertyName("hesAppInstallationId")]
    [XmlElement("hesAppInstallationId")]
    public Guid? HesAppInstallationId { get; init; }

    public bool Equals(ActiveControlTelemetry other)
    {
        // The record's generated Equals(object) and == operator also use this method. A null other
        // is unequal, scalars are compared with ==, and the two lists with AreSequenceEqual.
        if(other is not null )
        {
            ActiveControlTelemetry lhs = this;
            ActiveControlTelemetry rhs = other;
            return
                (lhs.ControlId            == rhs.ControlId) &&
                (lhs.HesAppInstallationId == rhs.HesAppInstallationId) &&
                (lhs.ActiveCurves    .AreSequenceEqual(rhs.ActiveCurves    )) &&
                (lhs.ActiveParameters.AreSequenceEqual(rhs.ActiveParameters));
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Adds a structural hash of the tuple (0, ControlId, HesAppInstallationId) to the hashes
        // of the two lists.
        return
            ((IStructuralEquatable)(0, ControlId, HesAppInstallationId)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
            ActiveCurves    .GetSequentalHashCode()           +
            ActiveParameters.GetSequentalHashCode();
    }

    public override string ToString()
    {
                // With ControlId "abc" and no GUID the output ends "ControlId = abc,
                // HesAppInstallationId =  }". PrintMembers returns true, so a space always comes
                // before the closing brace.
                var builder = new System.Text.StringBuilder();
        builder.Append("ActiveControlTelemetry");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the thread's stack is nearly used up,
        // instead of letting deeply nested printing overflow it.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ActiveCurves = ");
        // Lists are appended through their own ToString, not item by item, and a null list appends
        // nothing.
        builder.Append(this.ActiveCurves);
        builder.Append(", ActiveParameters = ");
        builder.Append(this.ActiveParameters);
        builder.Append(", ControlId = ");
        builder.Append(this.ControlId);
        builder.Append(", HesAppInstallationId = ");
        // A null GUID prints as an empty string, since Nullable<Guid>.ToString returns "" when
        // there is no value.
        builder.Append(this.HesAppInstallationId.ToString());
        return true;
    }
    
    private ActiveControlTelemetry(ActiveControlTelemetry original)
    {
        // Used by with expressions; the list references are shared with the original, not copied.
        ActiveCurves = original.ActiveCurves;
        ActiveParameters = original.ActiveParameters;
        ControlId = original.ControlId;
        HesAppInstallationId = original.HesAppInstallationId;
    }
}
