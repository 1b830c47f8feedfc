/*
 * Abstract record base for HVAC edge devices that adds no state of its own and passes each
 * constructor's input (field values, a JsonElement, or an XmlElement with prefix and namespace
 * manager) straight to EdgeDevice. Equality, hashing and member printing all defer to the base,
 * while EqualityContract reports HVAC for record equality at this level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HVAC))]
public abstract record HVAC 
	: EdgeDevice
	, IHVAC
{
	
	/// <inheritdoc />
	protected override Type EqualityContract => typeof( HVAC );

	
	#region ====Ctor====
	
	/// <inheritdoc />
	protected HVAC(
		Guid id
		, string name
		, Guid ownerId
		, string? description = null
		, IEnumerable<string>? hashTags = null
		, bool? isRemoved = null
		, DateTimeOffset? removedDate = null
		, IRoleScopes? roleScopes = null
	)
		: base(id
			, name
			, ownerId
			, description
			, hashTags
			, isRemoved
			, removedDate
			, roleScopes
		) { }
	
	
	/// <inheritdoc />
	protected HVAC( JsonElement json )
		: base( json ) {  }
	
	
	/// <inheritdoc />
	protected HVAC( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
		: base( xmlElement, defaultPrefix, nsmgr ) {  }
	#endregion
	
	
	/// <inheritdoc />
	public override string ToString()
	{ 
		// Builds text of the form "HVAC { members }", where the member text comes from
		// PrintMembers.
		var sb = new StringBuilder();
		// nameof gives the fixed literal "HVAC", whatever the runtime type of the instance.
		sb.Append( nameof(HVAC) );
		sb.Append( " { " );
		// PrintMembers returns true only when it appended something, so the space before the
		// closing brace is added just then: no members gives "HVAC { }", one member gives "HVAC {
		// X = 1 }".
		if (PrintMembers( sb ))
			sb.Append( ' ' );
		sb.Append( '}' );
		return sb.ToString();
	}


	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers( builder );
	
	
	/// <inheritdoc />
	public override int GetHashCode() => base.GetHashCode();

	#region Equality Members
		
	/// <inheritdoc />
	public virtual bool Equals( HVAC? other )
		=> ReferenceEquals(this, other)
		   || base.Equals( other )
		;
	#endregion
	
}
