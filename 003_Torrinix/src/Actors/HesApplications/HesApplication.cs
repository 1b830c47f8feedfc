using System.Collections;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Configuration;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.Xml.Serialization.AsyncXmlElementExtensions;

namespace Torrinix.Actors.HesApplications;

/// <summary>An external AMI Head-End Server application class implementation.</summary>
[XmlTypeAttribute(TypeName = "HesApplication", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record HesApplication : VirtualActor, IHesApplication
{
    readonly IHesAppCompensation _appCompensation;
    readonly Torrinix.Actors.Configuration.HesApplicationType? _appType;
    readonly Categories? _category;
    readonly HesApplicationExecutionContexts? _executionContext;
    readonly Guid? _developerId;
    readonly IReadOnlyList<string> _images;
    readonly ICultureInformation _localizedDescription;
    readonly IHesApplicationPermissions _permissions;
    readonly string _redirectUri;
    readonly string _thumbnailImage;
    /// <summary>
    /// Ties equality to this exact type, so a HesApplication never compares equal to a record of
    /// another type with the same members.
    /// </summary>
    protected override Type EqualityContract => typeof(HesApplication);

    /// <summary>Initializes a new instance of the <see cref="HesApplication"/> class.</summary>
    public HesApplication(
        Guid id,
        string name,
        Guid ownerId,
        IHesAppCompensation? appCompensation = null,
        Torrinix.Actors.Configuration.HesApplicationType? appType = null,
        Categories? category = null,
        string? description = null,
        Guid? developerId = null,
        HesApplicationExecutionContexts? executionContext = null,
        IEnumerable<string>? hashTags = null,
        IEnumerable<string>? images = null,
        bool? isRemoved = null,
        ICultureInformation? localizedDescription = null,
        IHesApplicationPermissions? permissions = null,
        string? redirectUri = null,
        DateTimeOffset? removedDate = null,
        IRoleScopes? roleScopes = null,
        string? thumbnailImage = null)
        : base(id, name, ownerId, description, hashTags, isRemoved, removedDate, roleScopes)
    {
        // Parameters left out by the caller stay null, and the serializers write a null member as
        // absent, if their names are to be trusted.
        AppCompensation = appCompensation;
        AppType = appType;
        Category = category;
        ExecutionContext = executionContext;
        DeveloperId = developerId;
        // The caller's sequence is copied once into an immutable array, so later changes to that
        // sequence do not reach this record. A null input stays null rather than becoming an empty
        // list.
        Images = images is null ? null : images.ToImmutableArray();
        LocalizedDescription = localizedDescription;
        Permissions = permissions;
        RedirectUri = redirectUri;
        ThumbnailImage = thumbnailImage;
    }

    /// <summary>Initializes a new instance of the <see cref="HesApplication"/> class.</summary>
    internal HesApplication(JsonElement json) : base(json)
    {
        // The JSON keys read here match the keys ToJson writes, so a written record reads back the
        // same. Note that ExecutionContext uses "context" and ThumbnailImage uses "timg", not the
        // property names. A key that is absent leaves its member null.
        AppCompensation = json.TryGetHesAppCompensation("appCompensation");
        AppType = json.TryGetHesApplicationType( "appType");
        Category = json.TryGetCategories("category");
        DeveloperId = json.TryGetGuid("developerId");
        ExecutionContext = json.TryGetHesApplicationExecutionContexts("context");
        Images = json.TryGetStringArray("images");
        LocalizedDescription = json.TryGetCultureInformation("localizedDesc");
        Permissions = json.TryGetHesApplicationPermissions("permissions");
        RedirectUri = json.TryGetString("redirectUri");
        ThumbnailImage = json.TryGetString("timg");
    }
    /// <summary>Initializes a new instance of the <see cref="HesApplication"/> class.</summary>
    internal HesApplication(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // The element names match those written by WriteXmlElementsAsync. Some elements are looked
        // up with the prefix "" and others with defaultPrefix, so keep each lookup's prefix as it
        // stands when adding or renaming an element.
        AppCompensation = xmlElement.TryGetHesAppCompensationFromElement("appCompensation", "", nsmgr);
        AppType = xmlElement.TryGetHesApplicationTypeFromElement("appType", "", nsmgr);
        Category = xmlElement.TryGetCategoriesFromElement("category", "", nsmgr);
        DeveloperId = xmlElement.TryGetGuidFromElement("developerId", defaultPrefix, nsmgr);
        ExecutionContext = xmlElement.TryGetHesApplicationExecutionContextsFromElement("context", "", nsmgr);
        Images = xmlElement.TryGetStringArrayFromElement("images", defaultPrefix, nsmgr);
        LocalizedDescription = xmlElement.TryGetCultureInformationFromElement("localizedDesc", "", nsmgr);
        Permissions = xmlElement.TryGetHesApplicationPermissionsFromElement("permissions", "", nsmgr);
        RedirectUri = xmlElement.TryGetStringFromElement("redirectUri", defaultPrefix, nsmgr);
        ThumbnailImage = xmlElement.TryGetStringFromElement("timg", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    [JsonPropertyName("pk"), XmlElement("pk")]
    public override string Type => "Actors/HesApplications/HesApplication";

    /// <summary>Gets or inits the <see cref='AppCompensation'/> property value.</summary>
    [JsonPropertyName("appCompensation"), XmlElement("appCompensation")]
    public IHesAppCompensation AppCompensation { get => _appCompensation; init => _appCompensation = value; }
    /// <summary>Gets or inits the <see cref='AppType'/> property value.</summary>
    [JsonPropertyName("appType"), XmlElement("appType")]
    public Torrinix.Actors.Configuration.HesApplicationType? AppType { get => _appType; init => _appType = value; }
    /// <summary>Gets or inits the <see cref='Category'/> property value.</summary>
    [JsonPropertyName("category"), XmlElement("category")]
    public Categories? Category { get => _category; init => _category = value; }
    /// <summary>Gets or inits the <see cref='ExecutionContext'/> property value.</summary>
    [JsonPropertyName("context"), XmlElement("context")]
    public HesApplicationExecutionContexts? ExecutionContext { get => _executionContext; init => _executionContext = value; }
    /// <summary>Gets or inits the <see cref='DeveloperId'/> property value.</summary>
    [JsonPropertyName("developerId"), XmlElement("developerId")]
    public Guid? DeveloperId { get => _developerId; init => _developerId = value; }
    /// <summary>Gets or inits the <see cref='Images'/> property value.</summary>
    [JsonPropertyName("images"), XmlElement("images")]
    public IReadOnlyList<string> Images { get => _images; init => _images = value; }
    /// <summary>Gets or inits the <see cref='LocalizedDescription'/> property value.</summary>
    [JsonPropertyName("localizedDesc"), XmlElement("localizedDesc")]
    public ICultureInformation LocalizedDescription { get => _localizedDescription; init => _localizedDescription = value; }
    /// <summary>Gets or inits the <see cref='Permissions'/> property value.</summary>
    [JsonPropertyName("permissions"), XmlElement("permissions")]
    public IHesApplicationPermissions Permissions { get => _permissions; init => _permissions = value; }
    /// <summary>Gets or inits the <see cref='RedirectUri'/> property value.</summary>
    [JsonPropertyName("redirectUri"), XmlElement("redirectUri")]
    public string RedirectUri { get => _redirectUri; init => _redirectUri = value; }
    /// <summary>Gets or inits the <see cref='ThumbnailImage'/> property value.</summary>
    [JsonPropertyName("timg"), XmlElement("timg")]
    public string ThumbnailImage { get => _thumbnailImage; init => _thumbnailImage = value; }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written first, and then this type's members follow into the same open
        // JSON object. The keys must stay in step with the names the JSON constructor reads.
        base.ToJson(writer);
        writer.SafeWriteObject("appCompensation", AppCompensation);
        writer.SafeWriteStringEnum("appType", AppType);
        writer.SafeWriteStringEnum("category", Category);
        writer.SafeWriteStringEnum("context", ExecutionContext);
        writer.SafeWriteGuid("developerId", DeveloperId);
        writer.SafeWriteStringArray("images", Images);
        writer.SafeWriteObject("localizedDesc", LocalizedDescription);
        writer.SafeWriteObject("permissions", Permissions);
        writer.SafeWriteString("redirectUri", RedirectUri);
        writer.SafeWriteString("timg", ThumbnailImage);
    }

    /// <inheritdoc />
    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The start element must be written before anything else, and attributes must come before
        // child elements, because an XmlWriter cannot add attributes once child content has been
        // written.
        await writer.WriteStartElementAsync(default, "HesApplication", "urn:ieee:std:2030.5:ns")
                    .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async override ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, so the child elements appear in a fixed order, base members
        // and then this type's members. The element names must stay in step with the XML
        // constructor.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("appCompensation", default, default, AppCompensation)
                    .ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("appType", default, default, AppType).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("category", default, default, Category).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("context", default, default, ExecutionContext).ConfigureAwait(false);
        await writer.SafeWriteGuidToElementAsync("developerId", default, default, DeveloperId).ConfigureAwait(false);
        await writer.SafeWriteStringArrayToElementAsync("images", default, default, Images).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("localizedDesc", default, default, LocalizedDescription)
                    .ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("permissions", default, default, Permissions).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("redirectUri", default, default, RedirectUri).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("timg", default, default, ThumbnailImage).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public bool Equals(HesApplication? other)
    {
        if (other is not null)
        {
            var compare = other;
            // Images is left out of both tuples and compared on its own by sequence, so two
            // records with equal image lists held in different list instances still compare equal.
            // The scalar members are split over two tuples because a tuple takes at most seven
            // members before it nests; the leading 0 in the second tuple is a fixed filler that is
            // the same on both sides and never changes the result.
            return base.Equals(compare) &&
                   ((IStructuralEquatable)(Type, AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription))
                       .Equals((compare.Type, compare.AppCompensation, compare.AppType, compare.Category,
                                compare.ExecutionContext, compare.DeveloperId, compare.LocalizedDescription),
                               StructuralComparisons.StructuralEqualityComparer) &&
                   ((IStructuralEquatable)(0, Permissions, RedirectUri, ThumbnailImage))
                       .Equals((0, compare.Permissions, compare.RedirectUri, compare.ThumbnailImage),
                               StructuralComparisons.StructuralEqualityComparer) &&
                   Images.AreSequenceEqual(compare.Images);
        }
        // A null argument is never equal to this record.
        return false;
    }
    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            // Overflow is allowed to wrap here, so large hash values never throw. The base hash is
            // multiplied by 16777619 and the other parts are added, so the same members always
            // give the same hash. Images is hashed by sequence, in line with the sequence
            // comparison in Equals, so equal records still hash alike.
            return base.GetHashCode() * 16777619 +
                   ((IStructuralEquatable)(Type, AppCompensation, AppType, Category, ExecutionContext, DeveloperId, LocalizedDescription))
                        .GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
                   ((IStructuralEquatable)(0, Permissions, RedirectUri, ThumbnailImage))
                        .GetHashCode(StructuralComparisons.StructuralEqualityComparer) +
                   Images.GetSequentalHashCode();
        }
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof(HesApplication));
        builder.Append(" { ");
        // PrintMembers here always returns true, so a space is always placed before the closing
        // brace, giving output such as "HesApplication { ... }".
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
        // The separator is added only when the base printed something, so the output never begins
        // with a stray comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("AppCompensation = ");
        // The cast to object makes a null member append nothing rather than pick a string-specific
        // overload. Images prints through the list's own ToString and not as its items.
        builder.Append(AppCompensation);
        builder.Append(", AppType = ");
        builder.Append(AppType);
        builder.Append(", Category = ");
        builder.Append(Category);
        builder.Append(", ExecutionContext = ");
        builder.Append(ExecutionContext);
        builder.Append(", DeveloperId = ");
        builder.Append(DeveloperId);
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
        // The method always returns true, because this type always prints at least its own
        // members.
        return true;
    }
}

