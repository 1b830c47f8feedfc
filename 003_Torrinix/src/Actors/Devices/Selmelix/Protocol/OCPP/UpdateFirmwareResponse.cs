/*
 * Carries the single status value of an UpdateFirmwareResponse message and moves it between the
 * record, JSON and XML. The serializer classes below turn a JsonElement or XmlElement into a
 * record by calling the internal constructors, each of which reads a "status" child. ToJson and
 * ToXmlAsync write that status back out, and the XML form is wrapped in an UpdateFirmwareResponse
 * element in the urn:ieee:std:2030.5:ns namespace. Equality, hashing and ToString depend only on
 * the record type and the status.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// A Torrinix auto-generated data model for OCPP 2.0.1 UpdateFirmwareResponse.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "UpdateFirmwareResponse")]
public sealed record UpdateFirmwareResponse : IUpdateFirmwareResponse
{
    /// <summary>
    /// Set once through the init accessor of Status. Equality, hashing and the copy constructor
    /// read it directly.
    /// </summary>
    private readonly UpdateFirmwareStatus _status;

    /// <summary>
    /// Instantiates a new instance of a <see
    /// cref="T:Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.UpdateFirmwareResponse" />.
    /// </summary>
    /// <param name="status">Corresponds to the JSON schema field “status”.</param>
    public UpdateFirmwareResponse(UpdateFirmwareStatus status)
    {
        Status = status;
    }
    
    internal UpdateFirmwareResponse(JsonElement json)
    {
        // Reads the "status" property of this JSON object as an enum stored as a string.
        Status = json.GetUpdateFirmwareStatus("status");
    }
    
    internal UpdateFirmwareResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Resolves the "status" child with an empty prefix through the supplied namespace manager.
        Status = xmlElement.GetUpdateFirmwareStatusFromElement("status", "", nsmgr);
    }

    /// <inheritdoc />
    public void ToJson(Utf8JsonWriter writer)
    {
        // Emits only the "status" property. The caller must open and close the surrounding JSON
        // object.
        writer.WriteStringEnum("status", Status);
    }

    /// <inheritdoc />
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "UpdateFirmwareResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        
        // Attributes must be written before any child elements, so this call has to stay before
        // WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        // This type has no attributes, so an already completed ValueTask is returned.
        return default;
    }

    /// <inheritdoc />
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Writes the status as a "status" child element, passing null prefix and namespace
        // arguments.
        await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
    }

    /// <summary>
    /// Corresponds to the JSON schema property "status".
    /// </summary>
    [JsonPropertyName("status")]
    [XmlElement("status")]
    public UpdateFirmwareStatus Status { get => _status; init => _status = value; }

    /// <summary>Returns a string that represents the current object.</summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.Append("UpdateFirmwareResponse");
        sb.Append(" { ");
        // PrintMembers always returns true, so for a status whose text is Y the output is
        // "UpdateFirmwareResponse { Status = Y }".
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted instead of
        // overflowing.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Status = ");
        builder.Append(Status.ToString());
        return true;
    }

    /// <summary>Returns the hash code for this instance.</summary>
    /// <returns>A 32-bit signed integer hash code.</returns>
    public override int GetHashCode()
    {
        // Uses the same inputs as Equals, the type and the status, so equal records hash alike.
        return (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295 + EqualityComparer<UpdateFirmwareStatus>.Default.GetHashCode(_status));
    }

    /// <summary>Determines whether the specified object is equal to the current object.</summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns><see langword="true" /> if the specified object  is equal to the current object; otherwise, <see langword="false" />.</returns>
    public bool Equals(UpdateFirmwareResponse other)
    {
        // Returns true for the same reference. Otherwise other must be non-null, share the
        // EqualityContract and have an equal status.
        return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && EqualityComparer<UpdateFirmwareStatus>.Default.Equals(_status, other._status));
    }

    /// <summary>
    /// Used by with-expressions to clone the record, copying the status field directly.
    /// </summary>
    private UpdateFirmwareResponse(UpdateFirmwareResponse original)
    {
        _status = original._status;
    }

    /// <summary>
    /// Always typeof(UpdateFirmwareResponse) because the record is sealed.
    /// </summary>
    private Type EqualityContract => typeof(UpdateFirmwareResponse);
}

/// <summary/>
public static class UpdateFirmwareResponseJsonSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse GetUpdateFirmwareResponse(this JsonElement element)
    {
        // Reads the element itself as the response object. The other overloads pass this method to
        // the Torrinix object and array helpers as their converter.
        return new UpdateFirmwareResponse(element);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse GetUpdateFirmwareResponse(this JsonElement element, string propertyName)
    {
        return element.GetObject(propertyName, GetUpdateFirmwareResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse? TryGetUpdateFirmwareResponse(this JsonElement element, string propertyName)
    {
        // The nullable result means callers must handle null.
        return element.TryGetObject(propertyName, GetUpdateFirmwareResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponse> GetUpdateFirmwareResponseArray(this JsonElement element)
    {
        return element.GetObjectArray(GetUpdateFirmwareResponse);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponse> GetUpdateFirmwareResponseArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetUpdateFirmwareResponse);
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponse>? TryGetUpdateFirmwareResponseArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetUpdateFirmwareResponse);
    }
}

/// <summary/>
public static class UpdateFirmwareResponseXmlSerializer
{
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse GetUpdateFirmwareResponseFromElement(this XmlElement xmlElement, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Falls back to the prefix "ns" when none is given. It also builds a new namespace manager
        // that binds "ns" to urn:ieee:std:2030.5:ns whenever nsmgr is null.
        return new UpdateFirmwareResponse(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse GetUpdateFirmwareResponseFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Hands the property name, the resolved prefix and manager, and the element converter
        // above to the generic object helper.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareResponseFromElement);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateFirmwareResponse? TryGetUpdateFirmwareResponseFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareResponseFromElement);
    }
    
    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponse> GetUpdateFirmwareResponseArrayFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareResponseFromElement);
    }

    /// <summary/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateFirmwareResponse>? TryGetUpdateFirmwareResponseArrayFromElement(this XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetUpdateFirmwareResponseFromElement);
    }
}
