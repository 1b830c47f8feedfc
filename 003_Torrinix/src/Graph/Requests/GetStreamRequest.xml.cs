/*
 * Holds the parameters of a stream request: a required connect flag, an optional list of group
 * roles and an optional vertex type. The record can be built directly, from a JSON object or from
 * an XML element, and it writes itself back to either format using the same three field names.
 * Equality and hashing combine the two scalar fields in a value tuple with a sequence comparison
 * of the roles, so two requests whose role lists hold equal items count as equal. ToString prints
 * the three fields in declaration order.
 */
using System;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Torrinix.Graph.Responses;
using Torrinix.Messaging;
using System.Collections.Generic;


namespace Torrinix.Graph.Requests
{
#nullable enable

	[XmlType("GetStreamRequest", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record GetStreamRequest :
		IGetStreamRequest
	{
		#region Constructor

		/// <summary>
		/// Copies the roles into an immutable array so later changes to the caller's collection do
		/// not reach the record; a null argument leaves GroupRoles null.
		/// </summary>
		public GetStreamRequest( bool connect, IEnumerable<IGroupRole>? groupRoles = default, string? vertexType = default)
		{
			this.Connect = connect;
			this.GroupRoles = groupRoles?.ToImmutableArray()!;
			this.VertexType = vertexType;
		}


		#endregion
		#region Construction

		/// <summary>
		/// "connect" is read with a plain Get while the other two are read with TryGet, so only the
		/// flag is treated as required.
		/// </summary>
		internal GetStreamRequest( JsonElement json )
		{
			this.Connect = json.GetBoolean("connect");
			this.GroupRoles = json.TryGetGroupRoleArray("groupRoles")!;
			this.VertexType = json.TryGetString("vertexType");
		}

		/// <summary>
		/// Same field rules as the JSON constructor, with child names resolved through the given
		/// prefix and namespace manager.
		/// </summary>
		internal GetStreamRequest( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		{
			this.Connect = xmlElement.GetBooleanFromElement("connect", defaultPrefix, nsmgr);
			this.GroupRoles = xmlElement.TryGetGroupRoleArrayFromElement("groupRoles", defaultPrefix, nsmgr)!;
			this.VertexType = xmlElement.TryGetStringFromElement("vertexType", defaultPrefix, nsmgr);
		}

		#endregion
		#region Properties

		[XmlElement("connect")]
		[JsonPropertyName("connect")]
		public bool Connect { get; init; }

		[XmlElement("groupRoles")]
		[JsonPropertyName("groupRoles")]
		public IReadOnlyList< IGroupRole > GroupRoles { get; init; }

		[XmlElement("vertexType")]
		[JsonPropertyName("vertexType")]
		public string? VertexType { get; init; }

		#endregion
		#region Serialization

		/// <summary>
		/// Writes only the properties, so the caller must already have opened the JSON object that
		/// will hold them.
		/// </summary>
		public void ToJson( Utf8JsonWriter writer ) 
		{
			writer.WriteBoolean("connect", this.Connect);
		    writer.SafeWriteObjectArray("groupRoles", this.GroupRoles);
			writer.SafeWriteString("vertexType", this.VertexType);
		}

		public async ValueTask ToXmlAsync( XmlWriter writer )
		{
			await writer.WriteStartElementAsync(null, "GetStreamRequest", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// The record maps no field to an XML attribute, so this finishes at once without writing.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync( System.Xml.XmlWriter writer ) 
		{
			return ValueTask.CompletedTask;
		}

		/// <summary>
		/// Child elements go out in the same order the XML constructor reads them, with null prefix
		/// and namespace arguments.
		/// </summary>
		public async ValueTask WriteXmlElementsAsync( System.Xml.XmlWriter writer )
		{
			await writer.WriteBooleanToElementAsync("connect", null, null, this.Connect).ConfigureAwait(false);
			await writer.SafeWriteObjectArrayToElementAsync("groupRoles", null, null, this.GroupRoles).ConfigureAwait(false);
			await writer.SafeWriteStringToElementAsync("vertexType", null, null, this.VertexType).ConfigureAwait(false);
		}
		#endregion

		#region Equality
		/// <summary>
		/// Null on either side gives false; otherwise Connect and VertexType must match through the
		/// tuple, and then the role sequences are compared.
		/// </summary>
		public bool Equals( GetStreamRequest? other )
		{
			return this is { } @this && other is { } GetStreamRequest_other &&
			  ValueTuple.Create
			  (
			    Connect, VertexType

			  ).Equals( ValueTuple.Create( GetStreamRequest_other.Connect, GetStreamRequest_other.VertexType )
			    ) &&
			  GroupRoles.AreSequenceEqual(GetStreamRequest_other.GroupRoles);
		}
		/// <summary>
		/// Built from the same parts Equals compares, so records that compare equal also get equal
		/// hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return ValueTuple.Create
			(
			  this.Connect, this.VertexType
			).GetHashCode() +
			this.GroupRoles.GetSequentalHashCode();
		}
		#endregion

		#region Formatting

		/// <summary>
		/// Because PrintMembers always returns true, the output always ends with a space before the
		/// brace, for example "GetStreamRequest { Connect = True, GroupRoles = ..., VertexType = v
		/// }".
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder() ;

			builder.Append( nameof ( GetStreamRequest ) ) ;
			builder.Append( " { " ) ;
			if ( this.PrintMembers( builder ) )
			{
				builder.Append( ' ' ) ;
			}
			builder.Append( '}' ) ;

			return builder.ToString() ;
		}

		private bool PrintMembers( StringBuilder builder )
		{
			// Throws InsufficientExecutionStackException when the stack is nearly full, for
			// example during deeply nested ToString calls through the roles.
			RuntimeHelpers.EnsureSufficientExecutionStack() ;

			builder.Append( nameof( Connect ) )    ; builder.Append( " = " ) ; builder.Append( Connect. ToString() ) ; builder.Append( ", " ) ;
			// Append(object) writes the list's own ToString text, and a null VertexType on the
			// next line adds nothing after " = ".
			builder.Append( nameof( GroupRoles ) ) ; builder.Append( " = " ) ; builder.Append( this.GroupRoles ) ; builder.Append( ", " ) ;
			builder.Append( nameof( VertexType ) ) ; builder.Append( " = " ) ; builder.Append( this.VertexType ) ;
			return true ;
		}



		#endregion
	}

}
