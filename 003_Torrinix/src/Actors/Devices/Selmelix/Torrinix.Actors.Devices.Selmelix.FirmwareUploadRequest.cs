/*
 * Describes a firmware upload by four text fields and converts it between this record, JSON and
 * XML. The public constructor, a JsonElement or an XmlElement fills all four fields. ToJson and
 * ToXmlAsync write them back under the same lowercase keys, so a round trip through either format
 * keeps every field. ToXmlAsync wraps the fields in a FirmwareUploadRequest element and writes
 * attributes, of which there are none, before the child elements. Equality, hashing and text
 * output are spelled out over the same four fields, so a new field has to be added to each.
 */
using System.Text;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Diagnostics.CodeAnalysis;
using static Torrinix.Text.Json.JsonElementExtensions;
using System.Collections.Immutable;
using Torrinix.Graph;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
using static System.Xml.XmlSerializationExtensions;
using System.Threading.Tasks;
using static System.Xml.Serialization.AsyncXmlElementExtensions;

#nullable enable
namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// A class to represent the FirmwareUploadRequest.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "FirmwareUploadRequest")]
public sealed record FirmwareUploadRequest : IFirmwareUploadRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<FirmwareUploadRequest>
{
    [JsonPropertyName("fileName")]
    [XmlElement("fileName")]
    public string FileName { get; init; }
    [JsonPropertyName("model")]
    [XmlElement("model")]
    public string Model { get; init; }
    [JsonPropertyName("type")]
    [XmlElement("type")]
    public string Type { get; init; }
    [JsonPropertyName("version")]
    [XmlElement("version")]
    public string Version { get; init; }

    /// <summary>
    /// Create a <see cref="FirmwareUploadRequest"/> instance.
    ///
    /// </summary>
    /// <param name="fileName"><see cref="FileName"/></param>
    /// <param name="model"><see cref="Model"/></param>
    /// <param name="type"><see cref="Type"/></param>
    /// <param name="version"><see cref="Version"/></param>
    public FirmwareUploadRequest(string fileName, string model, string type, string version)
    {        
         FileName = fileName;
         Model = model;
         Type = type;
         Version = version;
    }

     /// <summary>
     /// Reads all four keys with GetString. Unlike the nullable readings of EnergyReadingsType,
     /// every property here is declared as a non-nullable string.
     /// </summary>
     internal FirmwareUploadRequest(JsonElement json)
    {        
         FileName = json.GetString("fileName");
         Model = json.GetString("model");
         Type = json.GetString("type");
         Version = json.GetString("version");
    }

    /// <summary>
    /// The prefix and namespace manager come from the caller. FirmwareUploadRequest elements are
    /// read with the same "ns" prefix and 2030.5 namespace defaults that the sibling XML serializer
    /// classes supply.
    /// </summary>
    internal FirmwareUploadRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
         FileName = xmlElement.GetStringFromElement("fileName", defaultPrefix, nsmgr);
         Model = xmlElement.GetStringFromElement("model", defaultPrefix, nsmgr);
         Type = xmlElement.GetStringFromElement("type", defaultPrefix, nsmgr);
         Version = xmlElement.GetStringFromElement("version", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes four string properties into an object the caller has already opened. The key order
    /// matches the element order of WriteXmlElementsAsync.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
         writer.WriteString("fileName",FileName);
         writer.WriteString("model",Model);
         writer.WriteString("type",Type);
         writer.WriteString("version",Version);
    }

    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The wrapper element uses the 2030.5 namespace with no prefix. Attributes come before
        // child elements because an XmlWriter accepts attributes only between the start tag and
        // the first content.
        await writer.WriteStartElementAsync(null, "FirmwareUploadRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    { 
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Child elements are written in declaration order: fileName, model, type, version.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {         
         await writer.WriteStringToElementAsync("fileName", null, null, FileName).ConfigureAwait(false);
         await writer.WriteStringToElementAsync("model", null, null, Model).ConfigureAwait(false);
         await writer.WriteStringToElementAsync("type", null, null, Type).ConfigureAwait(false);
         await writer.WriteStringToElementAsync("version", null, null, Version).ConfigureAwait(false);
    }

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("FirmwareUploadRequest");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, instead
        // of letting deeply nested printing overflow it.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("FileName = ");
        // StringBuilder.Append ignores a null string, so a null FileName prints as an empty value.
        // For example, "a.bin", "m", "t" and "x" print as "FirmwareUploadRequest { FileName =
        // a.bin, Model = m, Type = t, Version = x }".
        builder.Append(FileName);
        builder.Append(", Model = ");
        builder.Append(Model);
        builder.Append(", Type = ");
        builder.Append(Type);
        builder.Append(", Version = ");
        builder.Append(Version);
        return true;
    }

     public override int GetHashCode()
     {
         // EqualityComparer<string>.Default returns 0 for a null string, so null fields hash
         // without throwing. The string hash is case-sensitive, in step with Equals.
         return ((((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.FileName)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Model)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Type)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.Version));
     }
 
     public bool Equals(FirmwareUploadRequest? other)
     {
         // Compares the strings ordinally and case-sensitively, so "a.bin" and "A.BIN" make
         // unequal requests. A null other returns false before any field is read.
         return (object)this == other || ((object)other != null && this.EqualityContract == other!.EqualityContract && EqualityComparer<string>.Default.Equals(this.FileName, other!.FileName)) && EqualityComparer<string>.Default.Equals(this.Model, other!.Model) && EqualityComparer<string>.Default.Equals(this.Type, other!.Type) && EqualityComparer<string>.Default.Equals(this.Version, other!.Version);
     }
 

    /// <summary>
    /// With-expressions call this to copy all four fields before the init setters apply the new
    /// values.
    /// </summary>
    private FirmwareUploadRequest(FirmwareUploadRequest original)
    {
          FileName = original.FileName;
          Model = original.Model;
          Type = original.Type;
          Version = original.Version;
    }
}
