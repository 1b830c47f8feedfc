using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Principals.Users;
using Torrinix.Text.Json;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// Represents a push notification that can be sent to a user's device(s) through a provider.
/// </summary>
/// <prop_category>XSD DOC</prop_category>
/// <remarks>
/// Modifications:<br />
/// General type info:<br />
/// 1) Added to the namespace 'Torrinix.Providers.PushNotification'.<br />
/// 3) Now inherits from interface types defined in the <b>Torrinix.Graph</b> project.<br />
/// 4) Changed the namespace to be part of the assigned IEEE XSD-provided namespace <b>'urn:ieee:std:2030.5:ns'</b>.<br />
/// 5) Added attributes that support the common serialization pattern handled by the Torrinix.Graph library and compiler.<br />
/// 6) Explicitly marked the type as a 'sealed' and converted it to a 'record'.<br />
/// Modifications per property in the class:<br />
/// 1) Property type and name: <b>string body</b>.<br />
/// Notes: Value is not nullable / optional in the xsd spec.<br />
/// 2) Property type and name: <b>string clickAction</b>.<br />
/// Notes: Value is not nullable / optional in the xsd spec.<br />
/// 3) Property type and name: <b>EventCategory pushEventCategory</b>.<br />
/// Notes: Value is not nullable / optional in the xsd spec.<br />
/// 5) Property type and name: <b>Optional&lt;string&gt; title</b>.<br />
/// Notes: Converted to a Nullable&lt;string&gt; to hold the optional string value in the xsd spec.<br />
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PushNotification")]
public sealed record PushNotification : IPushNotification
{
    /// <summary>
    /// Create a new <b>PushNotification</b> using the required data constructed by the user.
    /// </summary>
    public PushNotification(string body, string clickAction, EventCategory pushEventCategory, string? title = null)
    {
        Body = body;
        ClickAction = clickAction;
        PushEventCategory = pushEventCategory;
        Title = title;
    }
    
    internal PushNotification(JsonElement json)
    {
        // Body, clickAction and pushEventCategory are required in the schema, so these reads take
        // the Get form rather than the TryGet form.
        Body = json.GetString("body");
        ClickAction = json.GetString("clickAction");
        // The category is read as an enum from its string name, matching how ToJson writes it with
        // WriteStringEnum, so the value can round-trip.
        PushEventCategory = EventCategoryJsonSerializer.GetEventCategory(json, "pushEventCategory");
        // Title is the only optional member: a missing "title" property gives null, while the
        // three reads above require their properties.
        Title = json.TryGetString("title");
    }
    
    internal PushNotification(global::System.Xml.XmlElement xmlElement, string defaultPrefix,
        global::System.Xml.XmlNamespaceManager nsmgr)
    {
        Body = XmlElementExtensions.GetStringFromElement(xmlElement, "body", defaultPrefix, nsmgr);
        ClickAction = XmlElementExtensions.GetStringFromElement(xmlElement, "clickAction", defaultPrefix, nsmgr);
        // The category element is looked up with defaultPrefix and the shared namespace manager,
        // as the other three elements are.
        PushEventCategory = EventCategoryXmlSerializer.GetEventCategoryFromElement(xmlElement, "pushEventCategory", defaultPrefix,
            nsmgr);
        // Title is optional, so a missing title element leaves Title null rather than failing the
        // whole read.
        Title = XmlElementExtensions.TryGetStringFromElement(xmlElement, "title", defaultPrefix, nsmgr);
    }

    /// <inheritdoc/>
    public void ToJson(Utf8JsonWriter writer)
    {
        	writer.WriteString("body", Body);
	writer.WriteString("clickAction", ClickAction);
	writer.WriteStringEnum("pushEventCategory", PushEventCategory);
	// SafeWriteString takes the nullable Title; the other three members are written with the plain
	// writers because they are required.
	writer.SafeWriteString("title", Title);
    }

