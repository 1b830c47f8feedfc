/*
 * Carries the reply to a resource request: an optional expiration in seconds and an optional
 * resource token, on top of the fields the ResponseMessage base holds. It is built from a request,
 * from a request plus a RequestException, or read back from JSON or 2030.5 XML, and in the last
 * two cases the base reads its fields first. ToJson and WriteXmlElementsAsync likewise write the
 * base fields before expiration and token. The serializer class exposes the JSON constructor as
 * extension methods for single objects and arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Graph.Responses;

/// <summary>
/// User has been authorized to access the requested resource.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResourceTokenResponseMessage")]
public sealed record ResourceTokenResponseMessage : ResponseMessage, IResourceTokenResponseMessage 
{
    public ResourceTokenResponseMessage(
        IRequestMessage request,
        int? expiration = default, 
        IResourceToken? token = default,
        bool? hasMore = default)
        : base(request, hasMore)
    {
        Expiration = expiration;
        Token = token;
    }

    /// <summary>
    /// Error path: only the base records the request and the exception, so Expiration and Token
    /// stay null.
    /// </summary>
    private ResourceTokenResponseMessage(IRequestMessage request, RequestException error)
        : base(request, error)
    {
    }

    public static ResourceTokenResponseMessage ForException(RequestMessage request, RequestException e)
        => new ResourceTokenResponseMessage(request, e);
    
    /// <summary>
    /// Lets the base read its fields from the same object first, then reads expiration and token
    /// with the Try helpers into the nullable properties.
    /// </summary>
    internal ResourceTokenResponseMessage(JsonElement json)
        : base(json)
    {
        Expiration = json.TryGetInt32("expiration");
        Token = json.TryGetResourceToken("token");
    }
    
    internal ResourceTokenResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        Expiration = xmlElement.TryGetInt32FromElement("expiration", defaultPrefix, nsmgr);
        // The token is looked up with the caller's prefix, like expiration.
        Token = xmlElement.TryGetResourceTokenFromElement("token", defaultPrefix, nsmgr);
    }

    #region IResponseMessage
    /// <summary>
    /// Type discriminator written under "_t"; it names this message kind and is the same for every
    /// instance.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Graph/Responses/ResourceToken";


    /// <summary>
    /// Base fields come first, then expiration and token through the Safe writers, which take the
    /// nullable values as they are.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        
        writer.SafeWriteInt32("expiration", Expiration);
        writer.SafeWriteObject("token", Token);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Same shape as GroupRole: the start element in the 2030.5 namespace, then attributes
        // before any content as XmlWriter requires, then the child elements.
        await writer.WriteStartElementAsync(null, nameof(ResourceTokenResponseMessage), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Base elements come first, so expiration and token follow them inside the same element.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.SafeWriteInt32ToElementAsync("expiration", default, default, Expiration).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("token", default, default, Token).ConfigureAwait(false);
    }
    #endregion
    
    [JsonPropertyName("expiration")]
    [XmlElement("expiration")]
    public int? Expiration 
    { 
        get;
        init;
    }
    [JsonPropertyName("token")]
    [XmlElement("token")]
    public IResourceToken? Token
    {
        get;
        init;
    }
    
    /// <summary>
    /// Builds the usual record text: the type name, " { ", the members, a space, then "}". With a
    /// base that prints nothing, Expiration 30 and a null Token, the result is
    /// "ResourceTokenResponseMessage { Expiration = 30, Token =  }".
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResourceTokenResponseMessage");
        builder.Append(" { ");
        // PrintMembers here always returns true, so the space before the closing brace is always
        // added.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        // When the base reports that it wrote members, a comma separates them from Expiration.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Expiration = ");
        // A null Expiration or Token appends nothing, leaving just its label.
        builder.Append(Expiration);
        builder.Append(", Token = ");
        builder.Append(Token);
        return true;
    }
}

public static class ResourceTokenResponseMessageJsonSerializer
{
    /// <summary>
    /// Factory passed to the shared helpers by the overloads below; it reads one message from an
    /// object element.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceTokenResponseMessage GetResourceTokenResponseMessage(this JsonElement element)
        => new(element);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceTokenResponseMessage GetResourceTokenResponseMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetResourceTokenResponseMessage);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResourceTokenResponseMessage? TryGetResourceTokenResponseMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetResourceTokenResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceTokenResponseMessage> GetResourceTokenResponseMessageArray(this JsonElement element)
        => element.GetObjectArray(GetResourceTokenResponseMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceTokenResponseMessage> GetResourceTokenResponseMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetResourceTokenResponseMessage);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResourceTokenResponseMessage> TryGetResourceTokenResponseMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetResourceTokenResponseMessage);
}
