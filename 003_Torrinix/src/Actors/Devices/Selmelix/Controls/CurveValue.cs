/*
 * Models one point of a curve as an immutable record with required integer X and Y values and an
 * optional Boolean excitation flag, and converts it to and from JSON and XML. The constructors
 * read xValue and yValue through Get helpers and excitation through a Try helper, and ToJson and
 * ToXmlAsync write the same three names back. Two static classes add extension readers. In each,
 * the single-element reader calls the record's internal constructor, and the other overloads pass
 * that reader as the factory to a generic object or array helper. The XML readers fill in the
 * prefix "ns" and a namespace manager when the caller gives none.
 */
namespace Torrinix.Actors.Devices.Selmelix.Controls;

using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;


/// <summary>
/// A pair of values of a curve such that Y = f(X).
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "CurveValue")]
public sealed record CurveValue : ICurveValue
{
	/// <summary>
	/// Excitation value.
	/// </summary>
	[XmlElement("excitation")]
	[JsonPropertyName("excitation")]
	public Boolean? Excitation { get; init; }

	/// <summary>
	/// The X-axis value.
	/// </summary>
	[XmlElement("xValue")]
	[JsonPropertyName("xValue")]
	public int XValue { get; init; }

	/// <summary>
	/// The Y-axis value.
	/// </summary>
	[XmlElement("yValue")]
	[JsonPropertyName("yValue")]
	public int YValue { get; init; }

	/// <summary>
	/// excitation comes last and defaults to null so that a point can be built from its coordinates
	/// alone; for example, new CurveValue(10, 20) gives XValue 10, YValue 20 and Excitation null.
	/// </summary>
	public CurveValue(int xValue, int yValue, Boolean? excitation = null)
	{
		Excitation = excitation;
		XValue = xValue;
		YValue = yValue;
	}

	/// <summary>
	/// xValue and yValue are read with the Get helpers and excitation with the Try helper, so only
	/// excitation is treated as optional.
	/// </summary>
	internal CurveValue(JsonElement json)
	{
		Excitation = json.TryGetBoolean("excitation");
		XValue = json.GetInt32("xValue");
		YValue = json.GetInt32("yValue");
	}

	/// <summary>
	/// This mirrors the JSON constructor and looks up the same three names with defaultPrefix and
	/// nsmgr, again treating only excitation as optional.
	/// </summary>
	internal CurveValue(XmlElement xmlElement, String defaultPrefix, XmlNamespaceManager nsmgr)
	{
		Excitation = xmlElement.TryGetBooleanFromElement("excitation", defaultPrefix, nsmgr);
		XValue = xmlElement.GetInt32FromElement("xValue", defaultPrefix, nsmgr);
		YValue = xmlElement.GetInt32FromElement("yValue", defaultPrefix, nsmgr);
	}

	/// <summary>
	/// Only the bare properties are written into an object that the caller has already opened, with
	/// the nullable flag going through SafeWriteBoolean and the two integers through WriteInt32.
	/// </summary>
	public void ToJson(Utf8JsonWriter writer)
	{
		writer.SafeWriteBoolean("excitation", Excitation);
		writer.WriteInt32("xValue", XValue);
		writer.WriteInt32("yValue", YValue);
	}

	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		await writer.WriteStartElementAsync(
			prefix: default,
			localName: "CurveValue",
			ns: "urn:ieee:std:2030.5:ns"
			).ConfigureAwait(false);

		// Attributes have to come before child elements; this type has none, so this call
		// completes at once.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);

		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{ return ValueTask.CompletedTask; }

	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		await writer.SafeWriteBooleanToElementAsync("excitation", default, default, Excitation).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("xValue", default, default, XValue).ConfigureAwait(false);
		await writer.WriteInt32ToElementAsync("yValue", default, default, YValue).ConfigureAwait(false);
	}
}


/// <summary>
/// The one-argument GetCurveValue builds the record from the element itself. The other overloads
/// pass it as a method group to GetObject, TryGetObject, GetObjectArray or TryGetObjectArray, which
/// use it as the factory for the found element or elements.
/// </summary>
public static class CurveValueJsonSerializer
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue GetCurveValue(this JsonElement element)
	{
		return new CurveValue(element);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue GetCurveValue(this JsonElement element, String propertyName)
	{
		return element.GetObject<CurveValue>(propertyName, GetCurveValue);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue? TryGetCurveValue(this JsonElement element, String propertyName)
	{
		return element.TryGetObject<CurveValue>(propertyName, GetCurveValue);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveValue> GetCurveValueArray(this JsonElement element)
	{
		return element.GetObjectArray(GetCurveValue);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveValue> GetCurveValueArray(this JsonElement element, String propertyName)
	{
		return element.GetObjectArray(propertyName, GetCurveValue);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveValue>? TryGetCurveValueArray(this JsonElement element, String propertyName)
	{
		return element.TryGetObjectArray(propertyName, GetCurveValue);
	}
}

/// <summary>
/// Each reader replaces a null defaultPrefix with "ns" and a null nsmgr with
/// DefaultNamespaceManager, which is built on the element for prefix "ns" and the IEEE 2030.5
/// namespace, so callers may leave out both.
/// </summary>
public static class CurveValueXmlSerializer
{
	/// <summary>
	/// This builds the record from the element itself and is the factory that the named and array
	/// overloads below pass to the generic helpers.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue GetCurveValueFromElement(this XmlElement xmlElement,
		String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return new CurveValue(xmlElement,
			defaultPrefix ?? "ns",
			nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement,
				"ns",
				"urn:ieee:std:2030.5:ns"));
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue GetCurveValueFromElement(this XmlElement xmlElement, String propertyName,
		String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		// The defaults are resolved here, before the generic helper is called, so the helper
		// always receives a prefix string and a namespace manager.
		return xmlElement.GetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement,
				"ns",
				"urn:ieee:std:2030.5:ns"),
			GetCurveValueFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static CurveValue? TryGetCurveValueFromElement(this XmlElement xmlElement, String propertyName,
		String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.TryGetObjectFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement,
				"ns",
				"urn:ieee:std:2030.5:ns"),
			GetCurveValueFromElement);
	}

	/// <summary>
	/// The Get and TryGet array readers differ only in which helper they call, and the TryGet one
	/// returns a nullable list.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveValue> GetCurveValueArrayFromElement(this XmlElement xmlElement, String propertyName,
		String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.GetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement,
				"ns",
				"urn:ieee:std:2030.5:ns"),
			GetCurveValueFromElement);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<CurveValue>? TryGetCurveValueArrayFromElement(this XmlElement xmlElement, String propertyName,
		String? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
	{
		return xmlElement.TryGetObjectArrayFromElement(propertyName,
			defaultPrefix ?? "ns",
			nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement,
				"ns",
				"urn:ieee:std:2030.5:ns"),
			GetCurveValueFromElement);
	}
}