/// <summary>Provides extension methods to serialize and deserialize a <see cref="HesApplication"/> <see cref="JsonElement"/>.</summary>
public static class HesApplicationJsonSerializer
{
    /// <summary>Gets a <see cref="HesApplication"/> object from the <see cref="JsonElement"/>.</summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The allocated <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication GetHesApplication(this JsonElement element)
        => new(element);
    /// <summary>Gets a <see cref="HesApplication"/> object from the <paramref name="propertyName"/> in a <see cref="JsonElement"/>.</summary>
    /// <param name="element">The current <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name used to get the <see cref="HesApplication"/> object from the <paramref name="element"/>.</param>
    /// <returns>The allocated <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication GetHesApplication(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetHesApplication);
    /// <summary>Tries to get a <see cref="HesApplication"/> object from the <paramref name="propertyName"/> in a <see cref="JsonElement"/>.</summary>
    /// <param name="element">The current <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name used to get the <see cref="HesApplication"/> object from the <paramref name="element"/>.</param>
    /// <returns>The allocated <see cref="HesApplication"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication? TryGetHesApplication(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetHesApplication);
    /// <summary>Gets an array of <see cref="HesApplication"/> objects from the <see cref="JsonElement"/>.</summary>
    /// <param name="element">The current <see cref="JsonElement"/>.</param>
    /// <returns>The array of <see cref="HesApplication"/> allocated.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplication?> GetHesApplicationArray(this JsonElement element)
        => element.GetObjectArray(GetHesApplication);
    /// <summary>Gets an array of <see cref="HesApplication"/> objects from the <paramref name="propertyName"/> in a <see cref="JsonElement"/>.</summary>
    /// <param name="element">The current <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name used to get the <see cref="HesApplication"/> objects from the <paramref name="element"/>.</param>
    /// <returns>The array of <see cref="HesApplication"/> allocated.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplication?> GetHesApplicationArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetHesApplication);
    /// <summary>Tries to get an array of <see cref="HesApplication"/> objects from the <paramref name="propertyName"/> in a <see cref="JsonElement"/>.</summary>
    /// <param name="element">The current <see cref="JsonElement"/>.</param>
    /// <param name="propertyName">The property name used to get the <see cref="HesApplication"/> objects from the <paramref name="element"/>.</param>
    /// <returns>The array of <see cref="HesApplication"/> allocated or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplication?>? TryGetHesApplicationArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetHesApplication);
    /// <summary>Gets a <see cref="HesApplicationController"/> object from the <see cref="JsonElement"/>.</summary>
    /// <param name="element">The <see cref="JsonElement"/>.</param>
    /// <returns>The allocated <see cref="HesApplicationController"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    internal static HesApplicationController GetHesApplicationController(this JsonElement element)
        => new(element);
}

