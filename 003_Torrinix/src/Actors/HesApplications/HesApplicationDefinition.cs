/*
 * Holds the descriptive data of a HES application as an immutable record layered on
 * VirtualActorDefinition, and moves it to and from JSON and XML. Values arrive through the public
 * constructor, a JsonElement or an XmlElement; each path calls the matching base constructor first
 * and then fills the ten backing fields through init accessors. ToJson and WriteXmlElementsAsync
 * likewise let the base write its members before appending this record's own, under the same names
 * the readers look up, so a rename must be made in the reader, the writer and the attributes
 * together. Equality, hashing and ToString are written by hand so that Images is compared by its
 * elements and every member is printed.
 */
namespace Torrinix.Actors.HesApplications;

using System.Collections;
using System.Collections.Immutable;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Xml;
using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;


/// <summary>
/// Represents a default definition for HesAppDefinition.
/// </summary>
[XmlType("HesApplicationDefinition", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplicationDefinition : VirtualActorDefinition, IHesApplicationDefinition
{
	/// <summary>
	/// Backing fields for the init-only properties below; being readonly, they are assigned only
	/// during construction or in a with-expression copy.
	/// </summary>
	private readonly IHesAppCompensation? appCompensation;
	private readonly HesApplicationType? appType;
	private readonly Categories? category;
	private readonly HesApplicationExecutionContexts? executionContext;
	private readonly Guid? developerId;
	private readonly IReadOnlyList<string>? images;
	private readonly ICultureInformation? localizedDesc;
	private readonly IHesApplicationPermissions? permissions;
	private readonly string? redirectUri;
	private readonly string? timg;

	/// <summary>
	/// Reports this exact type as the equality contract that record equality compares, which a
	/// sealed record overriding its equality members has to supply.
	/// </summary>
	protected override Type EqualityContract => typeof(HesApplicationDefinition);

	/// <summary>
	/// Initializes a new instance of the <see cref="HesApplicationDefinition" /> using the primary parameters.
	/// </summary>
	public HesApplicationDefinition(
		string name,
		IHesAppCompensation? appCompensation = default,
		HesApplicationType? appType = default,
		Categories? category = default,
		string? description = default,
		Guid? developerId = default,
		HesApplicationExecutionContexts? executionContext = default,
		IEnumerable<string>? hashTags = default,
		IEnumerable<string>? images = default,
		bool? isRemoved = default,
		ICultureInformation? localizedDescription = default,
		IHesApplicationPermissions? permissions = default,
		string? redirectUri = default,
		DateTimeOffset? removedDate = default,
		string? thumbnailImage = default
	) : base(name, description, hashTags, isRemoved, removedDate)
	{
		// Assigning through init accessors is allowed inside a constructor; the base members have
		// already been set by the base constructor call before this body runs.
		AppCompensation = appCompensation;
		AppType = appType;
		Category = category;
		ExecutionContext = executionContext;
		DeveloperId = developerId;
		// Copies the caller's sequence into a new immutable array, so a List passed in and changed
		// afterwards does not change this record; a null argument leaves Images null rather than
		// empty.
		Images = images?.ToImmutableArray();
		LocalizedDescription = localizedDescription;
		Permissions = permissions;
		RedirectUri = redirectUri;
		ThumbnailImage = thumbnailImage;
	}

	/// <summary>
	/// Reads each member from its JSON property; the keys, including "context" for ExecutionContext
	/// and "timg" for ThumbnailImage, are the same ones ToJson writes, which is what lets its
	/// output be read back here.
	/// </summary>
	internal HesApplicationDefinition(JsonElement json) : base(json)
	{
		AppCompensation = json.TryGetHesAppCompensation("appCompensation");
		AppType = json.TryGetHesApplicationType("appType");
		Category = json.TryGetCategories("category");
		DeveloperId = json.TryGetGuid("developerId");
		ExecutionContext = json.TryGetHesApplicationExecutionContexts("context");
		Images = json.TryGetStringArray("images");
		LocalizedDescription = json.TryGetCultureInformation("localizedDesc");
		Permissions = json.TryGetHesApplicationPermissions("permissions");
		RedirectUri = json.TryGetString("redirectUri");
		ThumbnailImage = json.TryGetString("timg");
	}

	internal HesApplicationDefinition(
		XmlElement xmlElement,
		string defaultPrefix,
		XmlNamespaceManager nsmgr
	) : base(xmlElement, defaultPrefix, nsmgr)
	{
		// The six object and enum members are looked up with an empty prefix, while DeveloperId,
		// Images, RedirectUri and ThumbnailImage use the caller's defaultPrefix, so the two groups
		// are matched against the document's names differently.
		AppCompensation = xmlElement.TryGetHesAppCompensationFromElement("appCompensation", defaultPrefix: "", nsmgr: nsmgr);
		AppType = xmlElement.TryGetHesApplicationTypeFromElement("appType", defaultPrefix: "", nsmgr: nsmgr);
		Category = xmlElement.TryGetCategoriesFromElement("category", defaultPrefix: "", nsmgr: nsmgr);
		DeveloperId = xmlElement.TryGetGuidFromElement("developerId", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		ExecutionContext = xmlElement.TryGetHesApplicationExecutionContextsFromElement("context", defaultPrefix: "", nsmgr: nsmgr);
		Images = xmlElement.TryGetStringArrayFromElement("images", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		LocalizedDescription = xmlElement.TryGetCultureInformationFromElement("localizedDesc", defaultPrefix: "", nsmgr: nsmgr);
		Permissions = xmlElement.TryGetHesApplicationPermissionsFromElement("permissions", defaultPrefix: "", nsmgr: nsmgr);
		RedirectUri = xmlElement.TryGetStringFromElement("redirectUri", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		ThumbnailImage = xmlElement.TryGetStringFromElement("timg", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
	}

	/// <inheritdoc />
	[JsonPropertyName("appCompensation")]
	[XmlElement("appCompensation")]
	public IHesAppCompensation? AppCompensation
	{
		get => appCompensation;
		init => appCompensation = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("appType")]
	[XmlElement("appType")]
	public HesApplicationType? AppType
	{
		get => appType;
		init => appType = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("category")]
	[XmlElement("category")]
	public Categories? Category
	{
		get => category;
		init => category = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("context")]
	[XmlElement("context")]
	public HesApplicationExecutionContexts? ExecutionContext
	{
		get => executionContext;
		init => executionContext = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("developerId")]
	[XmlElement("developerId")]
	public Guid? DeveloperId
	{
		get => developerId;
		init => developerId = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("images")]
	[XmlElement("images")]
	public IReadOnlyList<string>? Images
	{
		get => images;
		init => images = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("localizedDesc")]
	[XmlElement("localizedDesc")]
	public ICultureInformation? LocalizedDescription
	{
		get => localizedDesc;
		init => localizedDesc = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("permissions")]
	[XmlElement("permissions")]
	public IHesApplicationPermissions? Permissions
	{
		get => permissions;
		init => permissions = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("redirectUri")]
	[XmlElement("redirectUri")]
	public string? RedirectUri
	{
		get => redirectUri;
		init => redirectUri = value;
	}

	/// <inheritdoc />
	[JsonPropertyName("timg")]
	[XmlElement("timg")]
	public string? ThumbnailImage
	{
		get => timg;
		init => timg = value;
	}

	/// <inheritdoc />
	public bool Equals(HesApplicationDefinition? other)
	{
		// Compares base members first, then the nine other members as two value tuples through the
		// structural comparer, and Images by its elements rather than by reference; the split
		// keeps each tuple at seven elements or fewer, so neither nests a TRest tuple.
		return other is { } that &&
			base.Equals(that) &&
			((IStructuralEquatable)(AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription, Permissions)).Equals(
				(that.AppCompensation, that.AppType, that.Category, that.ExecutionContext, that.DeveloperId, that.LocalizedDescription, that.Permissions), StructuralComparisons.StructuralEqualityComparer) &&
			((IStructuralEquatable)(RedirectUri, ThumbnailImage)).Equals((that.RedirectUri, that.ThumbnailImage), StructuralComparisons.StructuralEqualityComparer) &&
			Images.AreSequenceEqual(that.Images);
	}

	/// <inheritdoc />
	public override int GetHashCode()
	{
		// Scales the base hash and adds hashes of the same groups that Equals compares, term for
		// term, with Images contributing a hash over its elements instead of its reference.
		return (base.GetHashCode() * 16777619) +
			((IStructuralEquatable)(AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription, Permissions)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
			((IStructuralEquatable)(RedirectUri, ThumbnailImage)).GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
			Images.GetSequentalHashCode();
	}

	/// <inheritdoc />
	public override string ToString()
	{
		StringBuilder builder = new();
		builder.Append(nameof(HesApplicationDefinition));
		builder.Append(" { ");
		// PrintMembers here always returns true, so the text always has a space before the closing
		// brace, for example "HesApplicationDefinition { ... ThumbnailImage = x }".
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
		// A separating comma is written only when the base reports that it printed something, so
		// no leading comma appears otherwise.
		if (base.PrintMembers(builder))
		{
			builder.Append(", ");
		}

		builder.Append("AppCompensation = ");
		builder.Append(AppCompensation);
		builder.Append(", AppType = ");
		// ToString on an empty nullable enum or Guid yields an empty string, and
		// StringBuilder.Append ignores null, so unset members print as nothing after the equals
		// sign.
		builder.Append(AppType.ToString());
		builder.Append(", Category = ");
		builder.Append(Category.ToString());
		builder.Append(", ExecutionContext = ");
		builder.Append(ExecutionContext.ToString());
		builder.Append(", DeveloperId = ");
		builder.Append(DeveloperId.ToString());
		builder.Append(", Images = ");
		builder.Append(Images);
		builder.Append(", LocalizedDescription = ");
		builder.Append(LocalizedDescription);
		builder.Append(", Permissions = ");
		builder.Append(Permissions);
		builder.Append(", RedirectUri = ");
		builder.Append(RedirectUri);
		builder.Append(", ThumbnailImage = ");
		builder.Append(ThumbnailImage);
		return true;
	}

	/// <inheritdoc />
	public override void ToJson(Utf8JsonWriter writer)
	{
		// The base writes its properties first; this record's own then follow in a fixed order
		// under the keys the JSON constructor reads.
		base.ToJson(writer);
		writer.SafeWriteObject("appCompensation", this.AppCompensation);
		writer.SafeWriteStringEnum("appType", this.AppType);
		writer.SafeWriteStringEnum("category", this.Category);
		writer.SafeWriteStringEnum("context", this.ExecutionContext);
		writer.SafeWriteGuid("developerId", this.DeveloperId);
		writer.SafeWriteStringArray("images", this.Images);
		writer.SafeWriteObject("localizedDesc", this.LocalizedDescription);
		writer.SafeWriteObject("permissions", this.Permissions);
		writer.SafeWriteString("redirectUri", this.RedirectUri);
		writer.SafeWriteString("timg", this.ThumbnailImage);
	}

	/// <inheritdoc />
	public override async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// Opens the element in the namespace named by the XmlType attribute; attributes must come
		// before any child element because XmlWriter accepts attributes only while the start tag
		// is still open.
		await writer.WriteStartElementAsync(null, nameof(HesApplicationDefinition), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Base child elements come first, then this record's in the same order ToJson uses;
		// reordering these calls changes the element order of the XML output.
		await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync("appCompensation", null, null, this.AppCompensation).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync("appType", null, null, this.AppType).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync("category", null, null, this.Category).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync("context", null, null, this.ExecutionContext).ConfigureAwait(false);
		await writer.SafeWriteGuidToElementAsync("developerId", null, null, this.DeveloperId).ConfigureAwait(false);
		await writer.SafeWriteStringArrayToElementAsync("images", null, null, this.Images).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync("localizedDesc", null, null, this.LocalizedDescription).ConfigureAwait(false);
		await writer.SafeWriteObjectToElementAsync("permissions", null, null, this.Permissions).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("redirectUri", null, null, this.RedirectUri).ConfigureAwait(false);
		await writer.SafeWriteStringToElementAsync("timg", null, null, this.ThumbnailImage).ConfigureAwait(false);
	}
}
