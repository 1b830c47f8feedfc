/*
 * Represents a control record in the urn:ieee:std:2030.5:ns XML namespace and converts it to and
 * from JSON and XML. It adds an id and an optional default flag to the fields it inherits from
 * ControlDefinition. Reading goes through the two static extension classes, which hand a
 * JsonElement or an XmlElement to the matching internal constructor; that constructor lets the
 * base read its fields first and then reads id and isDefault. Writing follows the same order: base
 * output first, then id, then isDefault. Equality, hashing and text output are written by hand,
 * and each one calls the base before adding the two local properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Graph;
using Torrinix.Text.Json;



#nullable enable
namespace Torrinix.Actors.Devices.Selmelix.Controls;



/// <remarks>Extensible Markup Language Root</remarks>
[XmlType("Control", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Control : ControlDefinition, IControl, IEquatable<Control>
{
	/// <summary>
	/// Member of IDentifiedObject.
	/// </summary>
	/// <remarks>Extensible Markup Language Root custom</remarks>
	[JsonPropertyName("id")]
	[XmlElement("id")]
	public string Id { get; init; }


	/// <summary>
	/// True indicates the control instance is defining the default behavior.
	/// </summary>
	/// <remarks>custom</remarks>
	[JsonPropertyName("isDefault")]
	[XmlElement("isDefault")]
	public bool? IsDefault { get; init; }

	/// <inheritdoc />
	protected override Type EqualityContract => typeof(Control);

	/// <inheritdoc />
	public Control( long creationTime, string eventSource, string id, int primacy, IControlEarnings? controlEarnings = null, IEnumerable<ICurve>? curves = null, string? description = null, IInterval? interval = null, bool? isDefault = null, IEnumerable<IParameter>? parameters = null, IControlStatus? status = null ) : base( creationTime, eventSource, primacy, controlEarnings, curves, description, interval, parameters, status )
	{
		// Only the two local properties are set here; every other argument goes straight to the
		// ControlDefinition constructor.
		Id    = id;
		IsDefault = isDefault;
	}

	/// <summary>
	/// Special constructor for deserialization from Xml or Json.
	/// <seealso cref="ControlXmlSerializer.GetControlFromElement"/>.
	/// </summary>
	/// <remarks>for internal deserialization</remarks>
	internal Control( JsonElement json ) : base( json )
	{
		// Keys are built from the property names through the camel-case policy, so Id is read as
		// "id" and IsDefault as "isDefault", matching the JsonPropertyName attributes; renaming a
		// property therefore changes the key it reads. IsDefault uses the Try reader, whose result
		// fills the nullable property.
		Id = json.GetString( JsonNamingPolicy.CamelCase.ConvertName( nameof( Id ) ) );
		IsDefault = json.TryGetBoolean( JsonNamingPolicy.CamelCase.ConvertName( nameof( IsDefault ) ) );
	}

	/// <summary>
	/// Special constructor for deserialization from Xml or Json.
	/// <seealso cref="ControlXmlSerializer.GetControlFromElement"/>.
	/// </summary>
	/// <remarks>for internal deserialization</remarks>
	internal Control(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base( xmlElement, defaultPrefix, nsmgr )
	{
		// These element names are literals, not derived from nameof, so they have to be kept in
		// step with the XmlElement attributes by hand; defaultPrefix and nsmgr resolve them inside
		// the namespace.
		Id = xmlElement.GetStringFromElement(@"id", defaultPrefix, nsmgr);
		IsDefault = xmlElement.TryGetBooleanFromElement(@"isDefault", defaultPrefix, nsmgr);
	}

	/// <inheritdoc/>
	public override void ToJson( Utf8JsonWriter writer )
	{
		// Base fields are written before id and isDefault, which is the same order the XML element
		// writer uses.
		base.ToJson( writer );
		writer.WriteString( JsonNamingPolicy.CamelCase.ConvertName( nameof( Id ) ), Id );
		writer.SafeWriteBoolean( JsonNamingPolicy.CamelCase.ConvertName( nameof( IsDefault ) ), IsDefault );
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync( XmlWriter writer )
	{
		// A null prefix with the namespace URI leaves the prefix to the XmlWriter, which reuses a
		// prefix already bound to that URI or declares the namespace itself.
		await writer.WriteStartElementAsync(null, @"Control", @"urn:ieee:std:2030.5:ns").ConfigureAwait( false );
		// XmlWriter only accepts attributes directly after the start element and before any child
		// content, so this call cannot move below the elements call.
		await WriteXmlAttributesAsync( writer ).ConfigureAwait( false );
		await WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteEndElementAsync().ConfigureAwait( false );
	}

	/// <inheritdoc />
	public override async ValueTask WriteXmlElementsAsync( XmlWriter writer )
	{
		// Child elements come out as inherited elements, then id, then isDefault; reordering these
		// calls changes the element sequence in the output.
		await base.WriteXmlElementsAsync( writer ).ConfigureAwait( false );
		await writer.WriteStringToElementAsync(@"id", null, null, Id).ConfigureAwait( false );
		await writer.SafeWriteBooleanToElementAsync(@"isDefault", null, null, IsDefault).ConfigureAwait( false );
	}

	/// <inheritdoc />
	public override string ToString()
	{
		var builder = new StringBuilder();
		builder.Append("Control");
		builder.Append(" { ");
		// PrintMembers here always returns true, so the text always ends with a space before the
		// brace, as in "Control { ..., Id = c1, IsDefault = True }".
		if (PrintMembers(builder))
		{
		    builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder)
	{
	    // The base reports whether it printed anything, and only then is the separator needed
	    // before Id.
	    if (base.PrintMembers(builder))
	    {
	        builder.Append(", ");
	    }
	    builder.Append("Id = ");
	    builder.Append(Id);
	    builder.Append(", IsDefault = ");
	    builder.Append(IsDefault.ToString());
	    return true;
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Each step multiplies the running hash by -1521134295 and adds the next hash, folding in
		// base, Id and IsDefault, which are the same inputs Equals compares.
		return (base.GetHashCode() * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Id)) * -1521134295 + EqualityComparer<bool?>.Default.GetHashCode(IsDefault);
	}

	/// <inheritdoc />
	public bool Equals( Control? other )
	{
	   // && binds tighter than ||, so this reads as same reference, or base equal and both local
	   // properties equal. other! relies on base.Equals returning false for null, which stops the
	   // && chain before other.Id is read.
	   return ReferenceEquals( this, other ) || base.Equals( other ) && EqualityComparer<string>.Default.Equals(Id, other!.Id) && EqualityComparer<bool?>.Default.Equals(IsDefault, other.IsDefault);
	}

	/// <inheritdoc />
	private Control( Control original ) : base( original )
	{
		// with-expressions on this record make their copy through this constructor, so a newly
		// added property also has to be copied here.
		Id = original.Id;
		IsDefault = original.IsDefault;
	}

}

/// <summary>
/// Support for "System.Text.Json" deserialization for classes and records defined in ControlApiResources.
/// </summary>
/// <remarks>for backward compatibility serialization</remarks>
[SuppressMessage( "ReSharper", "UnusedMethodReturnValue.Global" )]
public static class ControlJsonSerializer
{
	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control GetControl(this JsonElement element)
	{
		// Each of the other JSON helpers in this class passes this overload as the delegate that
		// builds one Control from one element.
		return new Control(element);
	}

	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control GetControl(this JsonElement element, string propertyName)
	{
		return element.GetObject(propertyName, GetControl);
	}

	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control? TryGetControl(this JsonElement element, string propertyName)
	{
		return element.TryGetObject( propertyName, GetControl);
	}

	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Control> GetControlArray(this JsonElement element)
	{
		return element.GetObjectArray(GetControl);
	}

	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Control> GetControlArray(this JsonElement element, string propertyName)
	{
		return element.GetObjectArray(propertyName, GetControl);
	}

	/// <inheritdoc cref="ControlJsonSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Control>? TryGetControlArray(this JsonElement element, string propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetControl);
	}

}


/// <summary>
/// Support for "System.Xml" de-serialization for classes and records defined in ControlApiResources.
/// </summary>
[SuppressMessage( "ReSharper", "UnusedMethodReturnValue.Global" )]
public static class ControlXmlSerializer
{

	/// <inheritdoc cref="ControlXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control GetControlFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// When neither is given, the prefix "ns" is paired with a manager that binds "ns" to the
		// namespace URI. A caller that supplies its own nsmgr but no prefix has to bind "ns" in
		// it, because the lookups then use that prefix.
		return new Control(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns") );
	}

	/// <inheritdoc cref="ControlXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control GetControlFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		// The defaults are resolved before delegating, so GetControlFromElement receives the
		// resolved prefix and manager when it is called back for the named child.
		return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetControlFromElement);
	}

	/// <inheritdoc cref="ControlXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static Control? TryGetControlFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetControlFromElement);
	}

	/// <inheritdoc cref="ControlXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Control> GetControlArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetControlFromElement);
	}

	/// <inheritdoc cref="ControlXmlSerializer"/>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<Control>? TryGetControlArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"), GetControlFromElement);
	}
}
