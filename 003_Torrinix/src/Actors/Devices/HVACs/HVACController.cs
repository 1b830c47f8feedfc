/*
 * Abstract record base for HVAC controllers, built from JSON or copied from another controller,
 * with no state of its own; equality, hashing and printing defer to EdgeDeviceController.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.Json;
#pragma warning disable CS1591, RCS1018

namespace Torrinix.Actors.Devices.HVACs;


/// <inheritdoc cref="IHVAC" />
public abstract record HVACController 
	: EdgeDeviceController
	, IHVAC
{
    
	/// <inheritdoc />
	protected override Type EqualityContract => typeof( HVACController );

	#region ====Ctor====
	
	/// <inheritdoc />
	protected HVACController( JsonElement json )
		: base( json ) {  }

	#endregion
	#region //From Original

	/// <inheritdoc />
	protected HVACController( HVACController original )
		: base( original ) {  }

	#endregion
	/// <summary>
	/// Same layout as HVAC.ToString: "HVACController { }" when PrintMembers appends nothing,
	/// otherwise the members followed by a space before the brace.
	/// </summary>
	public override string ToString()
	{ 
		var sb = new StringBuilder();
		sb.Append( nameof(HVACController) );
		sb.Append( " { " );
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
	public virtual bool Equals( HVACController? other )
		=> ReferenceEquals(this, other)
		   || base.Equals( other )
		;
	#endregion
	
}
