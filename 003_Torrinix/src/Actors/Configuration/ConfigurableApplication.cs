using System.CodeDom.Compiler;
using System.Collections.Frozen;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Configuration;

[GeneratedCode("Torrinix.Graph", "8.1.0.1")]
[XmlType(TypeName = "ConfigurableApplication", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ConfigurableApplication : IConfigurableApplication, Torrinix.Graph.IGraphSerializable, Torrinix.Graph.IXmlSerialize, Torrinix.Graph.IJsonSerialize
{
    public ConfigurableApplication(IApplicationConfiguration configuration)
    {
        Configuration = configuration;
    }

    internal ConfigurableApplication(JsonElement json)
    {
        Configuration = json.GetApplicationConfiguration("configuration");
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteObject("configuration", Configuration);
    }

    internal ConfigurableApplication(XmlElement xmlElement, string? defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Configuration = xmlElement.GetApplicationConfigurationFromElement("configuration", "",nsmgr);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ConfigurableApplication", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return ValueTask.CompletedTask;
    }

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteObjectToElementAsync("configuration", null, null, Configuration).ConfigureAwait(false);
    }

    /// <summary>
    /// Configuration
    /// </summary>
    [JsonPropertyName("configuration")]
    [XmlElement("configuration")]
    public IApplicationConfiguration Configuration { get; init; }


    [ExcludeFromCodeCoverage]
    [DebuggerStepThrough]
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append("ConfigurableApplication");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }
    [ExcludeFromCodeCoverage]
    [DebuggerStepThrough]
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Configuration = ");
        builder.Append(Configuration);
        return true;
    }
}
