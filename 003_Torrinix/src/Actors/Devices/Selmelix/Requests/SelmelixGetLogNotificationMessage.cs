using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Kiota.Abstractions;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary>
	/// Uses the same 2030.5 namespace as the request message it is created from.
	/// </summary>
	[XmlType( Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixGetLogNotificationMessage" )]
	public sealed record SelmelixGetLogNotificationMessage : NotificationMessage
	{
		protected override Type EqualityContract
		{
			get
			{
				return typeof( SelmelixGetLogNotificationMessage );
			}
		}

		/// <summary>
		/// Created by SelmelixGetLogRequestMessage.ToNotification; the base stores the request, the
		/// response and the target actor.
		/// </summary>
		public SelmelixGetLogNotificationMessage( ISelmelixGetLogRequestMessage request, IResponseMessage response, Guid targetActorId )
			: base( request, response, targetActorId )
		{
		}

		/// <summary>
		/// This is an internal JSON constructor used when deserializing the notification.
		/// </summary>
		/// <param name="json">The JsonElement to read the object data from.</param>
		internal SelmelixGetLogNotificationMessage( JsonElement json )
			: base( json )
		{
		}

		/// <summary>
		/// This is an internal XML constructor used when deserializing the notification.
		/// </summary>
		/// <param name="xmlElement">The XmlElement to read the object data from.</param>
		/// <param name="defaultPrefix">The default namespace prefix.</param>
		/// <param name="nsmgr">The XmlNamespaceManager used for name lookups.</param>
		internal SelmelixGetLogNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
			: base( xmlElement, defaultPrefix, nsmgr )
		{
		}

		public override void ToJson( Utf8JsonWriter writer )
		{
			base.ToJson( writer );
		}

		public async override ValueTask ToXmlAsync( XmlWriter writer )
		{
			// The element name and namespace must match the XmlType attribute so the XML can be
			// read back.
			await writer.WriteStartElementAsync( null, "SelmelixGetLogNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait( false );
			// Attributes come before child elements, as the XmlWriter requires.
			await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
			await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
			await writer.WriteEndElementAsync().ConfigureAwait( false );
		}

		[JsonPropertyName( "_rt" )]
		[XmlElement( "_rt" )]
		public override string RequestType
		{
			get
			{
				// Must stay equal to the request's "_t" value so the notification can be tied to
				// its request kind.
				return "Actors/Devices/Selmelix/Requests/SelmelixGetLog";
			}
		}

		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append( "SelmelixGetLogNotificationMessage" );
			builder.Append( " { " );
			// The space is added only when members were printed, so empty output reads
			// "SelmelixGetLogNotificationMessage { }".
			if ( PrintMembers( builder ) )
			{
				builder.Append( ' ' );
			}
			builder.Append( '}' );
			return builder.ToString();
		}

		protected override bool PrintMembers( StringBuilder builder )
		{
			return base.PrintMembers( builder );
		}

		/// <summary>
		/// Kept with Equals; no extra fields, so the base hash matches base equality.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public bool Equals( SelmelixGetLogNotificationMessage? other )
		{
			return ReferenceEquals( this, other ) || base.Equals( other );
		}

		/// <summary>
		/// Private copy constructor for record "with" expressions on this sealed type.
		/// </summary>
		private SelmelixGetLogNotificationMessage( SelmelixGetLogNotificationMessage original )
			: base( original )
		{
		}
	}

}
