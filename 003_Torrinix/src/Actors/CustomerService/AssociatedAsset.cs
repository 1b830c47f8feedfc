/*
 * Holds an asset's serial number together with a contact email address, and moves the pair between
 * JSON, XML and text. The JSON and XML constructors read the keys "contactEmailaddress" and
 * "serialNumber", and ToJson and WriteXmlElementsAsync write those same keys, so the readers and
 * writers must be changed together. ToXmlAsync wraps the child elements in an AssociatedAsset
 * element in the IEEE 2030.5 namespace. The two static classes add extension methods on
 * JsonElement and XmlElement. Both send each lookup, whether for a single object or for every item
 * in an array, through the matching constructor.
 */
namespace Torrinix.Actors.CustomerService
{
  using System.Text.Json;
  using System.Text.Json.Serialization;
  using System.Text;
  using System.Linq;
  using System.Collections.Generic;
  using Torrinix.Text.Json;
  using System.Runtime.CompilerServices;
  using System.Xml;
  using System.Xml.Serialization;
  using System.Runtime.ExceptionServices;
  using static System.Xml.Serialization.XmlElementExtensions;
  using System.Threading.Tasks;
  using Torrinix.Graph;

  [XmlType(TypeName = "AssociatedAsset", Namespace = "urn:ieee:std:2030.5:ns")]
  public sealed record class AssociatedAsset : IAssociatedAsset, IGraphSerializable, IXmlSerialize, IJsonSerialize
  {
    public AssociatedAsset(string contactEmailAddress, string serialNumber)
    {
      ContactEmailAddress = contactEmailAddress;
      SerialNumber = serialNumber;
    }
    
    internal AssociatedAsset(JsonElement json)
    {
      // The wire key spells "Emailaddress" with a lowercase "a", unlike the property name. ToJson
      // and the XML members use the same spelling, so a document using "contactEmailAddress" would
      // not fill this field.
      ContactEmailAddress = json.GetString("contactEmailaddress");
      SerialNumber = json.GetString("serialNumber");
    }

    internal AssociatedAsset(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
      // Both child elements are looked up with the same prefix and namespace manager that the
      // caller resolved, so they must sit in the namespace that prefix maps to.
      ContactEmailAddress = xmlElement.GetStringFromElement("contactEmailaddress", defaultPrefix, nsmgr);
      SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serialize this as JSON on the <paramref name="writer"/>
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
      // Only the two properties are written, without braces. The caller must already have started
      // the enclosing object, and a null value becomes a JSON null.
      writer.WriteString("contactEmailaddress", ContactEmailAddress);
      writer.WriteString("serialNumber", SerialNumber);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
      await writer.WriteStartElementAsync(null, "AssociatedAsset", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // The order is fixed: attributes must be written while the start tag is still open, before
      // any child element.
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
      // No attributes exist. A default ValueTask is already completed, so awaiting it costs no
      // allocation.
      return new();
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
      // The children are written in this order, email first and then serial number, and XML
      // readers that expect a sequence see them in that order.
      await writer.WriteStringToElementAsync("contactEmailaddress", null, null, ContactEmailAddress).ConfigureAwait(false);
      await writer.WriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
    }

    // email
    [XmlElement("contactEmailaddress"), JsonPropertyName("contactEmailaddress")]
    public string ContactEmailAddress { get; init; }

    [XmlElement("serialNumber"), JsonPropertyName("serialNumber")]
    public string SerialNumber { get; init; }

    /// <summary>
    /// Print a string representation of the current object using the format
    /// {Object.Type.Name} {{ {MemberName} = {Member} , ... }
    /// For example, for a class Permission would be: 'Permission { Authorized = True, ... }'
    /// </summary>
    /// <returns>The textual representation of the current object</returns>
    public override string ToString()
    {
      StringBuilder builder = new StringBuilder();
      builder.Append("AssociatedAsset");
      builder.Append(" { ");
      // For example, email "a@b" and serial "S1" give "AssociatedAsset { ContactEmailAddress =
      // a@b, SerialNumber = S1 }".
      if (PrintMembers(builder))
        builder.Append(' ');
      builder.Append("}");

      return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
      // Throws InsufficientExecutionStackException instead of overflowing when too little stack
      // remains.
      RuntimeHelpers.EnsureSufficientExecutionStack();
      builder.Append("ContactEmailAddress = ");
      // A null value appends nothing, leaving only its label in the text.
      builder.Append(ContactEmailAddress);
      builder.Append(", SerialNumber = ");
      builder.Append(SerialNumber);

      return true;
    }
  }

  // JSON
  public static class AssociatedAssetJsonSerializer
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset GetAssociatedAsset(this JsonElement element)
    {
      return new AssociatedAsset(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset GetAssociatedAsset(this JsonElement element, string propertyName)
    {
      // The one-argument GetAssociatedAsset is the converter the helper applies to the element
      // found under propertyName.
      return element.GetObject(propertyName, GetAssociatedAsset);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset TryGetAssociatedAsset(this JsonElement element, string propertyName)
    {
      return element.TryGetObject(propertyName, GetAssociatedAsset);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociatedAsset> GetAssociatedAssetArray(this JsonElement element)
    {
      // Each array item is turned into an AssociatedAsset by the same one-argument converter.
      return element.GetObjectArray(GetAssociatedAsset);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociatedAsset> GetAssociatedAssetArray(this JsonElement element, string propertyName)
    {
      return element.GetObjectArray(propertyName, GetAssociatedAsset);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociatedAsset> TryGetAssociatedAssetArray(this JsonElement element, string propertyName)
    {
      return element.TryGetObjectArray(propertyName, GetAssociatedAsset);
    }
  }
  
  public static class AssociatedAssetXmlSerializer
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset GetAssociatedAssetFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // If the caller omits them, the prefix falls back to "ns" and the manager to the one that
      // DefaultNamespaceManager builds from this element.
      return new AssociatedAsset(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset GetAssociatedAssetFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // The resolved prefix and manager are passed down with the converter, so the nested element
      // is read with the same ones as its parent.
      return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociatedAssetFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AssociatedAsset TryGetAssociatedAssetFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociatedAssetFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociatedAsset> GetAssociatedAssetArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      // Every matching array item is built through GetAssociatedAssetFromElement with the same
      // resolved prefix and manager.
      return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociatedAssetFromElement);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AssociatedAsset> TryGetAssociatedAssetArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
      return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAssociatedAssetFromElement);
    }
  }
}
