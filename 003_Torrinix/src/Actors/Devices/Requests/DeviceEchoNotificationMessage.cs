namespace Torrinix.Actors.Devices.Requests;

using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

#if NET462_OR_GREATER || NETSTANDARD2_1_OR_GREATER 
#nullable disable
#else
#nullable enable
#endif

[XmlType (Namespace = "urn:ieee:std:2030.5:ns", TypeName =nameof(DeviceEchoNotificationMessage))]
public sealed record DeviceEchoNotificationMessage : NotificationMessage
{
    [JsonPropertyName ( "_rt" ),
        XmlElement ( "_rt" )]
    public override string RequestType
        => "Actors/Devices/Requests/DeviceEcho";

    protected override Type EqualityContract
        => typeof ( DeviceEchoNotificationMessage );

    public DeviceEchoNotificationMessage ( IDeviceEchoRequestMessage request, IResponseMessage response, Guid targetActorId )
        : base ( request, response, targetActorId ) { }

    internal DeviceEchoNotificationMessage ( JsonElement json )
        : base ( json ) { }

    internal DeviceEchoNotificationMessage ( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
        : base ( xmlElement, defaultPrefix, nsmgr ) { }

    public override void ToJson ( Utf8JsonWriter writer )
    {
        base.ToJson ( writer );
    }

    public override async ValueTask ToXmlAsync ( XmlWriter writer )
    {
        await writer.WriteStartElementAsync ( default, nameof ( DeviceEchoNotificationMessage ), "urn:ieee:std:2030.5:ns" )
                    .ConfigureAwait ( false );

        await WriteXmlAttributesAsync ( writer )
                     .ConfigureAwait ( false );

        await WriteXmlElementsAsync ( writer )
                     .ConfigureAwait ( false );

        await writer.WriteEndElementAsync ()
                    .ConfigureAwait ( false );
    }

    public override string ToString ()
    {
        StringBuilder stringBuilder = new StringBuilder ();

        stringBuilder.Append ( nameof ( DeviceEchoNotificationMessage ) );
        stringBuilder.Append ( " { " );
        if ( PrintMembers ( stringBuilder ) )
            stringBuilder.Append ( ' ' );

        stringBuilder.Append ( '}' );
        return stringBuilder.ToString ();
    }

    protected override bool PrintMembers ( StringBuilder builder )
    {
        return base.PrintMembers ( builder );
    }

    public override int GetHashCode ()
        => base.GetHashCode ();

    public bool Equals ( DeviceEchoNotificationMessage? other )
        => ReferenceEquals ( this, other )
        || ( base.Equals ( other ) );
}
