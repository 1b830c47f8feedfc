/*
 * Holds one battery catalog entry (brand name, numeric id, model name) as an immutable record,
 * read from JSON or XML and written back under the same member names. The three public or internal
 * constructors and the private copy constructor all fill the same three backing fields, so
 * equality, hashing and ToString see the same state however the record was built. ToXmlAsync wraps
 * the attribute and element writers in a BatteryModel element in the 2030.5 namespace, while
 * ToJson writes only the members and leaves opening and closing the object to the caller.
 */
using System.Text.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Common.Services.Catalog.Models
{
	/// <summary>
	/// The namespace and type name here match the element name and namespace that ToXmlAsync
	/// writes.
	/// </summary>
	[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(BatteryModel))]
	public sealed record BatteryModel : IBatteryModel, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		/// <summary>
		/// Equals, GetHashCode and the copy constructor read these fields directly rather than
		/// going through the properties.
		/// </summary>
		private readonly string brandName;
		private readonly int id;
		private readonly string modelName;

		public BatteryModel(string brandName, int id, string modelName)
		{
			BrandName = brandName;
			Id = id;
			ModelName = modelName;
		}

		/// <summary>
		/// Internal, so code outside the assembly reaches it through
		/// BatteryModelJsonSerializer.GetBatteryModel.
		/// </summary>
		internal BatteryModel(JsonElement json)
		{
			BrandName = json.GetString("brandName");
			Id = json.GetInt32("id");
			ModelName = json.GetString("modelName");
		}

		/// <summary>
		/// The prefix and namespace manager are passed unchanged to each child lookup.
		/// </summary>
		internal BatteryModel(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			BrandName = xmlElement.GetStringFromElement("brandName", defaultPrefix, nsmgr);
			Id = xmlElement.GetInt32FromElement("id", defaultPrefix, nsmgr);
			ModelName = xmlElement.GetStringFromElement("modelName", defaultPrefix, nsmgr);
		}

		/// <summary>
		/// Writes only the three properties and no WriteStartObject, so the caller must already
		/// have opened the JSON object.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			writer.WriteString("brandName", BrandName);
			writer.WriteInt32("id", Id);
			writer.WriteString("modelName", ModelName);
		}

		/// <summary>
		/// The start element must come first and attributes before elements, because an XmlWriter
		/// accepts attributes only directly after a start tag.
		/// </summary>
		public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "BatteryModel", "urn:ieee:std:2030.5:ns").ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);
			await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
		}

		/// <summary>
		/// There are no attributes, so this returns an already completed ValueTask and awaiting it
		/// costs nothing.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
		{
			return default;
		}

		/// <summary>
		/// Children are written in the same order as ToJson: brandName, id, then modelName.
		/// </summary>
		public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
		{

			await System.Xml.Serialization.AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "brandName", null, null, BrandName).ConfigureAwait(continueOnCapturedContext: false); // BatteryModel.WriteXmlElementsAsync
			await System.Xml.Serialization.AsyncXmlElementExtensions.WriteInt32ToElementAsync(writer, "id", null, null, Id).ConfigureAwait(continueOnCapturedContext: false); // BatteryModel.WriteXmlElementsAsync
			await System.Xml.Serialization.AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "modelName", null, null, ModelName).ConfigureAwait(continueOnCapturedContext: false); // BatteryModel.WriteXmlElementsAsync
		}

		/// <summary>
		/// Element's Tag is "brandName".
		/// </summary>
		[JsonPropertyName("brandName")]
		[XmlElementAttribute("brandName")]
		public string BrandName
		{
			get => brandName;
			init => brandName = value;
		}

		[JsonPropertyName("id")]
		[XmlElementAttribute("id")]
		public int Id
		{
			get => id;
			init => id = value;
		}

		[JsonPropertyName("modelName")]
		[XmlElementAttribute("modelName")]
		public string ModelName
		{
			get => modelName;
			init => modelName = value;
		}

		/// <summary>
		/// For BrandName "B", Id 7 and ModelName "M", this produces "BatteryModel { BrandName = B,
		/// Id = 7, ModelName = M }".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			builder.Append("BatteryModel");
			builder.Append(" { ");
			if (PrintMembers(builder))
			{
				builder.Append(' ');
			}
			builder.Append('}');
			return builder.ToString();
		}

		/// <summary>
		/// EnsureSufficientExecutionStack throws InsufficientExecutionStackException when the stack
		/// is nearly exhausted. It always returns true, so ToString always adds the space before
		/// the closing brace.
		/// </summary>
		private bool PrintMembers(System.Text.StringBuilder builder)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
			builder.Append("BrandName = ");
			builder.Append(this.BrandName);
			builder.Append(", Id = ");
			builder.Append(this.Id.ToString());
			builder.Append(", ModelName = ");
			builder.Append(this.ModelName);
			return true;
		}

		/// <summary>
		/// Folds the EqualityContract and the three fields together with the multiplier
		/// -1521134295. A null string hashes to 0 through EqualityComparer&lt;string&gt;.Default.
		/// This must stay in step with Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return (((System.Collections.Generic.EqualityComparer<System.Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.brandName)) * -1521134295 + System.Collections.Generic.EqualityComparer<int>.Default.GetHashCode(this.id)) * -1521134295 + System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.modelName));
		}

		/// <summary>
		/// Returns true at once for the same reference and false for null. Otherwise it compares
		/// the EqualityContract and then each field, using ordinal comparison for the strings.
		/// </summary>
		public bool Equals(BatteryModel? other)
		{
			return (object)this == other || ((object)other != null && EqualityContract == other.EqualityContract && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.brandName, other.brandName) && System.Collections.Generic.EqualityComparer<int>.Default.Equals(this.id, other.id) && System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.modelName, other.modelName));
		}

		/// <summary>
		/// Used by with-expressions. It copies the fields directly and skips the init accessors.
		/// </summary>
		private BatteryModel(BatteryModel original)
		{
			this.brandName = original.brandName;
			this.id = original.id;
			this.modelName = original.modelName;
		}
	}

	/// <summary>
	/// Every overload ends in the internal JsonElement constructor, passed as a converter where a
	/// property lookup or array walk comes first.
	/// </summary>
	public static class BatteryModelJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static BatteryModel GetBatteryModel(this JsonElement element)
		{
			return new BatteryModel(element);
		}

		/// <summary>
		/// Leaves finding the named property to GetObject and hands it the single-element overload
		/// to build the record.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static BatteryModel GetBatteryModel(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetBatteryModel);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static BatteryModel? TryGetBatteryModel(this JsonElement element, string propertyName)
		{
			// The Try variant returns a nullable record.
			return element.TryGetObject(propertyName, GetBatteryModel);
		}

		/// <summary>
		/// Passes each array item through the single-element overload.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<BatteryModel> GetBatteryModelArray(this JsonElement element)
		{
			return element.GetObjectArray(GetBatteryModel);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<BatteryModel> GetBatteryModelArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, GetBatteryModel);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<BatteryModel>? TryGetBatteryModelArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetBatteryModel);
		}
	}
}
