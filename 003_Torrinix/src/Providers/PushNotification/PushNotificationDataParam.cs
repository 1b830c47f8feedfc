using System;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Providers.PushNotification;

/// <summary>
/// An object that holds a specific data value offered by the user together with its type.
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
/// 1) Property type and name: <b>string action</b>.<br />
/// Notes: Value is not nullable / optional in the xsd spec.<br />
/// 2) Property type and name: <b>PushNotificationDataParamType actionType</b>.<br />
/// Notes: Value is not nullable / optional in the xsd spec.<br />
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "PushNotificationDataParam")]
public sealed record PushNotificationDataParam : IPushNotificationDataParam
{
    /// <summary>
    /// Create a new <b>PushNotificationDataParam</b> using the required data constructed by the user.
    /// </summary>
    public PushNotificationDataParam(string action, PushNotificationDataParamType actionType)
    {
        // Both members are required in the schema, and no value is checked here.
        Action = action;
        ActionType = actionType;
    }
    
    /// <summary>
    /// Parsing builds the record from a JSON object whose "action" and "actionType" properties are
    /// both required.
    /// </summary>
    internal PushNotificationDataParam(JsonElement json)
    {
        Action = json.GetString("action");
        // The type is read by name, matching ToJson's WriteStringEnum, so the value can
        // round-trip.
        ActionType = PushNotificationDataParamTypeJsonSerializer.GetPushNotificationDataParamType(json, "actionType");
    }
    
    internal PushNotificationDataParam(global::System.Xml.XmlElement xmlElement, string defaultPrefix,
        global::System.Xml.XmlNamespaceManager nsmgr)
    {
        Action = XmlElementExtensions.GetStringFromElement(xmlElement, "action", defaultPrefix, nsmgr);
        // The enum child is looked up with the default prefix, like "action" just above.
        ActionType = PushNotificationDataParamTypeXmlSerializer.GetPushNotificationDataParamTypeFromElement(xmlElement, "actionType", defaultPrefix,
            nsmgr);
    }

    /// <inheritdoc/>
    public void ToJson(Utf8JsonWriter writer)
    {
        	writer.WriteString("action", Action);
	writer.WriteStringEnum("actionType", ActionType);
    }

    /// <summary>
    /// Create and serialize this object instance to an <see cref="XmlWriter"/>.
    /// </summary>
    /// <param name="writer">Accepts the writer to serialize to.</param>
    /// <exception cref="ArgumentNullException">If 'writer' is null.</exception>
    /// <exception cref="XmlException">On XSD or serialization error.</exception>
    public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        	// The root element is named after the type through nameof, in the 2030.5 namespace,
        	// with the prefix left to the writer.
        	await writer.WriteStartElementAsync(null, nameof(PushNotificationDataParam), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
	// Attributes come before child elements, because an XmlWriter cannot add them once content has
	// started.
	await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
	await WriteXmlElementsAsync(writer).ConfigureAwait(false);
	await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <inheritdoc/>
    public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
    {
        
        // This type has no XML attributes, so the call completes at once.
        return default;
    }
    
    /// <inheritdoc/>
    public async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        // The element order is action, then actionType, the same as in ToJson.
        await writer.WriteStringToElementAsync("action", null, null, Action).ConfigureAwait(false);
	await writer.WriteStringEnumToElementAsync("actionType", null, null, ActionType).ConfigureAwait(false);
    }
    
    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new global::System.Text.StringBuilder();
        builder.Append(nameof(PushNotificationDataParam));
        builder.Append(" { ");
        // The output looks like "PushNotificationDataParam { Action = a, ActionType = Int }".
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    private bool PrintMembers(System.Text.StringBuilder builder)
    {
        // The same stack-depth guard as in PushNotification.PrintMembers.
        global::System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Action = ");
        builder.Append(Action);
        builder.Append(", ");
        builder.Append("ActionType = ");
        builder.Append(ActionType.ToString());
        return true;
    }
    
    /// <inheritdoc/>
    [JsonPropertyName("action")]
    [XmlElement("action")]
    public string Action { get; init; }
    
    /// <inheritdoc/>
    [JsonPropertyName("actionType")]
    [XmlElement("actionType")]
    public PushNotificationDataParamType ActionType { get; init; }
}
