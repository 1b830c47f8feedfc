using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.ElectricVehicles.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.ElectricVehicles.Responses;

/// <summary> An electric vehicle state response. </summary>
[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ElectricVehicleStateResponseMessage" )]
public sealed record ElectricVehicleStateResponseMessage : ResponseMessage, IElectricVehicleStateResponseMessage
{
    private readonly IElectricVehicleState? iResult;


    /// <summary>   Constructor.  </summary>
    /// <param name="request">      The request. </param>
    /// <param name="result">       The electric vehicle state. </param>
    /// <param name="hasMore">      (Optional) Is there more information to fetch. </param>
    public ElectricVehicleStateResponseMessage( IRequestMessage request, IElectricVehicleState? result = default, bool? hasMore = default ) 
        : base( request, hasMore )
    {
        // A null result is allowed, for example for a successful reply that has no state to
        // return.
        this.Result = result;
    }

    /// <summary>
    /// Error responses go through this path and leave Result null. That null is how an error
    /// response is recognised by callers of Result.
    /// </summary>
    private ElectricVehicleStateResponseMessage( IRequestMessage request, RequestException error )
        : base( request, error )
    {            
    }

    public static ElectricVehicleStateResponseMessage ForException( RequestMessage request, RequestException e )
        => new ElectricVehicleStateResponseMessage( request, e );

    // Json serialization constructor
    internal ElectricVehicleStateResponseMessage( JsonElement json )
        : base( json )
    {
        // The key "result" must match the key written in ToJson. A missing property leaves Result
        // null.
        this.Result = json.TryGetElectricVehicleState( "result" );
    }

    // Xml serialization constructor
    internal ElectricVehicleStateResponseMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) 
        : base( xmlElement, defaultPrefix, nsmgr )
    {
        // Result is looked up with an empty prefix while the caller's namespace manager is passed
        // through. A missing "result" element leaves Result null rather than throwing.
        this.Result = xmlElement.TryGetElectricVehicleStateFromElement( propertyName: "result", defaultPrefix: "", nsmgr: nsmgr );
    }

    /// <summary> Writes the given writer. </summary>
    /// <param name="writer"> The writer. </param>
    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );

        // Written after the base members under the same "result" key that the JSON constructor
        // reads back.
        writer.SafeWriteObject( "result", this.Result );
    }

    /// <summary>   Writes this element. </summary>
    /// <param name="writer">   The writer. </param>
        public override async System.Threading.Tasks.ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
    {
        await writer.WriteStartElementAsync( default, "ElectricVehicleStateResponseMessage", "urn:ieee:std:2030.5:ns" )
            .ConfigureAwait( false );

        await this.WriteXmlAttributesAsync( writer )
            .ConfigureAwait( false );

        await this.WriteXmlElementsAsync( writer )
            .ConfigureAwait( false );

        await writer.WriteEndElementAsync()
            .ConfigureAwait( false );
    }

    /// <summary>   Writes this element's XML elements.  </summary>
    /// <param name="writer">   The writer. </param>
    /// <returns>   An asynchronous result.</returns>
    public override async System.Threading.Tasks.ValueTask WriteXmlElementsAsync( System.Xml.XmlWriter writer )
    {
        await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
        
        // Base elements are written first, then "result", and the XML constructor reads it back by
        // that name.
        await writer.SafeWriteObjectToElementAsync( "result", default, default, this.Result ).ConfigureAwait( false );
    }

    /// <summary>
    /// Type discriminator written under "_t". Changing the literal changes the serialized form of
    /// every response of this type.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName( "_t" )]
    [System.Xml.Serialization.XmlElement( "_t" )]
    public override string Type { get { return "Actors/Devices/ElectricVehicles/Responses/ElectricVehicleState"; } }

    /// <summary>   Gets or initializes the result or null if the response is an error. </summary>
    /// <value> The result or null if the response is an error. </value>
    [System.Text.Json.Serialization.JsonPropertyName( "result" )]
    [System.Xml.Serialization.XmlElement( "result" )]
    public IElectricVehicleState? Result 
    {
        get
        {
            return this.iResult;
        }
        init
        {
            this.iResult = value;
        }
    }

    /// <summary>   Converts this  to a string.  </summary>
    /// <returns>   Text representation of this object.</returns>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
            
        builder.Append( "ElectricVehicleStateResponseMessage" );
        builder.Append( " { " );

        if ( this.PrintMembers( builder ) )
            builder.Append( ' ' );
            
        builder.Append( '}' );

        return builder.ToString();
    }

    protected override bool PrintMembers( StringBuilder builder )
    {
        // A comma is added only when the base printed members, so the text never starts with ", ".
        if ( base.PrintMembers( builder ) )
            builder.Append( ", " );

        builder.Append( "Result = " );
        // StringBuilder.Append with a null object appends nothing, so a missing result prints as
        // "Result = ".
        builder.Append( this.Result );

        // Always true because the Result member is always printed, so ToString always adds the
        // trailing space.
        return true;
    }

    #pragma warning disable CS8851, CS8510
    public override int GetHashCode()
    {
        // Combines the base hash with the result hash using the usual record multiplier, with
        // overflow wrapping in the default unchecked context. A null result hashes to 0, so the
        // value is then base * -1521134295.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IElectricVehicleState?>.Default.GetHashCode( this.iResult );
    }

    public bool Equals( ElectricVehicleStateResponseMessage? other )
    {

        // && binds tighter than ||. The reference check is therefore tried first, and otherwise
        // both the base state and the results must be equal.
        return (object)this == other
            || base.Equals( other )
            && EqualityComparer<IElectricVehicleState?>.Default.Equals( this.iResult, other.iResult );
    }

    /// <summary>
    /// Copy constructor used by `with` expressions. The result field must be copied here, or a
    /// `with` clone would come out with a null Result.
    /// </summary>
    private ElectricVehicleStateResponseMessage( ElectricVehicleStateResponseMessage original )
        : base( original )
    {
        this.iResult = original.iResult;
    }
}

