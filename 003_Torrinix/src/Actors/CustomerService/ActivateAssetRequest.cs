/*
 * Wraps a single serial number for an asset activation request and moves it between JSON, XML and
 * text. Each constructor fills SerialNumber from its own source: a plain string, the
 * "serialNumber" property of a JSON object, or the "serialNumber" child of an XML element. ToJson
 * and WriteXmlElementsAsync write the value back under that same key, so output from one format
 * reads back through the matching constructor. ToXmlAsync wraps the body in an
 * ActivateAssetRequest element in the IEEE 2030.5 namespace. The static class adds JsonElement
 * extension methods that route every lookup through the JSON constructor.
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

  [XmlType(TypeName = "ActivateAssetRequest", Namespace = "urn:ieee:std:2030.5:ns")]
  public sealed record class ActivateAssetRequest : IActivateAssetRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
  {
    public ActivateAssetRequest(string serialNumber)
    {
      SerialNumber = serialNumber;
    }
    
    internal ActivateAssetRequest(JsonElement json)
    {
      // Only "serialNumber" is read, and ToJson writes that same key, so renaming it on one side
      // alone breaks round trips.
      SerialNumber = json.GetString("serialNumber");
    }

    internal ActivateAssetRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
      SerialNumber = xmlElement.GetStringFromElement("serialNumber", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Serialize this as JSON on the <paramref name="writer"/>
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
      // Writes the property alone, without braces, so the caller must open and close the enclosing
      // object; a null SerialNumber is written as a JSON null.
      writer.WriteString("serialNumber", SerialNumber);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
      await writer.WriteStartElementAsync(null, "ActivateAssetRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
      // Attributes must come before child elements, because an XmlWriter accepts attributes only
      // while the start tag is still open.
      await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
      await WriteXmlElementsAsync(writer).ConfigureAwait(false);
      await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
      // There are no attributes to write; a default ValueTask is already completed, so awaiting it
      // allocates nothing.
      return new();
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
      await writer.WriteStringToElementAsync("serialNumber", null, null, SerialNumber).ConfigureAwait(false);
    }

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
      builder.Append("ActivateAssetRequest");
      builder.Append(" { ");
      // For example, SerialNumber "A1" gives "ActivateAssetRequest { SerialNumber = A1 }";
      // PrintMembers returns true, so the space before the closing brace is always added.
      if (PrintMembers(builder))
        builder.Append(' ');
      builder.Append("}");

      return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
      // Throws InsufficientExecutionStackException instead of overflowing the stack when too
      // little stack remains.
      RuntimeHelpers.EnsureSufficientExecutionStack();
      builder.Append("SerialNumber = ");
      // If SerialNumber is null, nothing is appended and the text ends at "SerialNumber = ".
      builder.Append(SerialNumber);

      return true;
    }
  }

  // JSON
  public static class ActivateAssetRequestJsonSerializer
  {
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest GetActivateAssetRequest(this JsonElement element)
    {
      return new ActivateAssetRequest(element);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest GetActivateAssetRequest(this JsonElement element, string propertyName)
    {
      // The one-argument overload above is passed as the converter that the helper applies to the
      // element found under propertyName.
      return element.GetObject(propertyName, GetActivateAssetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ActivateAssetRequest TryGetActivateAssetRequest(this JsonElement element, string propertyName)
    {
      return element.TryGetObject(propertyName, GetActivateAssetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetRequest> GetActivateAssetRequestArray(this JsonElement element)
    {
      // Each item in the array is converted by the same one-argument overload.
      return element.GetObjectArray(GetActivateAssetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetRequest> GetActivateAssetRequestArray(this JsonElement element, string propertyName)
    {
      return element.GetObjectArray(propertyName, GetActivateAssetRequest);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ActivateAssetRequest> TryGetActivateAssetRequestArray(this JsonElement element, string propertyName)
    {
      return element.TryGetObjectArray(propertyName, GetActivateAssetRequest);
    }
  }
}
