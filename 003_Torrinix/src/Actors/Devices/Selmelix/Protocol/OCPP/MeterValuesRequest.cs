/*
 * Holds one meter-values message, an EVSE id plus a list of meter values, and converts it to and
 * from JSON and XML. Incoming data enters through the two static extension classes at the bottom,
 * which send each JSON or XML element into the internal constructors. Outgoing data leaves through
 * ToJson or ToXmlAsync, which write the same two fields under the names evseId and meterValue.
 * Equals, GetHashCode and ToString are overridden, so Values is compared through AreSequenceEqual
 * rather than by list reference.
 */
using Torrinix.Graph;
using Torrinix.Text;
using Torrinix.Text.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using JsonElementExtensions = Torrinix.Text.Json.JsonElementExtensions;
using XmlAttributeExtensions = System.Xml.Serialization.XmlAttributeExtensions;
using XmlElementExtensions = System.Xml.Serialization.XmlElementExtensions;
using XmlSerializationExtensions = System.Xml.XmlSerializationExtensions;


#nullable enable

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

[System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName="MeterValuesRequest")]
public sealed record MeterValuesRequest : IMeterValuesRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Copies the given sequence into an ImmutableArray, so later changes to the caller's
    /// collection do not reach Values. The sequence is enumerated here, once.
    /// </summary>
    public MeterValuesRequest( long evseId, IEnumerable<IMeterValueType> values)
    {
        EvseId = evseId;
        Values = values.ToImmutableArray();
    }


    /// <summary>
    /// Expects the element to be the message object itself, with evseId as an integer property and
    /// meterValue as an array. The shared Torrinix JSON helpers parse both.
    /// </summary>
    internal MeterValuesRequest( JsonElement json)
    {
        EvseId = json.GetInt64( "evseId");
        Values = json.GetMeterValueTypeArray( "meterValue");
    }

    /// <summary>
    /// Reached through MeterValuesRequestXmlSerializer, which supplies the "ns" prefix and a
    /// namespace manager when the caller passes none.
    /// </summary>
    internal  MeterValuesRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        EvseId = xmlElement.GetInt64FromElement( "evseId", defaultPrefix, nsmgr);
        Values = xmlElement.GetMeterValueTypeArrayFromElement( "meterValue", "", nsmgr);
    }


    /// <summary>
    /// Writes only the two properties and not the enclosing braces. The caller must open a JSON
    /// object with WriteStartObject before this call and close it afterwards.
    /// </summary>
    public void ToJson( Utf8JsonWriter writer)
    {
        writer.WriteInt64( "evseId", EvseId);
        writer.WriteObjectArray( "meterValue", Values);
    }


    /// <summary>
    /// Wraps the content in a MeterValuesRequest element in the "urn:ieee:std:2030.5:ns" namespace.
    /// Attributes must come before child elements, because an XmlWriter accepts attributes only
    /// while the start tag is still open.
    /// </summary>
    public async ValueTask ToXmlAsync( XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MeterValuesRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync( writer).ConfigureAwait(false);
        await WriteXmlElementsAsync( writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns a completed ValueTask because the message has no XML attributes. It keeps ToXmlAsync
    /// on the same attributes-then-elements sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync( XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Writes the child elements with null prefix and namespace arguments, evseId first and
    /// meterValue second.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync( XmlWriter writer)
    {
        await writer.WriteInt64ToElementAsync( "evseId", null, null, EvseId).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync( "meterValue", null, null, Values).ConfigureAwait(false);
    }

    [System.Text.Json.Serialization.JsonPropertyNameAttribute("evseId")]
    [System.Xml.Serialization.XmlElementAttribute("evseId")]
    public long EvseId
    {
        get;
        init;
    }


    /// <summary>
    /// The public constructor stores an ImmutableArray here. The init accessor still lets an object
    /// initializer or a with-expression replace it with any IReadOnlyList.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyNameAttribute("meterValue")]
    [System.Xml.Serialization.XmlElementAttribute("meterValue")]
    public IReadOnlyList<IMeterValueType> Values
    {
        get;
        init;
    }



    /// <inheritdoc/>
    public bool Equals( MeterValuesRequest? other)
    {
        // The type pattern fails for null, so Equals(null) returns false. Values are compared only
        // after the cheaper EvseId check passes.
        if (( other is MeterValuesRequest copy) && (copy.EvseId.Equals( EvseId)))
        {
            return Values.AreSequenceEqual(copy.Values);
        }
        return false;
    }


    public override int GetHashCode()
    {
        // Adds the EvseId hash to the sequence hash of Values. For example, with EvseId 3,
        // long.GetHashCode gives 3, so the result is 3 plus the hash of the list.
        return EvseId.GetHashCode() + Values.GetSequentalHashCode();
    }

    /// <summary>
    /// Produces record-style text such as "MeterValuesRequest { EvseId = 3, Values = ... }". The
    /// space before the closing brace is added only when PrintMembers returns true, which it does
    /// here on every call.
    /// </summary>
    public override string ToString()
    {
        var builder  = new StringBuilder();
        builder.Append( "MeterValuesRequest");
        builder.Append( " { ");
        if (this.PrintMembers(builder)) builder.Append( ' ');
        builder.Append( '}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
            // Throws InsufficientExecutionStackException when the stack is nearly exhausted, which
            // guards against runaway recursion while nested values print themselves.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
            builder.Append("EvseId = ");
            builder.Append(EvseId.ToString());
            builder.Append(", Values = ");
            // Goes through StringBuilder.Append(object), so the text is whatever the list's own
            // ToString returns.
            builder.Append(Values);
            return true;
    }
}

/// <summary>
/// Every overload reaches the internal JsonElement constructor, either directly or through the
/// shared GetObject, TryGetObject or GetObjectArray helpers. Those helpers receive the cached
/// s_getMeterValuesRequest delegate as the per-element parser.
/// </summary>
public static class MeterValuesRequestJsonSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest GetMeterValuesRequest( this JsonElement element)
    {
        // Expects the element to be the message object itself. The named overloads first select a
        // property and then parse it.
        return new MeterValuesRequest( element);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest GetMeterValuesRequest( this JsonElement element, string propertyName)
    {
        return element.GetObject( propertyName, s_getMeterValuesRequest);
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest? TryGetMeterValuesRequest( this JsonElement element, string propertyName)
    {
        // The nullable result is exactly what TryGetObject returns, so callers must handle null.
        return element.TryGetObject( propertyName, s_getMeterValuesRequest);
    }




    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MeterValuesRequest> GetMeterValuesRequestArray( this JsonElement element)
    {
        return element.GetObjectArray( s_getMeterValuesRequest);
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MeterValuesRequest> GetMeterValuesRequestArray( this JsonElement element, string propertyName)
    {
        return element.GetObjectArray( propertyName, s_getMeterValuesRequest);
    }




    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MeterValuesRequest>? TryGetMeterValuesRequestArray( this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray( propertyName, s_getMeterValuesRequest);
    }
    /// <summary>
    /// Converts the method group to a delegate once, so every overload passes the same instance
    /// instead of allocating a new one per call. Static initialization finishes before any of the
    /// methods above can run.
    /// </summary>
    private readonly static Func<JsonElement, MeterValuesRequest> s_getMeterValuesRequest = GetMeterValuesRequest;
}

/// <summary>
/// When the caller passes null, each overload falls back to the prefix "ns" and to a namespace
/// manager that maps "ns" to "urn:ieee:std:2030.5:ns". The overloads that take a property name hand
/// GetMeterValuesRequestFromElement to the shared helpers as the per-element parser.
/// </summary>
public static class MeterValuesRequestXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest GetMeterValuesRequestFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Expects xmlElement to be the message element itself, not its parent.
        return new MeterValuesRequest( xmlElement,
            (defaultPrefix ?? "ns"),
            (nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")));
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest GetMeterValuesRequestFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectFromElement( propertyName,
            (defaultPrefix ?? "ns"),
            (nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")),
            GetMeterValuesRequestFromElement);
    }


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static MeterValuesRequest? TryGetMeterValuesRequestFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement( propertyName,
            (defaultPrefix ?? "ns"),
            (nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")),
            GetMeterValuesRequestFromElement);
    }



    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MeterValuesRequest> GetMeterValuesRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement( propertyName,
            (defaultPrefix ?? "ns"),
            (nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")),
            GetMeterValuesRequestFromElement);
    }




    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<MeterValuesRequest>? TryGetMeterValuesRequestArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName,
            (defaultPrefix ?? "ns"),
            (nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")),
            GetMeterValuesRequestFromElement);
    }
}
