/*
 * Carries an optional list of scheduled controls and moves it between objects, JSON and XML under
 * the name "scheduleControls" in the IEEE 2030.5 namespace. Unlike DigitalTwinStateResponse,
 * equality and hashing go through the list's contents in order rather than the list reference. Two
 * responses built from separate lists holding equal controls therefore compare equal.
 */
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(TypeName = "SelmelixCompositeScheduleResponse", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixCompositeScheduleResponse: ISelmelixCompositeScheduleResponse
{
    private Type EqualityContract => typeof(SelmelixCompositeScheduleResponse);

    public SelmelixCompositeScheduleResponse(IEnumerable<IScheduledControl>? scheduleControls = null)
    {
        // Copies the caller's sequence into an immutable array, so later changes to that sequence
        // do not reach this record; null stays null, while an empty sequence becomes an empty
        // array.
        ScheduleControls = scheduleControls?.ToImmutableArray();
    }

    internal SelmelixCompositeScheduleResponse(JsonElement json)
    {
        ScheduleControls = json.TryGetScheduledControlArray("scheduleControls");
    }

    internal SelmelixCompositeScheduleResponse(XmlElement xmlElement,string defaultPrefix, XmlNamespaceManager nsmgr)
    {            
        // The child is looked up with an empty prefix and the caller's namespace manager, as in
        // DigitalTwinStateResponse.
        ScheduleControls = xmlElement.TryGetScheduledControlArrayFromElement("scheduleControls","",nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObjectArray("scheduleControls",ScheduleControls);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null,"SelmelixCompositeScheduleResponse","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);        
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) =>
        ValueTask.CompletedTask;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectArrayToElementAsync("scheduleControls",null,null,ScheduleControls).ConfigureAwait(false);
    }

    [XmlElement("scheduleControls"),JsonPropertyName("scheduleControls")] 
    public IReadOnlyList<IScheduledControl>? ScheduleControls{get;init;}
            
    public bool Equals(SelmelixCompositeScheduleResponse? other)
    {
        // A null other fails the pattern and yields false; no type-contract check is made, and
        // because the type is sealed, any match is this exact type.
        if(other is SelmelixCompositeScheduleResponse inst)
        {
        return
        ScheduleControls.AreSequenceEqual(inst.ScheduleControls)
        ;
        }

        return false;
    }

    /// <summary>
    /// Built from the list contents in order, matching the sequence comparison in Equals.
    /// </summary>
    public override int GetHashCode() =>
        ScheduleControls.GetSequentalHashCode();

    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("SelmelixCompositeScheduleResponse");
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
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("ScheduleControls = ");
        // Appends the list object through its own ToString, and nothing when the list is null.
        builder.Append(this.ScheduleControls);
        return true;
    }

    /// <summary>
    /// Copy constructor used by with-expressions; the new record shares the same list reference.
    /// </summary>
    private SelmelixCompositeScheduleResponse(SelmelixCompositeScheduleResponse original)
    {
        this.ScheduleControls = original.ScheduleControls;
    }

}
