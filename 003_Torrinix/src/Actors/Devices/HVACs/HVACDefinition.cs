/*
 * Concrete record for an HVAC definition on top of VirtualActorDefinition, with no fields of its
 * own. It is built from a name plus optional description, hash tags and removal data, from JSON or
 * XML through internal constructors used by the static serializer classes, or copied from another
 * instance. Equality, hashing and member printing defer to the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.HVACs;
#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(HVACDefinition))]
public record HVACDefinition 
	: VirtualActorDefinition
	, IHVACDefinition
{

	/// <inheritdoc />
	protected override Type EqualityContract => typeof( HVACDefinition );

	/// <inheritdoc />
	public HVACDefinition( 
		string name, 
		string? description = null, 
		IEnumerable<string>? hashTags = null,
		bool? isRemoved = null,
		DateTimeOffset? removedDate = null
	)
		: base( name, description, hashTags, isRemoved, removedDate) { }
	

	/// <inheritdoc />
	internal HVACDefinition( JsonElement json )
		: base( json ) {  }


	/// <inheritdoc />
	internal HVACDefinition( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr ) 
		: base( xmlElement, defaultPrefix, nsmgr ) {  }
	
	
	/// <inheritdoc />
	public override string ToString()
	{ 
		// Produces "HVACDefinition { ... }" with the member text supplied by the base
		// PrintMembers.
		var sb = new StringBuilder();
		sb.Append( nameof(HVACDefinition) );
		sb.Append( " { " );
		// The space before the closing brace appears only when PrintMembers reports that it wrote
		// something, giving "HVACDefinition { }" for an empty member list.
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
	public virtual bool Equals( HVACDefinition? other )
		=> ReferenceEquals(this, other)
		   || base.Equals( other )
		;
	#endregion
	#region //From Original

	/// <inheritdoc />
	protected HVACDefinition( HVACDefinition original )
		: base( original ) {  }

	#endregion
}
