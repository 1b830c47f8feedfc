/*
 * Gives SelmelixActivityLogData its constructors, its JSON and XML read/write, and record-style
 * equality, printing and copying. The JSON constructor and ToJson use the same seven camelCase
 * names, and so do the XML constructor and WriteXmlElementsAsync, so written output can be read
 * back. Only AttachmentList and CreatedBy are optional, and only they go through Try/Safe helpers.
 * Equals and GetHashCode first work on the six scalar members and then handle the attachment list
 * on its own.
 */
using System.Collections.Immutable;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <inheritdoc />
public sealed partial record SelmelixActivityLogData
{

	#region Constructors

	/// <summary>
	/// Initializes a new instance of the <see cref="SelmelixActivityLogData"/> class.
	/// </summary>
	/// <param name="createdById">CreatedById</param>
	/// <param name="createdOn">CreatedOn</param>
	/// <param name="selmelixActivityLogCategory">SelmelixActivityLogCategory</param>
	/// <param name="description">Description</param>
	/// <param name="title">Title</param>
	/// <param name="attachmentList">AttachmentList</param>
	/// <param name="createdBy">CreatedBy</param>
	public SelmelixActivityLogData(string createdById, string createdOn, SelmelixActivityLogCategory selmelixActivityLogCategory, string description, string title, IEnumerable<string>? attachmentList = null, string? createdBy = null)
	{
		// Item (list) Properties 
		AttachmentList = attachmentList?.ToImmutableArray();

		// Item Properties 
		CreatedBy = createdBy;
		// Required members are stored as given, and the constructor does not check them for null.
		CreatedById = createdById;
		CreatedOn = createdOn;
		this.SelmelixActivityLogCategory = selmelixActivityLogCategory;
		Description = description;
		Title = title;
	}
	#endregion

	#region JSON Serialization

	/// <inheritdoc />
	internal SelmelixActivityLogData(JsonElement json)
	{
		// Item (list) Properties 
		AttachmentList = json.TryGetStringArray("attachmentList");

		// Item Properties 
		CreatedBy = json.TryGetString("createdBy");
		// Required fields use Get helpers and the optional ones above use TryGet, in the same
		// order that ToJson writes them.
		CreatedById = json.GetString("createdById");
		CreatedOn = json.GetString("createdOn");
		SelmelixActivityLogCategory = json.GetSelmelixActivityLogCategory("selmelixActivityLogCategory");
		Description = json.GetString("description");
		Title = json.GetString("title");
	}

	/// <inheritdoc />
	public void ToJson(Utf8JsonWriter writer)
	{
		// Item (list) Properties 
		writer.SafeWriteStringArray("attachmentList", AttachmentList);

		// Item Properties 
		writer.SafeWriteString("createdBy", CreatedBy);
		// The category is written through WriteStringEnum, which pairs with
		// GetSelmelixActivityLogCategory on read.
		writer.WriteString("createdById", CreatedById);
		writer.WriteString("createdOn", CreatedOn);
		writer.WriteStringEnum("selmelixActivityLogCategory", SelmelixActivityLogCategory);
		writer.WriteString("description", Description);
		writer.WriteString("title", Title);
	}
	#endregion

