/*
 * Holds the single status value of a ChangeAvailabilityResponse message and converts it to and
 * from JSON and XML. Reading enters through the two static classes at the end of the file. Their
 * extension methods on JsonElement and XmlElement call the internal constructors, which read a
 * child named "status". Writing goes the other way: ToJson emits only the status property, while
 * ToXmlAsync wraps a status element in a ChangeAvailabilityResponse element in the
 * urn:ieee:std:2030.5:ns namespace. Equality, hashing and ToString depend only on the record type
 * and the status, so two responses with the same status compare equal.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// A Torrinix auto-generated data model for OCPP 2.0.1 ChangeAvailabilityResponse.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ChangeAvailabilityResponse")]
public sealed record ChangeAvailabilityResponse : IChangeAvailabilityResponse
{
    /// <summary>
    /// Backing field that is set once through the init accessor of Status. Equality, hashing and
    /// the copy constructor read it directly.
    /// </summary>
    private readonly ChangeAvailabilityStatus _status;

    /// <summary>
    /// Instantiates a new instance of a <see
    /// cref="T:Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.ChangeAvailabilityResponse" />.
    /// </summary>
    /// <param name="status">Corresponds to the JSON schema field “status”.</param>
    public ChangeAvailabilityResponse(ChangeAvailabilityStatus status)
    {
        Status = status;
    }
    
    internal ChangeAvailabilityResponse(JsonElement json)
    {
        // Reads the "status" property as a string-backed enum. The element passed in is the
        // response object itself, not its parent.
        Status = json.GetChangeAvailabilityStatus("status");
    }
    
    internal ChangeAvailabilityResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Looks up the child element "status" with an empty prefix and resolves names through the
        // supplied namespace manager.
        Status = xmlElement.GetChangeAvailabilityStatusFromElement("status", "", nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the "status" property. Nothing here starts or ends a JSON object, so the
        // caller must already have opened the enclosing object and must close it afterwards.
        writer.WriteStringEnum("status", Status);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // With a null prefix, the writer decides how to bind the urn:ieee:std:2030.5:ns namespace
        // on this element.
        await writer.WriteStartElementAsync(null, "ChangeAvailabilityResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // XmlWriter accepts attributes only before any child content of the open element. This
        // call therefore has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no XML attributes, so the method returns an already completed ValueTask
        // and writes nothing.
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes a "status" child element holding the enum's string form, with null prefix and
        // namespace arguments.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }

    /// <summary>
    /// Corresponds to the JSON schema property "status".
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public ChangeAvailabilityStatus Status { get => _status; init => _status = value; }

    /// <summary>Returns a string that represents the current object.</summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("ChangeAvailabilityResponse");
        sb.Append(" { ");
        // PrintMembers always returns true here, so a space always comes before the closing brace.
        // For a status whose text is X, the result is "ChangeAvailabilityResponse { Status = X }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, instead
        // of letting deeply nested printing overflow it.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Status = ");
        builder.Append(Status.ToString());
        return true;
    }

    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer hash code.</returns>
    public override int GetHashCode()
    {
        // Mixes the type's hash with the status hash using the multiplier -1521134295. It uses the
        // same inputs that Equals compares, so equal records always produce equal hash codes.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<ChangeAvailabilityStatus>.Default.GetHashCode(_status));
    }

    /// <summary>Determines whether the specified object is equal to the current object.</summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns><see langword="true" /> if the specified object  is equal to the current object; otherwise, <see langword="false" />.</returns>
    public bool Equals(ChangeAvailabilityResponse other)
    {
        // Returns true at once for the same reference. Otherwise other must be non-null, have the
        // same EqualityContract and hold an equal status.
        return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<ChangeAvailabilityStatus>.Default.Equals(_status, other._status));
    }

    /// <summary>
    /// Record with-expressions clone through this constructor, which copies the status field
    /// directly without going through the init accessor.
    /// </summary>
    private ChangeAvailabilityResponse(ChangeAvailabilityResponse original)
    {
        _status = original._status;
    }

    /// <summary>
    /// Because the record is sealed, this is always typeof(ChangeAvailabilityResponse), so the
    /// contract check in Equals passes for any non-null other.
    /// </summary>
    private Type EqualityContract => typeof(ChangeAvailabilityResponse);
}

/// <summary/>
public static class ChangeAvailabilityResponseJsonSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse GetChangeAvailabilityResponse(this JsonElement element)
    {
        // Treats the element itself as the response object. The property-name overloads below hand
        // this method to the GetObject, TryGetObject and array helpers as their per-object
        // converter.
        return new ChangeAvailabilityResponse(element);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse GetChangeAvailabilityResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetChangeAvailabilityResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse? TryGetChangeAvailabilityResponse(this JsonElement element, string propertyName)
    {
        // The result is nullable, so callers of the Try variants must handle null.
        return element.TryGetObject(propertyName, GetChangeAvailabilityResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponse> GetChangeAvailabilityResponseArray(this JsonElement element)
    {
        return element.GetObjectArray(GetChangeAvailabilityResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponse> GetChangeAvailabilityResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetChangeAvailabilityResponse);
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponse>? TryGetChangeAvailabilityResponseArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetChangeAvailabilityResponse);
    }
}

/// <summary/>
public static class ChangeAvailabilityResponseXmlSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse GetChangeAvailabilityResponseFromElement(this XmlElement xmlElement, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When no prefix or namespace manager is supplied, "ns" is used as the prefix. A fresh
        // namespace manager mapping "ns" to urn:ieee:std:2030.5:ns is then built from the element
        // on each call.
        return new ChangeAvailabilityResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse GetChangeAvailabilityResponseFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Passes the property name, the resolved prefix and manager, and the element converter
        // above to the generic object helper.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityResponseFromElement);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ChangeAvailabilityResponse? TryGetChangeAvailabilityResponseFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityResponseFromElement);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponse> GetChangeAvailabilityResponseArrayFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityResponseFromElement);
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ChangeAvailabilityResponse>? TryGetChangeAvailabilityResponseArrayFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetChangeAvailabilityResponseFromElement);
    }
}
