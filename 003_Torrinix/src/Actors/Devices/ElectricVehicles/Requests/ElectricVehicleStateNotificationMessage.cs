using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles.Requests;

/// <summary> A SetElectricVehicleStateNotificationMessage. </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SetElectricVehicleStateNotificationMessage" )]
public sealed record SetElectricVehicleStateNotificationMessage : NotificationMessage
{
    /// <summary>   Constructor.  </summary>
    /// <param name="request">          The request. </param>
    /// <param name="response">         The response. </param>
    /// <param name="targetActorId">    Identifier for the target actor. </param>
    public SetElectricVehicleStateNotificationMessage( ISetElectricVehicleStateRequestMessage request, IResponseMessage response, Guid targetActorId  )
        : base( request, response, targetActorId )
    {            
    }

    // Json serialization constructor
    internal SetElectricVehicleStateNotificationMessage( System.Text.Json.JsonElement json )
        : base( json )
    {            
    }

    // Xml serialization constructor
    internal SetElectricVehicleStateNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) 
        : base( xmlElement, defaultPrefix, nsmgr )
    {            
    }    

    /// <summary> Writes the given writer. </summary>
    /// <param name="writer"> The writer. </param>
    public override void ToJson( Utf8JsonWriter writer )
    {
        // Writes only the base members, since this message carries no extra JSON properties.
        base.ToJson( writer );   
    }

    /// <summary>   Writes this element. </summary>
    /// <param name="writer">   The writer. </param>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
    {
        // The element name and namespace must match the XmlType attribute on this record. Passing
        // no prefix lets the writer choose or reuse one bound to the 2030.5 namespace.
        await writer.WriteStartElementAsync( default, "SetElectricVehicleStateNotificationMessage", "urn:ieee:std:2030.5:ns" )
            .ConfigureAwait( false );

        // Attributes have to be written before any child element. XmlWriter rejects an attribute
        // once element content has started, so this call must stay ahead of the elements call.
        await this.WriteXmlAttributesAsync( writer )
            .ConfigureAwait( false );

        // Child elements come after the attributes and before the end tag. Everything that belongs
        // inside this element has to be written here.
        await this.WriteXmlElementsAsync( writer )
            .ConfigureAwait( false );

        // Closes the element opened above. Every start must be paired with an end, or the
        // enclosing document is left malformed.
        await writer.WriteEndElementAsync()
            .ConfigureAwait( false );
    }           

    /// <summary>
    /// This literal is written under "_rt" in both JSON and XML. Changing it changes what every
    /// serialized notification of this type carries, so readers that match on the old value would
    /// no longer recognise it.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName( "_rt" )]
    [System.Xml.Serialization.XmlElement( "_rt" )]
    public override string RequestType { get { return "Actors/Devices/ElectricVehicles/Requests/SetElectricVehicleState"; } }    
    
    /// <summary>   Converts this object to a string.  </summary>
    /// <returns>   A string that represents this object. </returns>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
            
        builder.Append( "SetElectricVehicleStateNotificationMessage" );
        builder.Append( " { " );

        // PrintMembers returns true only when it wrote something. The extra space is added only
        // then, giving "Name { A = 1 }" with members or "Name { }" without.
        if ( this.PrintMembers( builder ) )
            builder.Append( ' ' );
            
        builder.Append( '}' );

        return builder.ToString();
    }

    /// <summary>
    /// Adds nothing of its own. Output is exactly what the base record prints.
    /// </summary>
    protected override bool PrintMembers( StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    #pragma warning disable CS8851, CS8510
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// Identity short-circuits first. Otherwise equality rests entirely on the base, because this
    /// type adds no compared state.
    /// </summary>
    public bool Equals( SetElectricVehicleStateNotificationMessage? other )
    {
        return (object)this == other
            || base.Equals( other );
    }

    /// <summary>
    /// Copy constructor used by `with` expressions. It adds no state because this record has no
    /// fields of its own beyond what the base copies.
    /// </summary>
    private SetElectricVehicleStateNotificationMessage( SetElectricVehicleStateNotificationMessage original )
        : base( original )
    {
    }
}