/// <summary>Provides extension methods to serialize and deserialize a <see cref="HesApplication"/> <see cref="XmlElement"/>.</summary>
public static class HesApplicationXmlSerializer
{
    /// <summary>Gets a <see cref="HesApplication"/> object from the <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">The current <see cref="XmlElement"/>.</param>
    /// <param name="defaultPrefix">The default XML prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The allocated <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication GetHesApplicationFromElement(
        this XmlElement xmlElement,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => new(xmlElement,
               defaultPrefix ?? "ns",
               nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    /// <summary>Gets a <see cref="HesApplication"/> object from the <paramref name="propertyName"/> element in an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">The current <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The local element name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The allocated <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication GetHesApplicationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName,
                                           defaultPrefix ?? "ns",
                                           nsmgr ??
                                               xmlElement.DefaultNamespaceManager("ns",
                                                   "urn:ieee:std:2030.5:ns"),
                                           GetHesApplicationFromElement);
    /// <summary>Tries to get a <see cref="HesApplication"/> object from the <paramref name="propertyName"/> element in an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">The current <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The local element name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The allocated <see cref="HesApplication"/> or <see langword="null"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static HesApplication? TryGetHesApplicationFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName,
                                              defaultPrefix ?? "ns",
                                              nsmgr ??
                                                  xmlElement.DefaultNamespaceManager("ns",
                                                      "urn:ieee:std:2030.5:ns"),
                                              GetHesApplicationFromElement);
    /// <summary>Gets an array of <see cref="HesApplication"/> objects from the <paramref name="propertyName"/> element in an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">The current <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The local element name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The allocated array of <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplication?> GetHesApplicationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName,
                                                defaultPrefix ?? "ns",
                                                nsmgr ??
                                                    xmlElement.DefaultNamespaceManager("ns",
                                                        "urn:ieee:std:2030.5:ns"),
                                                GetHesApplicationFromElement);
    /// <summary>Tries to get an array of <see cref="HesApplication"/> objects from the <paramref name="propertyName"/> element in an <see cref="XmlElement"/>.</summary>
    /// <param name="xmlElement">The current <see cref="XmlElement"/>.</param>
    /// <param name="propertyName">The local element name.</param>
    /// <param name="defaultPrefix">The default namespace prefix.</param>
    /// <param name="nsmgr">The XML namespace manager.</param>
    /// <returns>The allocated array of <see cref="HesApplication"/>.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<HesApplication?>? TryGetHesApplicationArrayFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = default,
        XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName,
                                                   defaultPrefix ?? "ns",
                                                   nsmgr ??
                                                       xmlElement.DefaultNamespaceManager("ns",
                                                           "urn:ieee:std:2030.5:ns"),
                                                   GetHesApplicationFromElement);
}