    /// <summary>
    /// Create and serialize this object instance to an <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">Accepts the writer to serialize to.</param>
    /// <exception cref="ArgumentNullException">If 'writer' is null.</exception>
    /// <exception cref="XmlException">On XSD or serialization error.</exception>
    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        	// A null prefix lets the writer choose the prefix for the 2030.5 namespace. The
        	// element name comes from nameof, so renaming the type renames the XML root element.
        	await writer.WriteStartElementAsync(null, nameof(PushNotification), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	// Attributes must be written before any child element, because an XmlWriter cannot add
	// attributes to an element once content has started.
	await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	await WriteXmlElementsAsync(writer).ConfigureAwait(false);
	await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        
        // This type has no XML attributes. Returning the default ValueTask completes at once
        // without allocating.
        return default;
    }
    
    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // The element order here is body, clickAction, pushEventCategory, title. It matches the
        // order in ToJson and in the readers.
        await writer.WriteStringToElementAsync("body", null, null, Body).ConfigureAwait(false);
	await writer.WriteStringToElementAsync("clickAction", null, null, ClickAction).ConfigureAwait(false);
	await writer.WriteStringEnumToElementAsync("pushEventCategory", null, null, PushEventCategory).ConfigureAwait(false);
	// The safe writer is used for Title because it is the only nullable member.
	await writer.SafeWriteStringToElementAsync("title", null, null, Title).ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append(nameof(PushNotification));
        builder.Append(" { ");
        // PrintMembers returns true when it has written members, which adds the space before the
        // closing brace. For example: "PushNotification { Body = b, ClickAction = c,
        // PushEventCategory = X, Title = t }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // This keeps the same guard a record's own PrintMembers uses, throwing
        // InsufficientExecutionStackException instead of overflowing the stack on deep nesting.
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Body = ");
        builder.Append(Body);
        builder.Append(", ");
        builder.Append("ClickAction = ");
        builder.Append(ClickAction);
        builder.Append(", ");
        builder.Append("PushEventCategory = ");
        builder.Append(PushEventCategory.ToString());
        builder.Append(", ");
        builder.Append("Title = ");
        // When Title is null, appending it adds nothing, so the text ends with "Title = ".
        builder.Append(Title);
        return true;
    }
    
    /// <inheritdoc/>
    [JsonPropertyName("body")]
    [XmlElement("body")]
    public string Body { get; init; }
    
    /// <inheritdoc/>
    [JsonPropertyName("clickAction")]
    [XmlElement("clickAction")]
    public string ClickAction { get; init; }
    
    /// <inheritdoc/>
    [JsonPropertyName("pushEventCategory")]
    [XmlElement("pushEventCategory")]
    public EventCategory PushEventCategory { get; init; }
    
    /// <inheritdoc/>
    [JsonPropertyName("title")]
    [XmlElement("title")]
    public string? Title { get; init; }
}

/// <summary>
/// Extension readers that build PushNotification from JSON. Get methods require the value, and
/// TryGet methods return null when the property is absent.
/// </summary>
public static class PushNotificationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification GetPushNotification(this JsonElement element) =>
        new PushNotification(element);

    /// <summary>
    /// Reads the named property and hands it to the element reader above, so both paths parse with
    /// the same constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification GetPushNotification(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, GetPushNotification);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification? TryGetPushNotification(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, GetPushNotification);


    /// <summary>
    /// Reads the element itself as an array and parses each item as a PushNotification.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotification> GetPushNotificationArray(this JsonElement element) =>
        element.GetObjectArray(GetPushNotification);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotification> GetPushNotificationArray(this JsonElement element,
        string propertyName) =>
        element.GetObjectArray(propertyName, GetPushNotification);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotification>? TryGetPushNotificationArray(this JsonElement element,
        string propertyName) =>
        element.TryGetObjectArray(propertyName, GetPushNotification);
}

/// <summary>
/// XML readers default to the "ns" prefix bound to the 2030.5 namespace. Callers that pass neither
/// a prefix nor a manager get that binding built from the element.
/// </summary>
public static class PushNotificationXmlSerializer
{
    /// <summary>
    /// Both fallbacks use "ns", so the default prefix and the default manager's prefix agree. A
    /// caller who passes only one of them must keep that agreement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification GetPushNotificationFromElement(this global::System.Xml.XmlElement xmlElement, string? defaultPrefix = null, 
        global::System.Xml.XmlNamespaceManager? nsmgr = null) =>
        new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));


    /// <summary>
    /// The named child is found with the resolved prefix and manager, then parsed by the overload
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification GetPushNotificationFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, 
        global::System.Xml.XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPushNotificationFromElement);

    /// <summary>
    /// Returns null when the named child element is absent, instead of failing.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static PushNotification? TryGetPushNotificationFromElement(this global::System.Xml.XmlElement xmlElement, string propertyName, 
        string? defaultPrefix = null, global::System.Xml.XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPushNotificationFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotification> GetPushNotificationArrayFromElement(this global::System.Xml.XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, 
        global::System.Xml.XmlNamespaceManager? nsmgr = null) =>
        xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPushNotificationFromElement);


    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<PushNotification>? TryGetPushNotificationArrayFromElement(this global::System.Xml.XmlElement xmlElement,
        string propertyName, string? defaultPrefix = null, 
        global::System.Xml.XmlNamespaceManager? nsmgr = null) =>
        xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetPushNotificationFromElement);
}