	#region Xml Deserialization
	/// <inheritdoc />
	internal SelmelixActivityLogData(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
	{
		// Item (list) Properties 
		AttachmentList = xmlElement.TryGetStringArrayFromElement("attachmentList", defaultPrefix, nsmgr);

		// Item Properties 
		CreatedBy = xmlElement.TryGetStringFromElement("createdBy", defaultPrefix, nsmgr);
		// Each lookup gets the defaultPrefix and nsmgr supplied by the XmlSerializer extensions,
		// which fall back to "ns".
		CreatedById = xmlElement.GetStringFromElement("createdById", defaultPrefix, nsmgr);
		CreatedOn = xmlElement.GetStringFromElement("createdOn", defaultPrefix, nsmgr);
		// The category is read with defaultPrefix, so its element lookup uses the same prefix
		// that the other fields use.
		SelmelixActivityLogCategory = xmlElement.GetSelmelixActivityLogCategoryFromElement("selmelixActivityLogCategory", defaultPrefix, nsmgr);
		Description = xmlElement.GetStringFromElement("description", defaultPrefix, nsmgr);
		Title = xmlElement.GetStringFromElement("title", defaultPrefix, nsmgr);
	}
	#endregion

	#region Xml Serialization
	/// <inheritdoc />
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Start element, then attributes, then children, then end. XmlWriter accepts attributes
		// only before any child content, so WriteXmlAttributesAsync has to run before
		// WriteXmlElementsAsync.
		await writer.WriteStartElementAsync(null, "SelmelixActivityLogData", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		=> default;

	/// <inheritdoc />
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Item (list) Properties 
		await writer.SafeWriteStringArrayToElementAsync("attachmentList", null, null, AttachmentList).ConfigureAwait(false);

		// Item Properties 
		await writer.SafeWriteStringToElementAsync("createdBy", null, null, CreatedBy).ConfigureAwait(false);
		// Required fields use the plain writers and the two nullable members above use the Safe
		// variants. Element names and order match the XML constructor.
		await writer.WriteStringToElementAsync("createdById", null, null, CreatedById).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("createdOn", null, null, CreatedOn).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("selmelixActivityLogCategory", null, null, SelmelixActivityLogCategory).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("description", null, null, Description).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("title", null, null, Title).ConfigureAwait(false);
	}
	#endregion

	#region Equality members
	/// <summary>
	/// Type that the record's equality contract reports, fixed to this sealed type.
	/// </summary>
	private Type EqualityContract => typeof(SelmelixActivityLogData);

	/// <inheritdoc />
	public override string ToString()
	{
		// Builds text such as "SelmelixActivityLogData { AttachmentList = …, …, Title = x }".
		StringBuilder builder = new StringBuilder();
		builder.Append(nameof(SelmelixActivityLogData));
		builder.Append(" { ");
		// PrintMembers always returns true, so a space always goes before the closing brace.
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
	}

	/// <summary>
	/// Appends the seven members in a fixed order with ", " between them and no trailing separator
	/// after Title.
	/// </summary>
	private bool PrintMembers(StringBuilder builder)
	{
		// Throws InsufficientExecutionStackException when the stack is close to running out,
		// rather than overflowing while nested members are printed.
		RuntimeHelpers.EnsureSufficientExecutionStack();
		//Object Properties
		builder.Append("AttachmentList = "); builder.Append(this.AttachmentList); builder.Append(", ");
		builder.Append("CreatedBy = "); builder.Append(this.CreatedBy); builder.Append(", ");
		builder.Append("CreatedById = "); builder.Append(this.CreatedById); builder.Append(", ");
		builder.Append("CreatedOn = "); builder.Append(this.CreatedOn); builder.Append(", ");
		builder.Append("SelmelixActivityLogCategory = "); builder.Append($"{this.SelmelixActivityLogCategory.ToString()}"); builder.Append(", ");
		builder.Append("Description = "); builder.Append(this.Description); builder.Append(", ");
		builder.Append("Title = "); builder.Append(this.Title);
		return true;
	}

	/// <summary>
	/// Copy constructor used to clone the record for with-expressions. It takes each member
	/// reference from original, so the copy and the original share the same AttachmentList
	/// instance.
	/// </summary>
	private SelmelixActivityLogData(SelmelixActivityLogData? original)
	{
		// Item (list) Properties 
		this.AttachmentList = original?.AttachmentList;

		// Item Properties 
		this.CreatedBy = original?.CreatedBy;
		this.CreatedById = original?.CreatedById;
		this.CreatedOn = original?.CreatedOn;
		this.SelmelixActivityLogCategory = original!.SelmelixActivityLogCategory;
		this.Description = original?.Description;
		this.Title = original?.Title;
	}

	/// <inheritdoc />
	public bool Equals(SelmelixActivityLogData? other)
	{
		// A null argument is never equal.
		if (other is null)
		{
			return false;
		}

		SelmelixActivityLogData o = other;


		// Item Properties 
		if (!(
			 EqualityComparer<string?>.Default.Equals(this.CreatedBy, o.CreatedBy) &&
			 EqualityComparer<string?>.Default.Equals(this.CreatedById, o.CreatedById) &&
			 EqualityComparer<string?>.Default.Equals(this.CreatedOn, o.CreatedOn) &&
			 EqualityComparer<SelmelixActivityLogCategory?>.Default.Equals(this.SelmelixActivityLogCategory, o.SelmelixActivityLogCategory) &&
			 EqualityComparer<string?>.Default.Equals(this.Description, o.Description) &&
			 EqualityComparer<string?>.Default.Equals(this.Title, o.Title)))
		{
			// Every scalar member is checked first, so one mismatch returns false before the list
			// comparison starts.
			return false;
		}

		// Reached only when all six scalar members match, so the attachment lists decide the
		// result.
		return
			// Item (list Properties)
			this.AttachmentList.AreSequenceEqual(o.AttachmentList);
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// With unchecked, adding the scalar hash to the list hash wraps on overflow and does not
		// throw in a checked build.
		unchecked
		{
			return
				HashCode.Combine(this.CreatedBy, this.CreatedById, this.CreatedOn, this.SelmelixActivityLogCategory, this.Description, this.Title) +
				// Item (list) Properties 
				this.AttachmentList.GetSequentalHashCode();
		}
	}
	#endregion
}
