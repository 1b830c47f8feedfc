/*
 * Models a price with an optional amount, currency, description and payment mode, and moves it
 * between objects, JSON and XML in the 2030.5 namespace. Data enters through the public
 * constructor, the internal JSON constructor or the internal XML constructor, and each of the
 * three fills the same four nullable properties. Data leaves through ToJson or ToXmlAsync.
 * PriceJsonSerializer and PriceXmlSerializer are the extension entry points: they find a Price, a
 * named child or an array of them, and hand each found element to those internal constructors.
 * When the caller gives no prefix or namespace manager, the XML entry points supply the "ns"
 * prefix and a matching manager, so the XML constructor always receives both.
 */
namespace Torrinix.Actors.HesApplications;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Threading.Tasks;
using Torrinix.Graph;

using Torrinix.Text.Json;
/// <summary>
/// Price for some aspect of service related usage. Also used to communicate the customers current monetary balance.
/// </summary>
[XmlType(TypeName = "Price", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Price: IPrice, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Amount of this price.
    /// </summary>
    [JsonPropertyName("amount")]
    [XmlElement("amount")]
    public decimal? Amount {get;init;}
    /// <summary>
    /// Currency in which the prices are expressed.
    /// </summary>
    [JsonPropertyName("currency")]
    [XmlElement("currency")]
    public CurrencyCodes? Currency {get;init;}
    /// <summary>
    /// Simple text description of this price.
    /// </summary>
    [JsonPropertyName("desc")]
    [XmlElement("desc")]
    public string? Description {get;init;}
    /// <summary>
    /// Payment mode for the prices displayed
    /// (Optional)
    /// </summary>
    [JsonPropertyName("payment")]
    [XmlElement("payment")]
    public PaymentModes? Payment {get;init;}
    /// <summary>
    /// Every parameter is optional, so new Price() yields an instance with all four properties
    /// null. The init accessors also allow object-initializer syntax and with-expressions on this
    /// record.
    /// </summary>
    public Price(decimal? amount = null,CurrencyCodes? currency = null,string? description = null,PaymentModes? payment = null)
    {
        Amount = amount;
        Currency = currency;
        Description = description;
        Payment = payment;
    }
    /// <summary>
    /// Internal, so outside code reaches it only through PriceJsonSerializer. Each member is read
    /// by the same name as its JsonPropertyName attribute, using a Try helper whose nullable result
    /// is assigned to the nullable property as it is.
    /// </summary>
    internal Price(JsonElement json)
    {
        Amount = json.TryGetDecimal("amount");
        Currency = json.TryGetCurrencyCodes("currency");
        Description = json.TryGetString("desc");
        Payment = json.TryGetPaymentModes("payment");
    }
    /// <summary>
    /// Writes only the four named properties and no start or end of an object, so the caller must
    /// already have opened a JSON object on the writer, because Utf8JsonWriter rejects a named
    /// property outside one. Currency and Payment are written as enum strings, the form the JSON
    /// constructor reads back.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteDecimal("amount", Amount);
        writer.SafeWriteStringEnum("currency", Currency);
        writer.SafeWriteString("desc", Description);
        writer.SafeWriteStringEnum("payment", Payment);
    }
    /// <summary>
    /// Expects defaultPrefix and nsmgr to be resolved already; the PriceXmlSerializer entry points
    /// replace a null prefix with "ns" and a null manager with a default one before calling here.
    /// </summary>
    internal Price(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Amount = xmlElement.TryGetDecimalFromElement("amount",defaultPrefix,nsmgr);
        // Currency and payment are looked up with defaultPrefix, as amount and desc are.
        Currency = xmlElement.TryGetCurrencyCodesFromElement("currency",defaultPrefix,nsmgr);
        Description = xmlElement.TryGetStringFromElement("desc",defaultPrefix,nsmgr);
        Payment = xmlElement.TryGetPaymentModesFromElement("payment",defaultPrefix,nsmgr);
    }
    /// <summary>
    /// Writes the Price start element in the 2030.5 namespace, then attributes, then child
    /// elements, then the end element. Attributes have to come first because XmlWriter accepts them
    /// only directly after a start element and before any content.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Price", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    /// <summary>
    /// Price has no properties mapped to XML attributes, so this returns an already completed
    /// ValueTask without touching the writer.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }
    /// <summary>
    /// The order of these calls sets the order of the child elements in the output: amount,
    /// currency, desc, payment. The null prefix and namespace arguments leave the namespace choice
    /// to the helper and to the enclosing Price element.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteDecimalToElementAsync("amount", null, null, Amount).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("currency", null, null, Currency).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("desc", null, null, Description).ConfigureAwait(false);
        await writer.SafeWriteStringEnumToElementAsync("payment", null, null, Payment).ConfigureAwait(false);
    }
}
public static class PriceJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price GetPrice(this JsonElement element)
    {
        // Builds the Price from the element itself. The other methods in this class pass GetPrice
        // as the factory for each object they find.
        return new Price(element);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price GetPrice(this JsonElement element, string propertyName)
    {
        // GetObject finds propertyName and passes its value to GetPrice as the factory. The
        // non-nullable return type differs from TryGetPrice below, which can return null.
        return element.GetObject(propertyName, GetPrice);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price? TryGetPrice(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetPrice);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Price> GetPriceArray(this JsonElement element)
    {
        // Treats the element itself as a JSON array and builds one Price per item with GetPrice.
        return element.GetObjectArray(GetPrice);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Price> GetPriceArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetPrice);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Price>? TryGetPriceArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetPrice);
    }
}
public static class PriceXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price GetPriceFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // When the caller passes null, the prefix becomes "ns" and the manager is built by
        // DefaultNamespaceManager from "ns" and the 2030.5 URI, so the default prefix and the
        // default manager agree. Both defaults are applied before the constructor runs.
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return new Price(xmlElement, defaultPrefix, nsmgr);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price GetPriceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        // Same defaults as above; GetObjectFromElement then finds the child named propertyName and
        // builds it with GetPriceFromElement, reusing the resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetPriceFromElement);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Price? TryGetPriceFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix, nsmgr, GetPriceFromElement);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Price> GetPriceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        // Builds one Price for each matching child element, each one passed through
        // GetPriceFromElement with the same resolved prefix and manager.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetPriceFromElement);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Price> TryGetPriceArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        defaultPrefix ??= "ns";
        nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns");
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix, nsmgr, GetPriceFromElement);
    }
}
