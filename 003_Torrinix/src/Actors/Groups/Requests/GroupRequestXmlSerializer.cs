using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;
/// <summary>
/// Extension helpers that read GroupRequest values from XML. Every overload falls back to the
/// prefix "ns" and to the element's default namespace manager when the caller passes null, so
/// callers may omit both arguments.
/// </summary>
public static class GroupRequestXmlSerializer
{
    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='GroupRequest'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='GroupRequest'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'GroupRequest' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRequest GetGroupRequestFromElement(this XmlElement xmlElement, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Builds the instance straight from this element and does not search for a child.
        // Substituting the defaults here means the constructor never receives a null prefix or a
        // null namespace manager.
        return new GroupRequest(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='GroupRequest'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='GroupRequest'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'GroupRequest' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRequest GetGroupRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // The allocator is the single-element overload above, so the child found under
        // propertyName is parsed by the same constructor path. The null defaults are resolved
        // again here because GetObjectFromElement gets the values before the allocator applies its
        // own fallbacks.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGroupRequestFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='GroupRequest'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='GroupRequest'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'GroupRequest' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GroupRequest TryGetGroupRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Same lookup as GetGroupRequestFromElement with a property name, but it goes through
        // TryGetObjectFromElement. How an absent or unreadable child is handled depends on that
        // helper and not on this wrapper.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGroupRequestFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='GroupRequest'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='GroupRequest'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'GroupRequest'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRequest> GetGroupRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Each item in the list is built by the single-element overload with the resolved prefix
        // and manager. The result is read-only, and the summary states that it may be empty.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGroupRequestFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='GroupRequest'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='GroupRequest'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'GroupRequest'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GroupRequest> TryGetGroupRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // The list variant of the Try form. It reuses the same allocator, so an item parsed here
        // matches one parsed by the non-Try list reader.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetGroupRequestFromElement);
    }
}
