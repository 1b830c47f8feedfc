using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;

using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

/// <summary>
/// HeartbeatResponse
///<br />
///<br />
/// Represents the json serializer for <see cref="HeartbeatResponse" />
///</summary>
public static class HeartbeatResponseJsonSerializer
{
    /// <summary>
    /// Converts current given <see cref="JsonElement" /> to <see cref="HeartbeatResponse" />.
    /// </summary>
    /// <param name="element"> Represents a JSON type string from which to parse the constructed object. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse GetHeartbeatResponse( this JsonElement element )
    {
        return new HeartbeatResponse( element );
    }

    /// <summary>
    /// Converts current given <see cref="JsonElement" /> by <paramref name="propertyName" /> to <see cref="HeartbeatResponse" />.
    /// </summary>
    /// <param name="element"> Represents the json element containing the object. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse GetHeartbeatResponse( this JsonElement element, string propertyName )
    {
        return element.GetObject( propertyName, GetHeartbeatResponse );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse TryGetHeartbeatResponse( this JsonElement element, string propertyName )
    {
        return element.TryGetObject( propertyName, GetHeartbeatResponse );
    }

    /// <summary>
    /// Converts current given <see cref="JsonElement" /> to <see cref="IReadOnlyList{T}" />.
    /// </summary>
    /// <param name="element"> Represents a JSON type string from which to parse the constructed list. </param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponse> GetHeartbeatResponseArray( this JsonElement element )
    {
        return element.GetObjectArray( GetHeartbeatResponse );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponse> GetHeartbeatResponseArray( this JsonElement element, string propertyName )
    {
        return element.GetObjectArray( propertyName, GetHeartbeatResponse )!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponse>? TryGetHeartbeatResponseArray( this JsonElement element, string propertyName )
    {
        return element.TryGetObjectArray( propertyName, GetHeartbeatResponse );
    }
}

/// <summary>
/// HeartbeatResponse
///<br />
///<br />
/// Represents the xml serializer for <see cref="HeartbeatResponse" />
///</summary>
public static class HeartbeatResponseXmlSerializer
{
    /// <summary>
    /// Converts current given <see cref="XmlElement" /> to <see cref="HeartbeatResponse" />.
    /// </summary>
    /// <param name="xmlElement">
    /// Represents the xml element containing the object, such as the root element.
    ///</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse GetHeartbeatResponseFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
    {
        return new HeartbeatResponse( xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager() );
    }

    /// <summary>
    /// Converts current given <see cref="XmlElement" /> by <paramref name="propertyName" /> to <see cref="HeartbeatResponse" />.
    /// </summary>
    /// <param name="xmlElement">
    /// Represents the xml element containing the object, such as the root element.
    ///</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse GetHeartbeatResponseFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseFromElement );
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HeartbeatResponse TryGetHeartbeatResponseFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseFromElement );
    }

    /// <summary>
    /// Converts current given <see cref="XmlElement" /> to <see cref="IReadOnlyList{T}" />.
    /// </summary>
    /// <param name="xmlElement">
    /// Represents the xml element containing the object, such as the root element.
    ///</param>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponse> GetHeartbeatResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseFromElement )!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HeartbeatResponse>? TryGetHeartbeatResponseArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null )
    {
        return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(), GetHeartbeatResponseFromElement );
    }
}