/// <summary> An extension class used to get SetElectricVehicleStateNotificationMessages from Json.</summary>
public static class SetElectricVehicleStateNotificationMessageJsonSerializer
{
    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage from the given element.</summary>
    /// <param name="element">  The element to act on. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage GetSetElectricVehicleStateNotificationMessage( this System.Text.Json.JsonElement element ) 
        => new SetElectricVehicleStateNotificationMessage( element );

    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage from the given property.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage GetSetElectricVehicleStateNotificationMessage( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.GetObject( propertyName, static (json) => json.GetSetElectricVehicleStateNotificationMessage() );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateNotificationMessage from the given property.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The found SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage? TryGetSetElectricVehicleStateNotificationMessage( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.TryGetObject( propertyName, static (json) => json.GetSetElectricVehicleStateNotificationMessage() );

    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage array from the given JSON element.</summary>
    /// <param name="element">  The element to act on. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateNotificationMessage> GetSetElectricVehicleStateNotificationMessageArray( this System.Text.Json.JsonElement element ) 
        => element.GetObjectArray( static (json) => json.GetSetElectricVehicleStateNotificationMessage() );

    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage array from the given property in the given element.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateNotificationMessage> GetSetElectricVehicleStateNotificationMessageArray( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.GetObjectArray( propertyName, static (json) => json.GetSetElectricVehicleStateNotificationMessage() );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateNotificationMessage array from the given property in the given element.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The found SetElectricVehicleStateNotificationMessage array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateNotificationMessage> TryGetSetElectricVehicleStateNotificationMessageArray( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.TryGetObjectArray( propertyName, static (json) => json.GetSetElectricVehicleStateNotificationMessage() );
}

/// <summary>   An extension class used to get SetElectricVehicleStateNotificationMessages from Xml.</summary>
public static class SetElectricVehicleStateNotificationMessageXmlSerializer
{
    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage from the given element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage GetSetElectricVehicleStateNotificationMessageFromElement( this System.Xml.XmlElement xmlElement, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => new SetElectricVehicleStateNotificationMessage( xmlElement: xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );

    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage from the given property.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage GetSetElectricVehicleStateNotificationMessageFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.GetObjectFromElement<SetElectricVehicleStateNotificationMessage>( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateNotificationMessageFromElement );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateNotificationMessage from the given property.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The found SetElectricVehicleStateNotificationMessage. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static SetElectricVehicleStateNotificationMessage? TryGetSetElectricVehicleStateNotificationMessageFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.TryGetObjectFromElement<SetElectricVehicleStateNotificationMessage>( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateNotificationMessageFromElement );

    /// <summary>   An extension method that gets a SetElectricVehicleStateNotificationMessage array from the given element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The SetElectricVehicleStateNotificationMessage array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateNotificationMessage> GetSetElectricVehicleStateNotificationMessageArrayFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.GetObjectArrayFromElement( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateNotificationMessageFromElement );

    /// <summary>   An extension method that tries to get a SetElectricVehicleStateNotificationMessage array from the given element.</summary>
    /// <param name="xmlElement">   The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <param name="defaultPrefix">(Optional) A default prefix for the namespace. </param>
    /// <param name="nsmgr">        (Optional) The NamespaceManager to use. </param>
    /// <returns>   The found SetElectricVehicleStateNotificationMessage array.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<SetElectricVehicleStateNotificationMessage> TryGetSetElectricVehicleStateNotificationMessageArrayFromElement( this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix=default, System.Xml.XmlNamespaceManager? nsmgr=default ) 
        => xmlElement.TryGetObjectArrayFromElement( propertyName: propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), allocator: GetSetElectricVehicleStateNotificationMessageFromElement );
}
