namespace Torrinix.Actors.Devices.Requests;

using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#if NET462_OR_GREATER || NETSTANDARD2_1_OR_GREATER 
#nullable disable
#else
#nullable enable
#endif

/// <summary>
/// Represents an message requesting that a device should echo the test message back to the
/// sender
/// </summary>
[XmlType (Namespace = "urn:ieee:std:2030.5:ns", TypeName =nameof(DeviceEchoRequestMessage))]
public sealed record DeviceEchoRequestMessage : DeviceRequestMessage, IDeviceEchoRequestMessage
{
    [JsonPropertyName ( "_t" ),
        XmlElement ( "_t" )]
    public override string Type
        => "Actors/Devices/Requests/DeviceEcho";

    /// <summary>
    /// The value for the device to echo back to the sender
    /// </summary>
    [JsonPropertyName ( "valueToEcho" ),
        XmlElement ( "valueToEcho" )]
    public string? ValueToEcho { get; init; }

    protected override Type EqualityContract
        => typeof ( DeviceEchoRequestMessage );

    public DeviceEchoRequestMessage ( IMessage correlation, Guid actorId, string? valueToEcho, RequestSource? source = default )
        : base ( correlation, actorId, source )
    {
        ValueToEcho = valueToEcho;
    }

    internal DeviceEchoRequestMessage ( JsonElement json )
        : base ( json )
    {
        ValueToEcho = json.GetString ( "valueToEcho" );
    }

    internal DeviceEchoRequestMessage ( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base ( xmlElement, defaultPrefix, nsmgr )
    {
        ValueToEcho = xmlElement.GetStringFromElement ( "valueToEcho", defaultPrefix, nsmgr );
    }

    public override void ToJson ( Utf8JsonWriter writer )
    {
        base.ToJson ( writer );

        writer.WriteString ( "valueToEcho", ValueToEcho );
    }

    public override async ValueTask ToXmlAsync ( XmlWriter writer )
    {
        await writer.WriteStartElementAsync ( default, nameof ( DeviceEchoRequestMessage ), "urn:ieee:std:2030.5:ns" )
                    .ConfigureAwait ( false );

        await WriteXmlAttributesAsync ( writer )
                     .ConfigureAwait ( false );

        await WriteXmlElementsAsync ( writer )
                     .ConfigureAwait ( false );

        await writer.WriteEndElementAsync ()
                    .ConfigureAwait ( false );
    }

    public override async ValueTask WriteXmlElementsAsync ( XmlWriter writer )
    {
        await base.WriteXmlElementsAsync ( writer )
                  .ConfigureAwait ( false );

        await writer.WriteStringToElementAsync ( "valueToEcho", default, default, ValueToEcho )
                    .ConfigureAwait ( false );
    }

    protected internal override NotificationMessage ToNotification (IResponseMessage response, Guid targetActorId)
        => new DeviceEchoNotificationMessage ( this, response, targetActorId );

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();

        stringBuilder.Append(nameof(DeviceEchoRequestMessage));
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
            stringBuilder.Append(' ');

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append ( "ValueToEcho = " );
        builder.Append ( ValueToEcho );

        return true;
    }

    public override int GetHashCode ()
        => base.GetHashCode () * -1521134295
         + EqualityComparer<string?>.Default.GetHashCode ( ValueToEcho! );

    public bool Equals (DeviceEchoRequestMessage? other)
        => ReferenceEquals ( this, other )
        || (
            base.Equals ( other ) &&
            ValueToEcho == other.ValueToEcho );
}


#region Json

public static class DeviceEchoRequestMessageJsonSerializer
{
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? GetDeviceEchoRequestMessage ( this JsonElement element )
        => new ( element );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? GetDeviceEchoRequestMessage ( this JsonElement element, string propertyName )
        => element.GetObject ( propertyName, GetDeviceEchoRequestMessage );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? TryGetDeviceEchoRequestMessage ( this JsonElement element, string propertyName )
        => element.TryGetObject ( propertyName, GetDeviceEchoRequestMessage );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceEchoRequestMessage>? GetDeviceEchoRequestMessageArray ( this JsonElement element )
        => element.GetObjectArray ( GetDeviceEchoRequestMessage );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceEchoRequestMessage>? GetDeviceEchoRequestMessageArray ( this JsonElement element, string propertyName )
        => element.GetObjectArray ( propertyName, GetDeviceEchoRequestMessage );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceEchoRequestMessage>? TryGetDeviceEchoRequestMessageArray ( this JsonElement element, string propertyName )
        => element.TryGetObjectArray ( propertyName, GetDeviceEchoRequestMessage );
}

#endregion


#region Xml

public static class DeviceEchoRequestMessageXmlSerializer
{
    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? GetDeviceEchoRequestMessageFromElement ( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => new ( xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ) );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? GetDeviceEchoRequestMessageFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceEchoRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static DeviceEchoRequestMessage? TryGetDeviceEchoRequestMessageFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceEchoRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceEchoRequestMessage>? GetDeviceEchoRequestMessageArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.GetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceEchoRequestMessageFromElement );

    [MethodImpl ( MethodImplOptions.AggressiveInlining )]
    public static IReadOnlyList<DeviceEchoRequestMessage>? TryGetDeviceEchoRequestMessageArrayFromElement ( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
        => xmlElement.TryGetObjectArrayFromElement ( propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager ( xmlElement ), GetDeviceEchoRequestMessageFromElement );
}

#endregion
