/*
 * Defines an outgoing graph edge that carries a utility contract's billing day, start date and
 * optional end date, and moves it between objects, JSON and XML. Three constructors build it from
 * values, from a JsonElement, or from an XmlElement, and each lets the base edge take its own
 * fields first. Writing mirrors reading: ToJson and WriteXmlElementsAsync call the base before
 * adding the three fields. ToXmlAsync wraps the attributes and elements in a UtilityContract
 * element. The Relationship label is fixed and is written under the key "r".
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Sites.Edges;

[XmlType( "UtilityContract", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record UtilityContract
	: Torrinix.Graph.Edges.EdgeOut,
	  IUtilityContract
{
	[JsonPropertyName( "billingDayOfMonth" )]
	[XmlElement( "billingDayOfMonth" )]
	public int BillingDayOfMonth { get; init; }

	/// <summary>
	/// Null when the contract has no end date. It is the only member read with a Try call and
	/// written with a Safe writer.
	/// </summary>
	[JsonPropertyName( "effectiveEndDate" )]
	[XmlElement( "effectiveEndDate" )]
	public DateTimeOffset? EffectiveEndDate { get; init; }

	[JsonPropertyName( "effectiveStartDate" )]
	[XmlElement( "effectiveStartDate" )]
	public DateTimeOffset EffectiveStartDate { get; init; }

	/// <summary>
	/// Expression-bodied with no setter, so every instance reports the same label and no
	/// constructor reads it back.
	/// </summary>
	[JsonPropertyName( "r" )]
	[XmlElement( "r" )]
	public override string Relationship => "Actors/Sites/UtilityContract";

	public UtilityContract(
		int billingDayOfMonth,
		DateTimeOffset effectiveStartDate,
		Guid id,
		string relatedPartitionKey,
		Guid sinkId,
		Guid vertexId,
		DateTimeOffset? effectiveEndDate = default
	)
		: base( id, relatedPartitionKey, sinkId, vertexId )
	{
		BillingDayOfMonth = billingDayOfMonth;
		EffectiveEndDate = effectiveEndDate;
		EffectiveStartDate = effectiveStartDate;
	}

	internal UtilityContract(JsonElement json)
		: base( json )
	{
		BillingDayOfMonth = json.GetInt32( "billingDayOfMonth" );
		// The end date goes through TryGet and may be null, while the billing day and start date
		// use Get and are treated as required.
		EffectiveEndDate = json.TryGetDateTimeOffset( "effectiveEndDate" );
		EffectiveStartDate = json.GetDateTimeOffset( "effectiveStartDate" );
	}

	internal UtilityContract(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		: base( xmlElement, defaultPrefix, nsmgr )
	{
		BillingDayOfMonth = xmlElement.GetInt32FromElement( "billingDayOfMonth", defaultPrefix, nsmgr );
		EffectiveEndDate = xmlElement.TryGetDateTimeOffsetFromElement( "effectiveEndDate", defaultPrefix, nsmgr );
		EffectiveStartDate = xmlElement.GetDateTimeOffsetFromElement( "effectiveStartDate", defaultPrefix, nsmgr );
	}

	protected override bool PrintMembers(StringBuilder builder)
	{
		// base.PrintMembers returns true when it wrote something, and only then is the separator
		// added. This override always writes its own members and so always returns true.
		if ( base.PrintMembers( builder ) )
			builder.Append( ", " );

		builder.Append( "BillingDayOfMonth = " );
		builder.Append( BillingDayOfMonth.ToString() );
		builder.Append( ", EffectiveEndDate = " );
		// A null end date prints as an empty string, giving output such as "EffectiveEndDate = ,
		// EffectiveStartDate = ...".
		builder.Append( EffectiveEndDate.ToString() );
		builder.Append( ", EffectiveStartDate = " );
		builder.Append( EffectiveStartDate.ToString() );
		return true;
	}

	public override string ToString()
	{
		var builder = new StringBuilder();

		builder.Append( "UtilityContract" );
		builder.Append( " { " );
		if ( PrintMembers( builder ) )
			builder.Append( ' ' );
		builder.Append( '}' );

		return builder.ToString();
	}

	public override void ToJson(Utf8JsonWriter writer)
	{
		base.ToJson( writer );

		writer.WriteInt32( "billingDayOfMonth", BillingDayOfMonth );
		writer.SafeWriteDateTimeOffset( "effectiveEndDate", EffectiveEndDate );
		writer.WriteDateTimeOffset( "effectiveStartDate", EffectiveStartDate );
	}

	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );

		await writer.WriteInt32ToElementAsync( "billingDayOfMonth", default( string? ), default( string? ), BillingDayOfMonth ).ConfigureAwait( false );
		await writer.SafeWriteDateTimeOffsetToElementAsync( "effectiveEndDate", default( string? ), default( string? ), EffectiveEndDate ).ConfigureAwait( false );
		await writer.WriteDateTimeOffsetToElementAsync( "effectiveStartDate", default( string? ), default( string? ), EffectiveStartDate ).ConfigureAwait( false );
	}

	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync( default, "UtilityContract", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );

		// Attributes must come before the child elements, because XmlWriter accepts attributes
		// only while the start tag is still open.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );

		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}
}