/// <summary> An extension class used to get ElectricVehicleStateResponseMessages from Json.</summary>
public static class ElectricVehicleStateResponseMessageJsonSerializer
{
    /// <summary>   An extension method that gets a response from the given element.</summary>
    /// <param name="element">  The element to act on. </param>
    /// <returns>   The response. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleStateResponseMessage GetElectricVehicleStateResponseMessage( this System.Text.Json.JsonElement element ) 
        => new ElectricVehicleStateResponseMessage( element );

    /// <summary>   An extension method that gets a response from the given property.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The response. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleStateResponseMessage GetElectricVehicleStateResponseMessage( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.GetObject( propertyName, static (json) => json.GetElectricVehicleStateResponseMessage() );

    /// <summary>   An extension method that tries to get a response from the given property.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The found response. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static ElectricVehicleStateResponseMessage? TryGetElectricVehicleStateResponseMessage( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.TryGetObject( propertyName, static (json) => json.GetElectricVehicleStateResponseMessage() );

    /// <summary>   An extension method that gets a response array from the given element.</summary>
    /// <param name="element">  The element to act on. </param>
    /// <returns>   The response array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ElectricVehicleStateResponseMessage> GetElectricVehicleStateResponseMessageArray( this System.Text.Json.JsonElement element ) 
        => element.GetObjectArray( static (json) => json.GetElectricVehicleStateResponseMessage() );

    /// <summary>   An extension method that gets a response array from the given property in the given element.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The response array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ElectricVehicleStateResponseMessage> GetElectricVehicleStateResponseMessageArray( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.GetObjectArray( propertyName, static (json) => json.GetElectricVehicleStateResponseMessage() );

    /// <summary>   An extension method that tries to get a response array from the given property in the given element.</summary>
    /// <param name="element">      The element to act on. </param>
    /// <param name="propertyName"> Name of the property. </param>
    /// <returns>   The found response array. </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<ElectricVehicleStateResponseMessage> TryGetElectricVehicleStateResponseMessageArray( this System.Text.Json.JsonElement element, string propertyName ) 
        => element.TryGetObjectArray( propertyName, static (json) => json.GetElectricVehicleStateResponseMessage() );
}
