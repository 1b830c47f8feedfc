/*
 * Defines a sealed record for the Selmelix get-log request message. It wraps an
 * ISelmelixGetLogRequest payload in GrainRequestMessage together with a correlation message, an
 * actor id and an optional source. The JSON and XML constructors first read the payload from a
 * child named "request", then let the base read the rest from the same element. Writing goes
 * through the base, with the XML element named after the record in the urn namespace.
 * ToNotification turns the request plus a response into a SelmelixGetLogNotificationMessage.
 * Equality, hashing and printing all defer to the base record, and the two static classes at the
 * end give JSON and XML read helpers built the same way as the notification's.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Requests;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Kiota.Abstractions;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// Gives the XML type name and namespace; ToXmlAsync writes the same name and namespace.
	/// </summary>
	[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetLogRequestMessage" )]
	public sealed record SelmelixGetLogRequestMessage : GrainRequestMessage<ISelmelixGetLogRequest>, ISelmelixGetLogRequestMessage
	{
		/// <summary>
		/// Records compare EqualityContract in Equals, so this instance can equal only another
		/// SelmelixGetLogRequestMessage, never a different request record that has the same base
		/// data.
		/// </summary>
		protected override Type EqualityContract
		{
			get
			{
				return typeof( SelmelixGetLogRequestMessage );
			}
		}

		/// <summary>
		/// The payload goes to the base, which is typed on ISelmelixGetLogRequest. If source is
		/// left as default, the base receives null.
		/// </summary>
		public SelmelixGetLogRequestMessage( IMessage correlation, Guid actorId, ISelmelixGetLogRequest request, RequestSource? source = default )
			: base( correlation, actorId, request, source )
		{
		}

		/// <summary>
		/// This is an internal JSON constructor that can only be called from the SelmelixGetLogRequestMessageJsonSerializer.
		/// </summary>
		/// <param name="json">The JsonElement to read the object data from.</param>
		internal SelmelixGetLogRequestMessage( JsonElement json )
			: base( json.GetSelmelixGetLogRequest( "request" ), json )
		{
		}

		/// <summary>
		/// This is an internal XML constructor that can only be called from the SelmelixGetLogRequestMessageXmlSerializer.
		/// </summary>
		/// <param name="xmlElement">The XmlElement to read the object data from.</param>
		/// <param name="defaultPrefix">The default namespace prefix.</param>
		/// <param name="nsmgr">The XmlNamespaceManager used for name lookups.</param>
		internal SelmelixGetLogRequestMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
			: base( xmlElement.GetSelmelixGetLogRequestFromElement( "request", defaultPrefix, nsmgr ), xmlElement, defaultPrefix, nsmgr )
		{
		}

		/// <summary>
		/// Emits only what the base writer produces, because this record adds no stored data of its
		/// own.
		/// </summary>
		public override void ToJson( Utf8JsonWriter writer )
		{
			base.ToJson( writer );
		}

		public async override ValueTask ToXmlAsync( XmlWriter writer )
		{
			// With a null prefix, XmlWriter reuses a prefix already bound to the namespace in
			// scope, or declares the namespace as the default.
			await writer.WriteStartElementAsync( null, "SelmelixGetLogRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
			// Attributes must follow the start tag directly; XmlWriter throws
			// InvalidOperationException if an attribute is written after child content, so this
			// call must come before the elements.
			await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
			await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
			await writer.WriteEndElementAsync().ConfigureAwait( false );
		}

		/// <summary>
		/// Written as "_t" in both JSON and XML. The string equals the RequestType of
		/// SelmelixGetLogNotificationMessage, which ties a notification to this kind of request.
		/// </summary>
		[JsonPropertyName( "_t" )]
		[XmlElement( "_t" )]
		public override string Type
		{
			get
			{
				return "Actors/Devices/Selmelix/Requests/SelmelixGetLog";
			}
		}

		/// <summary>
		/// Creates and initializes a new NotificationMessage from the request.
		/// </summary>
		/// <param name="response">The IResponseMessage</param>
		/// <param name="targetActorId">The id of the actor the notification is sent to.</param>
		/// <returns>A NotificationMessage containing the IMessage being sent.</returns>
		protected override internal NotificationMessage ToNotification( IResponseMessage response, Guid targetActorId )
		{
			// Passing this record as the request makes the notification carry it together with the
			// response and the target actor id.
			return new SelmelixGetLogNotificationMessage( this, response, targetActorId );
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append( "SelmelixGetLogRequestMessage" );
			builder.Append( " { " );
			// The separating space is added only when PrintMembers wrote something, so an empty
			// member list prints "SelmelixGetLogRequestMessage { }".
			if ( PrintMembers( builder ) )
			{
				builder.Append( ' ' );
			}
			builder.Append( '}' );
			return builder.ToString();
		}

		/// <summary>
		/// Adds no members to the printout, so ToString shows only what the base prints.
		/// </summary>
		protected override bool PrintMembers( StringBuilder builder )
		{
			return base.PrintMembers( builder );
		}

		/// <summary>
		/// Delegates to the base just as Equals does, so equal instances produce the same hash.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// ReferenceEquals answers true at once for the same instance; otherwise the base record
		/// comparison decides, and that comparison includes EqualityContract.
		/// </summary>
		public bool Equals( SelmelixGetLogRequestMessage? other )
		{
			return ReferenceEquals( this, other ) || base.Equals( other );
		}

		/// <summary>
		/// Copy constructor used when the record is cloned by a with-expression; it is private
		/// because the record is sealed.
		/// </summary>
		private SelmelixGetLogRequestMessage( SelmelixGetLogRequestMessage original )
			: base( original )
		{
		}
	}


	/// <summary>
	/// JSON serialization helpers for the SelmelixGetLogRequestMessage class.
	/// </summary>
	public static class SelmelixGetLogRequestMessageJsonSerializer
	{
		/// <summary>
		/// Base JSON factory; the other overloads hand it to the generic helpers as the converter
		/// for each element.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage GetSelmelixGetLogRequestMessage( this JsonElement element )
		{
			return new SelmelixGetLogRequestMessage( element );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage GetSelmelixGetLogRequestMessage( this JsonElement element, string propertyName )
		{
			// Reads the named property and converts it through the factory. The behaviour on a
			// missing property comes from GetObject.
			return element.GetObject( propertyName, GetSelmelixGetLogRequestMessage );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage TryGetSelmelixGetLogRequestMessage( this JsonElement element, string propertyName )
		{
			// Differs from the overload above only in using TryGetObject.
			return element.TryGetObject( propertyName, GetSelmelixGetLogRequestMessage );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixGetLogRequestMessage> GetSelmelixGetLogRequestMessageArray( this JsonElement element )
		{
			// Treats the element itself as an array and converts each item.
			return element.GetObjectArray( GetSelmelixGetLogRequestMessage );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixGetLogRequestMessage> GetSelmelixGetLogRequestMessageArray( this JsonElement element, string propertyName )
		{
			return element.GetObjectArray( propertyName, GetSelmelixGetLogRequestMessage );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixGetLogRequestMessage> TryGetSelmelixGetLogRequestMessageArray( this JsonElement element, string propertyName )
		{
			// Named-property array read through TryGetObjectArray; everything else matches the Get
			// form.
			return element.TryGetObjectArray( propertyName, GetSelmelixGetLogRequestMessage );
		}
	}

	/// <summary>
	/// XML serialization helpers for the SelmelixGetLogRequestMessage class.
	/// </summary>
	public static class SelmelixGetLogRequestMessageXmlSerializer
	{
		/// <summary>
		/// Base XML factory, passed as the delegate to every XML overload below.
		/// </summary>
		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage GetSelmelixGetLogRequestMessageFromElement( this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// Example: called with both optional arguments null, the constructor gets prefix "ns"
			// and a manager mapping "ns" to the urn namespace, which it then uses to find the
			// "request" child.
			return new SelmelixGetLogRequestMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ) );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage GetSelmelixGetLogRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// Defaults are resolved before the call, so the helper and the factory see the same
			// prefix and manager.
			return xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixGetLogRequestMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static SelmelixGetLogRequestMessage TryGetSelmelixGetLogRequestMessageFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			return xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixGetLogRequestMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixGetLogRequestMessage> GetSelmelixGetLogRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// Converts each item of the named child list with the base XML factory, using the
			// defaulted prefix and manager.
			return xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixGetLogRequestMessageFromElement );
		}

		[MethodImpl( MethodImplOptions.AggressiveInlining )]
		public static IReadOnlyList<SelmelixGetLogRequestMessage> TryGetSelmelixGetLogRequestMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null )
		{
			// The Try form of the list read; only the helper called differs.
			return xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" ), GetSelmelixGetLogRequestMessageFromElement );
		}
	}

}
