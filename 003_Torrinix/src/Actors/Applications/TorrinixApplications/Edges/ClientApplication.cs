/*
 * Represents an outgoing graph edge of the client application kind and converts it to and from
 * JSON and XML. The record holds no state of its own. Construction, member printing, hashing and
 * both serialization bodies go through EdgeOut, while this record fixes its type identity, its
 * relationship string and its XML element name. Reading comes in through the two static classes
 * below, whose public extension methods are the only way outside code reaches the internal
 * JsonElement and XmlElement constructors. Writing goes out through ToJson and ToXmlAsync.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph.Edges;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Edges;

/// <summary>
/// Outgoing client application edge.
/// </summary>
[XmlType(IncludeInSchema = true, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ClientApplication")]
public sealed record ClientApplication: EdgeOut, IClientApplication
{
  /// <summary>
  /// Returning this exact type lets record equality tell a ClientApplication apart from another
  /// EdgeOut record whose fields match but whose concrete type differs.
  /// </summary>
  protected override Type EqualityContract => typeof(ClientApplication);

  /// <summary>
  /// All four values are handed unchanged to EdgeOut, so any checking or storage of them happens
  /// there.
  /// </summary>
  public ClientApplication(Guid id, string relatedPartitionKey, Guid sinkId, Guid vertexId) : base(id, relatedPartitionKey, sinkId, vertexId) { }

  /// <summary>
  /// Because this constructor is internal, outside code builds instances from JSON through
  /// ClientApplicationJsonSerializer.GetClientApplication.
  /// </summary>
  internal ClientApplication(JsonElement json) : base(json) { }

  /// <summary>
  /// When the caller gives none, the XML extension methods below supply the prefix "ns" and a
  /// namespace manager bound to urn:ieee:std:2030.5:ns.
  /// </summary>
  internal ClientApplication(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
  base(xmlElement, defaultPrefix, nsmgr) { }

  public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

/// <inheritdoc/>
  public override async ValueTask ToXmlAsync(XmlWriter writer)
  {
    // A null prefix lets the writer reuse a prefix already bound to the namespace URI, or else
    // declare that URI itself. ConfigureAwait(false) on each step keeps the continuations off any
    // captured synchronization context.
    await writer.WriteStartElementAsync(null, "ClientApplication", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
    // Attributes must be written before any child content, because an XmlWriter cannot add
    // attributes to an element once content has started. Swapping this call with the next one
    // would fail.
    await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
    await WriteXmlElementsAsync(writer).ConfigureAwait(false);
    await writer.WriteEndElementAsync().ConfigureAwait(false);
  }

  /// <summary>
  /// This is a constant shared by every instance, so it labels the kind of edge rather than
  /// carrying per-edge data. The attributes name it "r" in both JSON and XML.
  /// </summary>
  [System.Text.Json.Serialization.JsonPropertyName("r")]
  [System.Xml.Serialization.XmlElement("r")]
  public override string Relationship => "Actors/Applications/TorrinixApplications/ClientApplication";

  /// <inheritdoc/>
  public override string ToString()
  {
    StringBuilder stringBuilder = new StringBuilder();
    stringBuilder.Append("ClientApplication");
    stringBuilder.Append(" { ");
    // The space is added only when PrintMembers returns true. For example, if it writes "Id = 1"
    // and returns true, the result is "ClientApplication { Id = 1 }". If it returns false, the
    // result is "ClientApplication { }".
    if (PrintMembers(stringBuilder))
      stringBuilder.Append(' ');
    stringBuilder.Append('}');
    return stringBuilder.ToString();
  }

  /// <summary>
  /// No members are added, so the text between the braces is exactly what EdgeOut prints.
  /// </summary>
  protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

  /// <summary>
  /// The hash comes from EdgeOut alone, which matches Equals, since Equals also defers to EdgeOut
  /// once the references differ.
  /// </summary>
  public override int GetHashCode() => base.GetHashCode();

  /// <summary>
  /// The same instance returns true without any field comparison. Otherwise base.Equals decides,
  /// with EqualityContract keeping the concrete type part of the comparison.
  /// </summary>
  public bool Equals(ClientApplication other) => ReferenceEquals(this, other) || base.Equals(other);

  /// <summary>
  /// Clone.
  /// </summary>
  private ClientApplication(ClientApplication original) : base(original) { }

}

/// <summary>
/// Every reader here funnels into GetClientApplication(JsonElement). That method is passed as the
/// per-element factory to GetObject, TryGetObject, GetObjectArray and TryGetObjectArray, which
/// decide which element is read and how an absent property is handled.
/// </summary>
public static class ClientApplicationJsonSerializer
{

  /// <summary>
  /// During deserialization from JSON this creates the <see cref="ClientApplication"/> edge. 
  /// </summary>
  /// <param name="element"><c>JsonElement</c></param>
  /// <returns><see cref="ClientApplication"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication GetClientApplication(this JsonElement element) => new ClientApplication(element);

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication GetClientApplication(this JsonElement element, string propertyName) => element.GetObject<ClientApplication>(propertyName, (json) => GetClientApplication(json));

  /// <inheritdoc cref="JsonElementObject"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication TryGetClientApplication(this JsonElement element, string propertyName) => element.TryGetObject<ClientApplication>(propertyName,
      (json) => GetClientApplication(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ClientApplication> GetClientApplicationArray(this JsonElement element) => element.GetObjectArray<ClientApplication>((json) => GetClientApplication(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ClientApplication> GetClientApplicationArray(this JsonElement element, string propertyName) =>
      element.GetObjectArray<ClientApplication>(propertyName, (json) => GetClientApplication(json));

  /// <inheritdoc cref="JsonElementObjectArray"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ClientApplication> TryGetClientApplicationArray(this JsonElement element, string propertyName) =>
  element.TryGetObjectArray<ClientApplication>(propertyName, (json) => GetClientApplication(json));
}

/// <summary>
/// When defaultPrefix or nsmgr is null, each method substitutes "ns" and a manager from
/// DefaultNamespaceManager that binds "ns" to urn:ieee:std:2030.5:ns. Callers can therefore pass
/// only the element.
/// </summary>
public static class ClientApplicationXmlSerializer
{
  /// <summary>
  /// This direct factory is the one the property-name overloads below hand to the Torrinix XML
  /// helpers. For those overloads, the defaulted manager is built from the parent element that was
  /// passed in.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication GetClientApplicationFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
    XmlNamespaceManager? nsmgr = null) => new ClientApplication(xmlElement,
    defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

  /// <inheritdoc cref="XmlElementObject{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication GetClientApplicationFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.GetObjectFromElement<ClientApplication>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetClientApplicationFromElement);

  /// <inheritdoc cref="XmlElementObject{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static ClientApplication TryGetClientApplicationFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.TryGetObjectFromElement<ClientApplication>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetClientApplicationFromElement);

  /// <inheritdoc cref="XmlElementObjectArray{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ClientApplication> GetClientApplicationArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.GetObjectArrayFromElement<ClientApplication>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetClientApplicationFromElement);


  /// <inheritdoc cref="XmlElementObjectArray{T}"/>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<ClientApplication> TryGetClientApplicationArrayFromElement(this XmlElement xmlElement, string propertyName,
    string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
    xmlElement.TryGetObjectArrayFromElement<ClientApplication>(propertyName, defaultPrefix ?? "ns",
    nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
    GetClientApplicationFromElement);
}
