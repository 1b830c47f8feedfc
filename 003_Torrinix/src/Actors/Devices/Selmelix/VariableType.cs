/*
 * Defines Variable, an immutable record with a non-nullable Name and an optional Instance, along
 * with the code that reads it from and writes it to JSON and XML. Reading goes through internal
 * constructors, which outside callers reach through the extension methods in
 * VariableJsonSerializer and VariableXmlSerializer. Writing is done by hand: ToJson emits the two
 * properties into an object the caller has already opened, and ToXmlAsync wraps child elements in
 * a Variable element in the namespace named on the XmlType attribute.
 */
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix;

[XmlType(TypeName = "Variable", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record Variable : IVariable
{
    /// <summary>
    /// Instance is optional and stays null when omitted; Name has no default.
    /// </summary>
    public Variable(string name, string? instance = null)
    {
        this.Instance = instance;
        this.Name = name;
    }
    /// <summary>
    /// Instance is read with TryGetString to match its nullable type, and Name with GetString to
    /// match the non-nullable one.
    /// </summary>
    internal Variable(JsonElement json)
    {
        this.Instance = json.TryGetString("instance");
        this.Name = json.GetString("name");
    }

    /// <summary>
    /// XML mirror of the JSON constructor; the child lookups use the prefix and namespace manager
    /// that VariableXmlSerializer resolves.
    /// </summary>
    internal Variable(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        this.Instance = xmlElement.TryGetStringFromElement("instance", defaultPrefix, nsmgr);
        this.Name = xmlElement.GetStringFromElement("name", defaultPrefix, nsmgr);
    }
    
    /// <summary>
    /// Writes only the two properties, with no StartObject or EndObject, so the writer must already
    /// be inside an object or Utf8JsonWriter rejects the property names. Instance, which may be
    /// null, goes through SafeWriteString; Name uses plain WriteString.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("instance", this.Instance);
        writer.WriteString("name", this.Name);
    }
    
    /// <summary>
    /// Order matters because XmlWriter accepts attributes only right after a start element, so
    /// attributes come before child elements and the end element closes the Variable scope.
    /// ConfigureAwait(false) avoids resuming on the caller's context.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the writer pick or reuse a prefix for this namespace.
        await writer.WriteStartElementAsync(null, "Variable", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
    /// <summary>
    /// Variable has no XML attributes, so this returns an already-completed ValueTask; ToXmlAsync
    /// calls it in the attribute slot of its sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return new ValueTask();
    }
    
    /// <summary>
    /// Children are written with null prefix and namespace, instance before name, in the same order
    /// as ToJson.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteStringToElementAsync("instance", null, null, this.Instance).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("name", null, null, this.Name).ConfigureAwait(false);
    }
    
    /// <summary>
    /// These names must match the strings the constructors and writers use by hand; renaming one
    /// without the others makes the attribute-driven and manual paths disagree.
    /// </summary>
    [XmlElement("instance")]
    [JsonPropertyName("instance")]
    public string? Instance
    {
        get;
        init;
    }
    [XmlElement("name")]
    [JsonPropertyName("name")]
    public string Name
    {
        get;
        init;
    }
}
/// <summary>
/// JSON entry points; the one-argument GetVariable is the factory that each other member here
/// passes to the shared helpers.
/// </summary>
public static class VariableJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Variable GetVariable(this JsonElement element)
        => new Variable(element);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
    public static Variable GetVariable(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetVariable);
    /// <summary>
    /// Same as the named GetVariable, but routed through TryGetObject.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Variable TryGetVariable(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetVariable);
    /// <summary>
    /// The element itself is treated as the array.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Variable> GetVariableArray(this JsonElement element)
        => element.GetObjectArray(GetVariable);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
    public static System.Collections.Generic.IReadOnlyList<Variable> GetVariableArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetVariable);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Variable> TryGetVariableArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetVariable);
}
/// <summary>
/// XML entry points; each resolves an omitted prefix to "ns" and an omitted manager to the
/// element's DefaultNamespaceManager() before any call.
/// </summary>
public static class VariableXmlSerializer
{
    /// <summary>
    /// For example, GetVariableFromElement(el) builds directly from el with prefix "ns".
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Variable GetVariableFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new Variable(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Variable GetVariableFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVariableFromElement);
    /// <summary>
    /// Try variant of the named lookup; a missing child is handled however TryGetObjectFromElement
    /// handles it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Variable TryGetVariableFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVariableFromElement);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Variable> GetVariableArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVariableFromElement);
    /// <summary>
    /// Try variant of the named-array lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Variable> TryGetVariableArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetVariableFromElement);
}
