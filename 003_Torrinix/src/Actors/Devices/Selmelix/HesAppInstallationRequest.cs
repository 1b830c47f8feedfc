/*
 * Immutable record holding a single Guid, HesAppId, which can be created from code, a JsonElement
 * or an XmlElement and written back out as JSON or XML. The internal constructors are reached
 * through the serializer extension classes, which fill in the XML prefix and namespace manager
 * defaults. Both formats use the name "hesAppId", matching the XmlElement and JsonPropertyName
 * attributes on the property. ToString produces the usual record form, for example
 * "HesAppInstallationRequest { HesAppId = 00000000-0000-0000-0000-000000000000 }".
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Indicates the HES Application id to install on HEMS
/// </summary>
[XmlType( "HesAppInstallationRequest", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record HesAppInstallationRequest :
    IHesAppInstallationRequest,
    IGraphSerializable,
    IXmlSerialize,
    IJsonSerialize
{
    public HesAppInstallationRequest( Guid hesAppId )
    {
        HesAppId = hesAppId;
    }

    internal HesAppInstallationRequest( JsonElement json )
    {
        // Only "hesAppId" is read; any other properties of the JSON object are not looked at.
        HesAppId = json.GetGuid( "hesAppId" );
    }

    internal HesAppInstallationRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
    {
        HesAppId = xmlElement.GetGuidFromElement( "hesAppId", defaultPrefix, nsmgr );
    }

    public void ToJson( Utf8JsonWriter writer )
    {
        //Start and End Element must be written by parent container or root element.
        writer.WriteGuid( "hesAppId", HesAppId );
    }

    public async ValueTask ToXmlAsync( XmlWriter writer )
    {
        // The start element, then the attributes, then the children must come in this order,
        // because XmlWriter rejects attributes once element content has been written.
        await writer.WriteStartElementAsync( null, nameof(HesAppInstallationRequest), "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
        await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
        await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        await writer.WriteEndElementAsync().ConfigureAwait( false );
    }

    public ValueTask WriteXmlAttributesAsync( XmlWriter writer )
    {
        // This record has no XML attributes, so an already completed task is returned and awaiting
        // it finishes at once.
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync( XmlWriter writer )
    {
        await writer.WriteGuidToElementAsync( "hesAppId", null, null, HesAppId ).ConfigureAwait( false );
    }

    [XmlElement( "hesAppId" )]
    [JsonPropertyName( "hesAppId" )]
    public Guid HesAppId { get; init; }

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append( "HesAppInstallationRequest" );
        builder.Append( " { " );
        // PrintMembers always returns true here, so a space is always written before the closing
        // brace.
        if( PrintMembers( builder ) )
        {
            builder.Append( ' ' );
        }
        builder.Append( '}' );
        return builder.ToString();
    }

    private bool PrintMembers( StringBuilder builder )
    {
        // If the stack is running low, this throws InsufficientExecutionStackException before the
        // members are appended.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append( "HesAppId = " );
        builder.Append( HesAppId.ToString() );
        return true;
    }
}
