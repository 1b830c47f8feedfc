/*
 * Holds an optional pair of in and out readings as an immutable record and moves it to and from
 * JSON and XML. Values come in through the public constructor, a JsonElement or an XmlElement.
 * They go out through ToJson, or through ToXmlAsync, which writes a wrapper element and then calls
 * the attribute writer before the element writer. Equality, hashing and text output are written
 * out by hand over the same two properties, so a new property has to be added to each of them.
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
/// A class to represent the EnergyReadingsType.
/// </summary>
[XmlTypeAttribute(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "EnergyReadingsType")]
public sealed record EnergyReadingsType : IEnergyReadingsType, IGraphSerializable, IXmlSerialize, IJsonSerialize, IEquatable<EnergyReadingsType>
{
    [JsonPropertyName("in")]
    [XmlElement("in")]
    public double? In { get; init; }
    [JsonPropertyName("out")]
    [XmlElement("out")]
    public double? Out { get; init; }

    /// <summary>
    /// Create a <see cref="EnergyReadingsType"/> instance.
    ///
    /// </summary>
    /// <param name="in"><see cref="In"/></param>
    /// <param name="out"><see cref="Out"/></param>
    public EnergyReadingsType(double? @in = default, double? @out = default)
    {        
         In = @in;
         Out = @out;
    }

     /// <summary>
     /// Reads the keys "in" and "out", the same keys ToJson writes, so a record written by ToJson
     /// and read back here keeps both readings.
     /// </summary>
     internal EnergyReadingsType(JsonElement json)
    {        
         In = json.TryGetDouble("in");
         Out = json.TryGetDouble("out");
    }

    /// <summary>
    /// The prefix and namespace manager come from the caller. EnergyReadingsTypeXmlSerializer
    /// passes "ns", bound to urn:ieee:std:2030.5:ns, when the caller gives none.
    /// </summary>
    internal EnergyReadingsType(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
         In = xmlElement.TryGetDoubleFromElement("in", defaultPrefix, nsmgr);
         Out = xmlElement.TryGetDoubleFromElement("out", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only the two properties and not the braces, so the caller must already have started a
    /// JSON object on the writer.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
         writer.SafeWriteDouble("in",In);
         writer.SafeWriteDouble("out",Out);
    }

    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The wrapper takes the 2030.5 namespace with no prefix. Attributes must be written after
        // the start tag and before any child content, which is why the attribute step runs before
        // the element step.
        await writer.WriteStartElementAsync(null, "EnergyReadingsType", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    { 
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {         
         await writer.SafeWriteDoubleToElementAsync("in", null, null, In).ConfigureAwait(false);
         await writer.SafeWriteDoubleToElementAsync("out", null, null, Out).ConfigureAwait(false);
    }

    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("EnergyReadingsType");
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
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("In = ");
        // A null reading prints as nothing: In = 1.5 and Out = null give "EnergyReadingsType { In
        // = 1.5, Out =  }", and the number is formatted in the current culture.
        builder.Append(In.ToString());
        builder.Append(", Out = ");
        builder.Append(Out.ToString());
        return true;
    }

     public override int GetHashCode()
     {
         // Combines the record type and both readings by repeated multiply-and-add, so two records
         // that are equal under Equals get the same hash.
         return ((EqualityComparer<Type>.Default.GetHashCode(this.EqualityContract) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.In)) * -1521134295 + EqualityComparer<double?>.Default.GetHashCode(this.Out));
     }
 
     public bool Equals(EnergyReadingsType? other)
     {
         return (object)this == other || ((object)other != null && this.EqualityContract == other!.EqualityContract && EqualityComparer<double?>.Default.Equals(this.In, other!.In)) && EqualityComparer<double?>.Default.Equals(this.Out, other!.Out);
     }
 

    /// <summary>
    /// With-expressions use this to clone the record before the init setters apply the changed
    /// values.
    /// </summary>
    private EnergyReadingsType(EnergyReadingsType original)
    {
          In = original.In;
          Out = original.Out;
    }
}
