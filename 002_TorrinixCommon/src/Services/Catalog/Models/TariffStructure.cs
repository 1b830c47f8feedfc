/*
 * Describes a tariff's fixed first-meter charge, fixed additional-meter charge, minimum charge and
 * list of seasonal elements. Each of these members may be null. The record is built directly, from
 * a JsonElement or from an XmlElement, and ToJson and ToXmlAsync write the members back in the
 * same order the constructors read them. Equality and hashing are written by hand: the three rates
 * are compared structurally through a tuple, and the seasonal list through AreSequenceEqual
 * instead of by reference. Two extension classes give JSON and XML callers single, optional and
 * list lookups, and all of them end in the matching internal constructor. The XML class fills in
 * an "ns" prefix and a 2030.5 namespace manager when the caller gives none.
 */
using System;
using System.Text.Json;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models
{
	/// <summary>
	/// The namespace and type name match the start element that ToXmlAsync writes.
	/// </summary>
	[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(TariffStructure))]
	public sealed record TariffStructure : ITariffStructure, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		/// <summary>
		/// All four fields are nullable, and each is read separately with a Try helper.
		/// </summary>
		private readonly ITariffRate? fixedAdditionalMeterCharge;
		private readonly ITariffRate? fixedFirstMeterCharge;
		private readonly ITariffRate? minCharge;
		/// <summary>
		/// Typed as IReadOnlyList, so it may hold an ImmutableArray from the public constructor or
		/// whatever list the JSON or XML helper returns.
		/// </summary>
		private readonly IReadOnlyList<ITariffSeasonElement>? seasonality;

		/// <summary>
		/// Every parameter is optional, so new TariffStructure() yields an instance with all four
		/// members null. ToImmutableArray copies the caller's sequence, so later changes to that
		/// sequence do not reach this record. A null sequence stays null, and an empty one becomes
		/// an empty array.
		/// </summary>
		public TariffStructure(ITariffRate? fixedAdditionalMeterCharge = default, ITariffRate? fixedFirstMeterCharge = default, ITariffRate? minCharge = default, IEnumerable<ITariffSeasonElement>? seasonality = default)
		{
			FixedAdditionalMeterCharge = fixedAdditionalMeterCharge;
			FixedFirstMeterCharge = fixedFirstMeterCharge;
			MinCharge = minCharge;
			Seasonality = seasonality?.ToImmutableArray();
		}

		/// <summary>
		/// Uses Try lookups so each member is optional in the JSON. The seasonal list is stored as
		/// the helper returns it, without the ImmutableArray copy.
		/// </summary>
		internal TariffStructure(JsonElement json)
		{
			FixedAdditionalMeterCharge = json.TryGetTariffRate("fixedAdditionalMeterCharge");
			FixedFirstMeterCharge = json.TryGetTariffRate("fixedFirstMeterCharge");
			MinCharge = json.TryGetTariffRate("minCharge");
			Seasonality = json.TryGetTariffSeasonElementArray("seasonality");
		}

		/// <summary>
		/// Mirrors the JSON constructor, passing the prefix and namespace manager to each child
		/// lookup.
		/// </summary>
		internal TariffStructure(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			FixedAdditionalMeterCharge = xmlElement.TryGetTariffRateFromElement("fixedAdditionalMeterCharge", defaultPrefix, nsmgr);
			FixedFirstMeterCharge = xmlElement.TryGetTariffRateFromElement("fixedFirstMeterCharge", defaultPrefix, nsmgr);
			MinCharge = xmlElement.TryGetTariffRateFromElement("minCharge", defaultPrefix, nsmgr);
			Seasonality = xmlElement.TryGetTariffSeasonElementArrayFromElement("seasonality", defaultPrefix, nsmgr);
		}

		/// <summary>
		/// Writes the members with no enclosing WriteStartObject, so the caller must already have
		/// opened the object. The order matches WriteXmlElementsAsync.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			writer.SafeWriteObject("fixedAdditionalMeterCharge", FixedAdditionalMeterCharge);
			writer.SafeWriteObject("fixedFirstMeterCharge", FixedFirstMeterCharge);
			writer.SafeWriteObject("minCharge", MinCharge);
			writer.SafeWriteObjectArray("seasonality", Seasonality);
		}

		/// <summary>
		/// Start element, then attributes, then children, then end element; an XmlWriter accepts
		/// attributes only directly after the start tag.
		/// </summary>
		public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "TariffStructure", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// No attributes exist, so this returns an already completed ValueTask.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
		{
			return default;
		}

		/// <summary>
		/// Children go out in constructor order: the two fixed charges, minCharge, then the
		/// seasonality list.
		/// </summary>
		public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
		{

			await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "fixedAdditionalMeterCharge", null, null, FixedAdditionalMeterCharge).ConfigureAwait(continueOnCapturedContext: false); // TariffStructure.WriteXmlElementsAsync
			await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "fixedFirstMeterCharge", null, null, FixedFirstMeterCharge).ConfigureAwait(continueOnCapturedContext: false); // TariffStructure.WriteXmlElementsAsync
			await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectToElementAsync(writer, "minCharge", null, null, MinCharge).ConfigureAwait(continueOnCapturedContext: false); // TariffStructure.WriteXmlElementsAsync
			await System.Xml.Serialization.AsyncXmlElementExtensions.SafeWriteObjectArrayToElementAsync(writer, "seasonality", null, null, Seasonality).ConfigureAwait(continueOnCapturedContext: false); // TariffStructure.WriteXmlElementsAsync
		}

		/// <summary>
		/// Element's Tag is "fixedAdditionalMeterCharge".
		/// </summary>
		[JsonPropertyName("fixedAdditionalMeterCharge")]
		[XmlElementAttribute("fixedAdditionalMeterCharge")]
		public ITariffRate? FixedAdditionalMeterCharge
		{
			get => this.fixedAdditionalMeterCharge;
			init => this.fixedAdditionalMeterCharge = value;
		}

		/// <summary>
		/// Element's Tag is "fixedFirstMeterCharge".
		/// </summary>
		[JsonPropertyName("fixedFirstMeterCharge")]
		[XmlElementAttribute("fixedFirstMeterCharge")]
		public ITariffRate? FixedFirstMeterCharge
		{
			get => this.fixedFirstMeterCharge;
			init => this.fixedFirstMeterCharge = value;
		}

		/// <summary>
		/// Element's Tag is "minCharge".
		/// </summary>
		[JsonPropertyName("minCharge")]
		[XmlElementAttribute("minCharge")]
		public ITariffRate? MinCharge
		{
			get => this.minCharge;
			init => this.minCharge = value;
		}

		/// <summary>
		/// Element's Tag is "seasonality".
		/// </summary>
		[JsonPropertyName("seasonality")]
		[XmlElementAttribute("seasonality")]
		public IReadOnlyList<ITariffSeasonElement>? Seasonality
		{
			// The init accessor stores the list it is given without copying, so an object
			// initializer or with-expression can supply a mutable list that bypasses the
			// constructor's ImmutableArray copy.
			get => this.seasonality;
			init => this.seasonality = value;
		}

		/// <summary>
		/// Null gives false. The three rates are packed into a tuple with a leading 0, which is
		/// equal on both sides, so only the rates decide the result. StructuralEqualityComparer
		/// compares each item, and the seasonal lists are then compared through AreSequenceEqual.
		/// </summary>
		public bool Equals(TariffStructure? other)
		{
			if (other is not null)
			{
				TariffStructure that = other;
				return ((IStructuralEquatable)(0, this.FixedAdditionalMeterCharge, this.FixedFirstMeterCharge, this.MinCharge)).Equals((0, that.FixedAdditionalMeterCharge, that.FixedFirstMeterCharge, that.MinCharge), StructuralComparisons.StructuralEqualityComparer) &&
					this.Seasonality.AreSequenceEqual(that.Seasonality);
			}

			return false;
		}

		/// <summary>
		/// Adds the tuple's structural hash to the list's sequence hash. Any member added to or
		/// removed from Equals must be changed here too, or equal instances could hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			return ((IStructuralEquatable)(0, this.FixedAdditionalMeterCharge, this.FixedFirstMeterCharge, this.MinCharge)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
			       this.Seasonality.GetSequentalHashCode();
		}

		/// <summary>
		/// For MinCharge null and the other members set, the output reads "TariffStructure {
		/// FixedAdditionalMeterCharge = …, FixedFirstMeterCharge = …, MinCharge = , Seasonality = …
		/// }". StringBuilder.Append(object) adds nothing for null.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append("TariffStructure");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <summary>
		/// Nested rates' own ToString may recurse, so the stack check comes first. Seasonality
		/// prints the list object's ToString rather than its elements.
		/// </summary>
		private bool PrintMembers(System.Text.StringBuilder builder)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("FixedAdditionalMeterCharge = ");
			builder.Append(this.FixedAdditionalMeterCharge);
			builder.Append(", FixedFirstMeterCharge = ");
			builder.Append(this.FixedFirstMeterCharge);
			builder.Append(", MinCharge = ");
			builder.Append(this.MinCharge);
			builder.Append(", Seasonality = ");
			builder.Append(this.Seasonality);
			return true;
		}

		/// <summary>
		/// A shallow copy: the new record shares the same rate objects and the same list instance
		/// as the original.
		/// </summary>
		private TariffStructure(TariffStructure original)
		{
			this.fixedAdditionalMeterCharge = original.fixedAdditionalMeterCharge;
			this.fixedFirstMeterCharge = original.fixedFirstMeterCharge;
			this.minCharge = original.minCharge;
			this.seasonality = original.seasonality;
		}
	}

	/// <summary>
	/// Each overload ends in the internal JsonElement constructor, used as a converter after a
	/// property lookup or array walk.
	/// </summary>
	public static class TariffStructureJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure GetTariffStructure(this JsonElement element)
		{
			return new TariffStructure(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure GetTariffStructure(this JsonElement element, string propertyName)
		{
			// Leaves locating the named property to GetObject and hands it the single-element
			// overload as the converter.
			return element.GetObject(propertyName, GetTariffStructure);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure? TryGetTariffStructure(this JsonElement element, string propertyName)
		{
			// The Try variant returns null in place of a record where TryGetObject yields none.
			return element.TryGetObject(propertyName, GetTariffStructure);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffStructure> GetTariffStructureArray(this JsonElement element)
		{
			// Builds one record per array item through the single-element overload.
			return element.GetObjectArray(GetTariffStructure);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffStructure> GetTariffStructureArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetTariffStructure);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffStructure>? TryGetTariffStructureArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetTariffStructure);
		}
	}

	/// <summary>
	/// Each overload ends in GetTariffStructureFromElement, which supplies default namespace
	/// settings before calling the internal XML constructor.
	/// </summary>
	public static class TariffStructureXmlSerializer
	{
		/// <summary>
		/// When called with only the element, the prefix becomes "ns" and a namespace manager is
		/// built that binds "ns" to urn:ieee:std:2030.5:ns. A caller-supplied prefix or manager is
		/// used as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure GetTariffStructureFromElement(this System.Xml.XmlElement xmlElement, string defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
		{
			defaultPrefix ??= "ns";
			nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
			return new TariffStructure(xmlElement, defaultPrefix, nsmgr);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure GetTariffStructureFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
		{
			// Passes the prefix and manager unchanged along with the single-element overload,
			// which applies the "ns" defaults if they are still null when it is called.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetTariffStructureFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffStructure? TryGetTariffStructureFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
		{
			// Optional form of the named lookup; it returns a nullable record.
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetTariffStructureFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffStructure> GetTariffStructureArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
		{
			// Reads a list of child elements, converting each through the single-element overload.
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetTariffStructureFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffStructure>? TryGetTariffStructureArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
		{
			// Nullable form of the list lookup, with the same per-element conversion and defaults.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetTariffStructureFromElement);
		}
	}
}
