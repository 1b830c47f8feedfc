/*
 * Holds one digital twin state and moves it between objects, JSON and XML in the IEEE 2030.5
 * namespace, with equality, hashing and ToString written out by hand in the shape a record would
 * generate. The JSON and XML constructors both read a child named "state". ToXmlAsync opens the
 * wrapper element, then writes attributes (none for this type), then child elements, and closes
 * last. That order is what places the children inside the wrapper.
 */
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(TypeName = "DigitalTwinStateResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record DigitalTwinStateResponse: IDigitalTwinStateResponse
{
    /// <summary>
    /// Compared in Equals and mixed into the hash, so only instances of this exact type can be
    /// equal; the type is sealed, so any non-null DigitalTwinStateResponse passes the check.
    /// </summary>
    private Type EqualityContract => typeof(DigitalTwinStateResponse);

    public DigitalTwinStateResponse(IDigitalTwinState state)
    {
        State = state;
    }

    internal DigitalTwinStateResponse(JsonElement json)
    {
        State = json.GetDigitalTwinState("state");
    }

    internal DigitalTwinStateResponse(XmlElement xmlElement,string defaultPrefix, XmlNamespaceManager nsmgr)
    {            
        // The child is looked up with an empty prefix and the caller's namespace manager.
        State = xmlElement.GetDigitalTwinStateFromElement("state","",nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("state",State);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null,"DigitalTwinStateResponse","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);        
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        ValueTask.CompletedTask;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("state",null,null,State!).ConfigureAwait(false);
    }

    [XmlElement("state"),JsonPropertyName("state")] 
    public IDigitalTwinState? State{get;init;}
            
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("DigitalTwinStateResponse");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when nested
        // ToString calls run deep.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("State = ");
        builder.Append(this.State);
        return true;
    }

    /// <summary>
    /// The type hash is multiplied by -1521134295 and the State hash is added; a null State adds 0,
    /// and the product wraps on overflow in the default unchecked context.
    /// </summary>
    public override int GetHashCode() => 
        EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract)*-1521134295 + EqualityComparer<IDigitalTwinState?>.Default.GetHashCode(this.State);

    /// <summary>
    /// Reference equality is checked first; after that, State values are compared through the
    /// default comparer, so the state type's own Equals decides.
    /// </summary>
    public bool Equals(DigitalTwinStateResponse? other)=>
            (object)this == other || (other != (object)null && EqualityContract == other.EqualityContract && EqualityComparer<IDigitalTwinState?>.Default.Equals(State, other.State));

    /// <summary>
    /// Copy constructor used by with-expressions; it shares the State reference rather than copying
    /// the state.
    /// </summary>
    private DigitalTwinStateResponse(DigitalTwinStateResponse original)
    {
        this.State = original.State;
    }

}
