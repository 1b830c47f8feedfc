using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Vertices;
using Torrinix.Text.Json;

namespace Torrinix.Actors.CSIP;

[XmlType(TypeName = "CSIPAggregator", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record CSIPAggregator : VirtualActor, ICSIPAggregator
{
  public CSIPAggregator(
    string certificateName,
    Guid id,
    string name,
    Guid ownerId,
    DateTimeOffset? changeFeedFrom = default,
    string? derServerRootCertificate = default,
    string? description = default,
    string? endpoint = default,
    IEnumerable<string>? hashTags = default,
    Guid? hesApplicationId = default,
    bool? isRemoved = default,
    bool? isStopped = default,
    IEnumerable<IPollRate>? pollRates = default,
    DateTimeOffset? removedDate = default,
    IRoleScopes? roleScopes = default)
    : base(
      id,
      name,
      ownerId,
      description,
      hashTags,
      isRemoved,
      removedDate,
      roleScopes)
  {
    CertificateName = certificateName;
    ChangeFeedFrom = changeFeedFrom;
    DerServerRootCertificate = derServerRootCertificate;
    Endpoint = endpoint;
    HesApplicationId = hesApplicationId;
    IsStopped = isStopped;
    // The input sequence is copied into an immutable array, so later changes to the caller's
    // collection never reach this record; a null input stays null rather than becoming an empty
    // list.
    PollRates = pollRates?.ToImmutableArray();
  }

  #region Json Constructor

  internal CSIPAggregator(JsonElement json) : base(json)
  {
    // certificateName is read with GetString rather than TryGetString, since it is the one
    // required member; all other members are optional and stay null when absent.
    CertificateName = json.GetString("certificateName");
    ChangeFeedFrom = json.TryGetDateTimeOffset("changeFeedFrom");
    DerServerRootCertificate = json.TryGetString("derServerRootCertificate");
    Endpoint = json.TryGetString("endpoint");
    HesApplicationId = json.TryGetGuid("hesApplicationId");
    IsStopped = json.TryGetBoolean("isStopped");
    PollRates = json.TryGetPollRateArray("pollRates");
  }

  #endregion Json Constructor

  #region Xml Constructor

  internal CSIPAggregator(XmlElement? xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    : base(xmlElement, defaultPrefix, nsmgr)
  {
    // As in the JSON constructor, certificateName is the only element read without Try, so a
    // document lacking it is handled differently from one lacking any optional element.
    CertificateName = xmlElement.GetStringFromElement("certificateName", defaultPrefix, nsmgr);
    ChangeFeedFrom = xmlElement.TryGetDateTimeOffsetFromElement("changeFeedFrom", defaultPrefix, nsmgr);
    DerServerRootCertificate = xmlElement.TryGetStringFromElement("derServerRootCertificate", defaultPrefix, nsmgr);
    Endpoint = xmlElement.TryGetStringFromElement("endpoint", defaultPrefix, nsmgr);
    HesApplicationId = xmlElement.TryGetGuidFromElement("hesApplicationId", defaultPrefix, nsmgr);
    IsStopped = xmlElement.TryGetBooleanFromElement("isStopped", defaultPrefix, nsmgr);
    // Poll rates are read with defaultPrefix like every other element, so documents that the
    // writer produces read back.
    PollRates = xmlElement.TryGetPollRateArrayFromElement("pollRates", defaultPrefix, nsmgr);
  }

  #endregion Xml Constructor

  /// <summary>Writes the JSON representation of 'this'.</summary>
  /// <remarks>The property name to corresponding value pairs are written as part of the enclosing JSON object.</remarks>
  public override void ToJson(Utf8JsonWriter writer)
  {
    // Base members are written first and this record's members after them into the same open JSON
    // object; the caller owns the surrounding start and end of the object.
    base.ToJson(writer);
    writer.WriteString("certificateName", CertificateName);
    // The Safe writers handle null values, so unset optional members are left for those helpers to
    // deal with instead of being checked here.
    writer.SafeWriteDateTimeOffset("changeFeedFrom", ChangeFeedFrom);
    writer.SafeWriteString("derServerRootCertificate", DerServerRootCertificate);
    writer.SafeWriteString("endpoint", Endpoint);
    writer.SafeWriteGuid("hesApplicationId", HesApplicationId);
    writer.SafeWriteBoolean("isStopped", IsStopped);
    writer.SafeWriteObjectArray("pollRates", PollRates);
  }

  /// <summary>Writes the XML representation of 'this'.</summary>
  /// <remarks>
  /// The surrounding element XML namespace and all of the elements and their values are are written
  /// as part of the enclosing XML object.
  /// </remarks>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // The element is written in the IEEE 2030.5 namespace, matching the XmlType on the record and
    // the namespace the XML readers below fall back to.
    await writer.WriteStartElementAsync(null, "CSIPAggregator", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

    // Attributes must be written before any child element, because XmlWriter cannot add attributes
    // to an element once content has started.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

    await WriteXmlElementsAsync(writer).ConfigureAwait(false);

    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>Writes the XML element nodes.</summary>
  /// <remarks>Each value is written as part of the enclosing XML object.</remarks>
  public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
  {
    // Get the surrounding base schema elements
    await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

    // Write out this elements data
    await writer.WriteStringToElementAsync("certificateName", null, null, CertificateName).ConfigureAwait(false);
    await writer.SafeWriteDateTimeOffsetToElementAsync("changeFeedFrom", null, null, ChangeFeedFrom).ConfigureAwait(false);
    await writer.SafeWriteStringToElementAsync("derServerRootCertificate", null, null, DerServerRootCertificate).ConfigureAwait(false);
    await writer.SafeWriteStringToElementAsync("endpoint", null, null, Endpoint).ConfigureAwait(false);
    await writer.SafeWriteGuidToElementAsync("hesApplicationId", null, null, HesApplicationId).ConfigureAwait(false);
    await writer.SafeWriteBooleanToElementAsync("isStopped", null, null, IsStopped).ConfigureAwait(false);
    await writer.SafeWriteObjectArrayToElementAsync("pollRates", null, null, PollRates).ConfigureAwait(false);
  }

  #region Members

  /// <summary>Gets the type of the resource.</summary>
  [JsonPropertyName("pk"), XmlElement("pk")]
  public override string Type => "Actors/CSIP/CSIPAggregator";

  /// <summary>Certificate Name for the aggregator.</summary>
  [JsonPropertyName("certificateName"), XmlElement("certificateName")]
  public string CertificateName { get; init; }

  /// <summary>The change feed from time stamp to get changes from determined by this aggregator.</summary>
  [JsonPropertyName("changeFeedFrom"), XmlElement("changeFeedFrom")]
  public DateTimeOffset? ChangeFeedFrom { get; init; }

  /// <summary>The DER Server root certificate needed for connecting to the aggregator.</summary>
  [JsonPropertyName("derServerRootCertificate"), XmlElement("derServerRootCertificate")]
  public string? DerServerRootCertificate { get; init; }

  /// <summary>The service endpoint URI for the aggregator.</summary>
  [JsonPropertyName("endpoint"), XmlElement("endpoint")]
  public string? Endpoint { get; init; }

  /// <summary>The Application Id GUID for the local HES.</summary>
  [JsonPropertyName("hesApplicationId"), XmlElement("hesApplicationId")]
  public Guid? HesApplicationId { get; init; }

  /// <summary>Set aggregator operation to true to shut it down and false to make it operational.</summary>
  [JsonPropertyName("isStopped"), XmlElement("isStopped")]
  public bool? IsStopped { get; init; }

  /// <summary>
  /// A list of minimum poll rates to get specific function set data.
  /// </summary>
  [JsonPropertyName("pollRates"), XmlElement("pollRates")]
  public IReadOnlyList<IPollRate>? PollRates { get; init; }

  #endregion Members

  #region Equality

  /// <summary>Returns a value indicating whether the value of this instance is equal to the value of the specified instance.</summary>
  /// <param name="other">An entity to compare to this instance.</param>
  /// <returns>True if the parameter is not null and equal to this instance; otherwise, false.</returns>
  public bool Equals(CSIPAggregator? other) => other is not null &&
    base.Equals(other) &&
    (Type, CertificateName, ChangeFeedFrom, DerServerRootCertificate,
      Endpoint, HesApplicationId, IsStopped) ==
    (other.Type, other.CertificateName, other.ChangeFeedFrom, other.DerServerRootCertificate,
      other.Endpoint, other.HesApplicationId, other.IsStopped) &&
    PollRates.AreSequenceEqual(other.PollRates);

  /// <summary>Returns the hash code.</summary>
  /// <returns>The hash code.</returns>
  public override int GetHashCode()
  {
    unchecked
    {
      // 16777619 is the 32-bit FNV prime, used here only as a multiplier that spreads the base
      // hash before the local fields are added; unchecked lets the product wrap instead of
      // throwing on overflow.
      const int p = 16777619;
      // Poll rates are hashed by sequence, matching the AreSequenceEqual check in Equals, so two
      // records with equal lists in the same order give the same hash.
      return base.GetHashCode() * p +
        (Type, CertificateName, ChangeFeedFrom, DerServerRootCertificate,
          Endpoint, HesApplicationId, IsStopped).GetHashCode() +
        PollRates.GetSequentalHashCode();
    }
  }

  #endregion Equality

  #region ToString

  public override string ToString()
  {
    var builder = new StringBuilder();
    builder.Append("CSIPAggregator");
    builder.Append(" { ");
    // Follows the compiler's record pattern: a space is added before the closing brace only when
    // PrintMembers wrote something.
    if (PrintMembers(builder))
    {
      builder.Append(' ');
    }
    builder.Append('}');
    return builder.ToString();
  }

  protected override bool PrintMembers(StringBuilder builder)
  {
    // A separator is added only if the base printed members, so the output never starts with a
    // stray comma.
    if (base.PrintMembers(builder))
    {
      builder.Append(", ");
    }
    builder.Append("CertificateName = ");
    builder.Append(CertificateName);
    builder.Append(", ChangeFeedFrom = ");
    // Nullable values go through ToString, which gives an empty string when unset; the string
    // members are appended directly and also print nothing when null.
    builder.Append(ChangeFeedFrom.ToString());
    builder.Append(", DerServerRootCertificate = ");
    builder.Append(DerServerRootCertificate);
    builder.Append(", Endpoint = ");
    builder.Append(Endpoint);
    builder.Append(", HesApplicationId = ");
    builder.Append(HesApplicationId.ToString());
    builder.Append(", IsStopped = ");
    builder.Append(IsStopped.ToString());
    builder.Append(", PollRates = ");
    // The list is appended as an object, so the output shows its type name and not its elements.
    builder.Append(PollRates);
    return true;
  }

  #endregion ToString

  #region Initialization

  /// <summary>Initializes a new instance of the <see cref="CSIPAggregator"/>class.</summary>
  /// <remarks>Records are not able to have custom serialization deserialization constructors, so
  /// we must make a copy constructor for the JsonSerializer and the Equality methods to work
  /// properly on a class that is inherited.</remarks>
  /// <param name="original">The original <see cref="CSIPAggregator"/> from which to copy.</param>
  private CSIPAggregator(CSIPAggregator original) : base(original)
  {
    CertificateName = original.CertificateName;
    ChangeFeedFrom = original.ChangeFeedFrom;
    DerServerRootCertificate = original.DerServerRootCertificate;
    Endpoint = original.Endpoint;
    HesApplicationId = original.HesApplicationId;
    IsStopped = original.IsStopped;
    // The poll-rate list is shared by reference with the original; this is sound only because both
    // constructors store an immutable array or a list read from a document, and no member mutates
    // it.
    PollRates = original.PollRates;
  }

  #endregion Initialization
}

public static class CSIPAggregatorJsonSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregator(this JsonElement element)
  {
    return new CSIPAggregator(element);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregator(
    this JsonElement element, string propertyName)
  {
    // The property is read with the required-object helper, while TryGetCSIPAggregator below
    // returns null when the property is absent.
    return element.GetObject(propertyName, GetCSIPAggregator);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator? TryGetCSIPAggregator(
    this JsonElement element, string propertyName)
  {
    return element.TryGetObject(propertyName, GetCSIPAggregator);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(
    this JsonElement element)
  {
    return element.GetObjectArray(GetCSIPAggregator);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArray(
    this JsonElement element, string propertyName)
  {
    return element.GetObjectArray(propertyName, GetCSIPAggregator);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator>? TryGetCSIPAggregatorArray(
    this JsonElement element, string propertyName)
  {
    return element.TryGetObjectArray(propertyName, GetCSIPAggregator);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  internal static CSIPAggregatorController GetCSIPAggregatorController(this JsonElement element)
  {
    // Internal hook that lets JSON readers build the controller from the same element shape
    // without exposing its constructor.
    return new CSIPAggregatorController(element);
  }
}

public static class CSIPAggregatorXmlSerializer
{
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator GetCSIPAggregatorFromElement(
    this XmlElement xmlElement,
    string? defaultPrefix = default,
    XmlNamespaceManager? nsmgr = default)
  {
    return
      new
      CSIPAggregator(
        xmlElement,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator? GetCSIPAggregatorFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = default,
    XmlNamespaceManager? nsmgr = default)
  {
    return
      xmlElement.GetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetCSIPAggregatorFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static CSIPAggregator? TryGetCSIPAggregatorFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = default,
    XmlNamespaceManager? nsmgr = default)
  {
    return
      xmlElement.TryGetObjectFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetCSIPAggregatorFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator> GetCSIPAggregatorArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = default,
    XmlNamespaceManager? nsmgr = default)
  {
    return
      xmlElement.GetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetCSIPAggregatorFromElement);
  }

  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<CSIPAggregator>? TryGetCSIPAggregatorArrayFromElement(
    this XmlElement xmlElement,
    string propertyName,
    string? defaultPrefix = default,
    XmlNamespaceManager? nsmgr = default)
  {
    return
      xmlElement.TryGetObjectArrayFromElement(
        propertyName,
        defaultPrefix ?? "ns",
        nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
        GetCSIPAggregatorFromElement);
  }
}
