/*
 * Defines the connect request as a message record that adds no data of its own: construction, JSON
 * writing, hashing, equality and member printing all go to the RequestMessage base. It adds a
 * fixed type tag, an XML root element named ConnectRequestMessage in the urn:ieee:std:2030.5:ns
 * namespace, and a conversion into a ConnectNotificationMessage.
 */
using System ;
using System.Diagnostics.CodeAnalysis ;
using System.Net.Http.Json ;
using System.Text ;
using System.Text.Json ;
using System.Text.Json.Serialization ;
using System.Threading.Tasks ;
using System.Xml ;
using System.Xml.Serialization ;
using Torrinix.Messaging ;
using Torrinix.Text.Json ;
using System.Runtime.CompilerServices ;
using ValueTask = System.Threading.Tasks.ValueTask;
using Serializable = System.SerializableAttribute;
using System.Security.Cryptography ;
using System.Xml.XPath;
using System.Net.Http.Headers;
using Torrinix.Graph.Responses ;

namespace Torrinix.Graph.Requests
{
#nullable enable

    [global::System.Xml.Serialization.XmlTypeAttribute("ConnectRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record ConnectRequestMessage 
		:
		RequestMessage,
		IConnectRequestMessage
	{
		#region Construction
		
		/// <summary>
		/// Builds a new request from the message it answers, the acting actor and an optional
		/// source, all kept by the base record.
		/// </summary>
		public ConnectRequestMessage(IMessage correlation, System.Guid actorId, RequestSource? source = default)
			: base (correlation, actorId, source) { }
		
		/// <summary>
		/// Parsing constructors are internal, so outside code reaches them through the extension
		/// methods in the serialization classes.
		/// </summary>
		internal ConnectRequestMessage( JsonElement json ) : base(json)
		{ }
		
		internal ConnectRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
		{ }
		

		#endregion
		
		#region Serialization

		public override void ToJson( Utf8JsonWriter writer ) 
		{
			base.ToJson( writer ) ;
		}

		/// <summary>
		/// Attributes are written before child elements because an XmlWriter accepts attributes
		/// only while the start tag is still open.
		/// </summary>
		public override async System.Threading.Tasks.ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
		{
			await writer.WriteStartElementAsync(null, "ConnectRequestMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		#endregion

		#region Notification

		/// <summary>A string identifier for the root message type.</summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type
		{
			// Fixed tag, also written as "_t" in JSON and XML, that identifies this message type
			// whatever the instance holds.
			get => "Graph/Requests/Connect" ;
		}

		/// <inheritdoc/>
		protected internal override NotificationMessage ToNotification(IResponseMessage? response, Guid targetActorId)
		{
			// Pairs this request with the optional response and the actor that should receive the
			// notification.
			return new ConnectNotificationMessage( this, response, targetActorId ) ;
		}

		#endregion
		#region Formatting
		public override string ToString()
		{
			var builder = new StringBuilder() ;

			builder.Append( nameof ( ConnectRequestMessage ) ) ;

			builder.Append( " { " ) ;
			// Gives "ConnectRequestMessage { ... }", with a space before the closing brace only
			// when the base printed some members.
			if ( this.PrintMembers( builder ) )
			{
				builder.Append( ' ' ) ;
			}
			builder.Append( '}' ) ;


			return builder.ToString() ;
		}

		protected override bool PrintMembers( StringBuilder builder )
		{
			// The trailing false changes nothing, so the result is exactly the base result.
			return base.PrintMembers( builder ) ||
			   false ;
		}
		#endregion
		#region Equality

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A reference match returns true at once; otherwise the base comparison decides, since
		/// this record adds no fields.
		/// </summary>
		public bool Equals( ConnectRequestMessage? other )
		{
			return ReferenceEquals( this, other ) ||
				base.Equals( other )              ;
		}
		#endregion
	}
}
