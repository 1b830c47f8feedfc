/*
 * Immutable record for a tariff season: an Int32 season plus three optional lists, months of
 * TariffPeriod entries and weekDays and weekend of TariffDayElement entries. It parses from JSON
 * or XML through the TariffPeriod and TariffDayElement serializer helpers and writes back with the
 * same four names. It supplies its own Equals and GetHashCode so that lists compare by content,
 * and its own ToString and copy constructor. A null list means the list is absent.
 */
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;

namespace Torrinix.Common.Services.Catalog.Models;

[global::System.Xml.Serialization.XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffSeasonElement")]
public sealed record TariffSeasonElement : ITariffSeasonElement, global::Torrinix.Graph.IGraphSerializable, global::Torrinix.Graph.IXmlSerialize, global::Torrinix.Graph.IJsonSerialize, global::System.IEquatable<TariffSeasonElement>
{

    /// <summary>
    /// Each non-null sequence is copied with ToImmutableArray, so later changes to the caller's
    /// collection do not reach the record. A null argument stays null rather than becoming an empty
    /// list.
    /// </summary>
    public TariffSeasonElement
    (global::System.Int32 season, global::System.Collections.Generic.IEnumerable<global::Torrinix.Common.Services.Catalog.Models.ITariffPeriod>? months = null, global::System.Collections.Generic.IEnumerable<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>? weekDays = null, global::System.Collections.Generic.IEnumerable<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>? weekend = null)
    {
            this.Months = months?.ToImmutableArray();
            this.Season = season;
            this.WeekDays = weekDays?.ToImmutableArray();
            this.Weekend = weekend?.ToImmutableArray();
    }



    internal TariffSeasonElement(global::System.Text.Json.JsonElement json)
    {
    	    // The list elements are read with the ITariffPeriod-typed helpers here, while in XML
    	    // season and the lists all use the caller's prefix.
    	    this.Months = json.TryGetTariffPeriodArray("months");
	    // Season uses the strict GetInt32, while each list goes through a Try helper whose
	    // nullable result can leave the property null.
	    this.Season = json.GetInt32("season");
	    this.WeekDays = json.TryGetTariffDayElementArray("weekDays");
	    this.Weekend = json.TryGetTariffDayElementArray("weekend");

    }

    internal TariffSeasonElement(global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr)
    {
    	    // Lists and season are all looked up with defaultPrefix; keep that in step with how
    	    // the writer emits these elements.
    	    this.Months = xmlElement.TryGetTariffPeriodArrayFromElement("months", defaultPrefix, nsmgr);
	    this.Season = xmlElement.GetInt32FromElement("season", defaultPrefix, nsmgr);
	    this.WeekDays = xmlElement.TryGetTariffDayElementArrayFromElement("weekDays", defaultPrefix, nsmgr);
	    this.Weekend = xmlElement.TryGetTariffDayElementArrayFromElement("weekend", defaultPrefix, nsmgr);

    }

    public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
    	    // Writes the four properties in the order the constructors read them, without opening
    	    // or closing an object; the caller owns the enclosing braces.
    	    writer.SafeWriteObjectArray("months", this.Months);
	    writer.WriteInt32("season", this.Season);
	    writer.SafeWriteObjectArray("weekDays", this.WeekDays);
	    writer.SafeWriteObjectArray("weekend", this.Weekend);

    }

    public async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
    {
    	    // The wrapper's name and namespace are fixed here, while the children below are
    	    // written with a null prefix and namespace.
    	    await writer.WriteStartElementAsync(null,"TariffSeasonElement", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	    await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	    await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
	    await writer.WriteEndElementAsync().ConfigureAwait(false);

    }

    public  global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(global::System.Xml.XmlWriter writer)
    {

        return default;
    }

    public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
    	    // The type argument is the interface, matching the property's element type. The order
    	    // months, season, weekDays, weekend matches the constructors.
    	    await writer.SafeWriteObjectArrayToElementAsync<global::Torrinix.Common.Services.Catalog.Models.ITariffPeriod>("months",  null, null,this.Months).ConfigureAwait(false);
	    await writer.WriteInt32ToElementAsync("season", null, null,this.Season).ConfigureAwait(false);
	    await writer.SafeWriteObjectArrayToElementAsync<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>("weekDays",  null, null,this.WeekDays).ConfigureAwait(false);
	    await writer.SafeWriteObjectArrayToElementAsync<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>("weekend",  null, null,this.Weekend).ConfigureAwait(false);

    }

    [global::System.Text.Json.Serialization.JsonPropertyName("months")]
    [global::System.Xml.Serialization.XmlElementAttribute("months")]
    public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Common.Services.Catalog.Models.ITariffPeriod>? Months
    { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("season")]
    [global::System.Xml.Serialization.XmlElementAttribute("season")]
    public global::System.Int32 Season
    { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("weekDays")]
    [global::System.Xml.Serialization.XmlElementAttribute("weekDays")]
    public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>? WeekDays
    { get; init; }

    [global::System.Text.Json.Serialization.JsonPropertyName("weekend")]
    [global::System.Xml.Serialization.XmlElementAttribute("weekend")]
    public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Common.Services.Catalog.Models.ITariffDayElement>? Weekend
    { get; init; }






    /// <summary>
    /// Replaces the record's generated equality, which would compare the list objects themselves.
    /// Here Season is compared first and each list by its items through AreSequenceEqual, so
    /// records built from separate but equal lists are equal.
    /// </summary>
    public  bool Equals(TariffSeasonElement? other)
    {
    	return other is TariffSeasonElement o 
	&& this.Season == o.Season 
	&& this.Months.AreSequenceEqual(o.Months) 
	&& this.WeekDays.AreSequenceEqual(o.WeekDays) 
	&& this.Weekend.AreSequenceEqual(o.Weekend);
    }
    /// <summary>
    /// Mirrors Equals: each member Equals compares adds one term to the sum. For Season 3 the first
    /// term is 3, since Int32.GetHashCode returns the value itself.
    /// </summary>
    public override global::System.Int32 GetHashCode()
    {
    	return (this.Season).GetHashCode() +
	 this.Months.GetSequentalHashCode() + 
	 this.WeekDays.GetSequentalHashCode() + 
	 this.Weekend.GetSequentalHashCode() ;
    }


    /// <summary>
    /// Keeps the usual record format. With Season 3 and all lists null, the result is
    /// "TariffSeasonElement { Months = , Season = 3, WeekDays = , Weekend =  }", because null
    /// interpolates as an empty string.
    /// </summary>
    public override string ToString()
    {
        var Builder = new global::System.Text.StringBuilder();

    
        Builder.Append("TariffSeasonElement");
        Builder.Append(" { ");
        if (PrintMembers(Builder))
        {
            Builder.Append(' ');
        }
        Builder.Append('}');
        return Builder.ToString();
    }



    private bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, instead
        // of overflowing on deeply nested ToString calls.
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        
        // Lists print through their own ToString, not item by item.
        builder.Append($"Months = {this.Months}");
        builder.Append($", Season = {this.Season}");
        builder.Append($", WeekDays = {this.WeekDays}");
        builder.Append($", Weekend = {this.Weekend}");
        
        // Because this is true, ToString always adds the space before the closing brace.
        return true;
    }
    /// <summary>
    /// Used by with expressions. It copies the list references, so the original and the copy share
    /// the same list instances.
    /// </summary>
    private TariffSeasonElement(TariffSeasonElement original)
    {
        this.Months = original.Months;
        this.Season = original.Season;
        this.WeekDays = original.WeekDays;
        this.Weekend = original.Weekend;
    }

}
