using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;
/// <summary>
/// XML readers for UpdateGroupRequestMessage. Every overload replaces a null prefix with "ns" and a
/// null manager with the element's default manager before parsing.
/// </summary>
public static class UpdateGroupRequestMessageXmlSerializer
{
    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupRequestMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupRequestMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupRequestMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage GetUpdateGroupRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Parses this element directly. The constructor reads the inner request from the child
        // "request" using an empty prefix, not the prefix passed in here.
        return new UpdateGroupRequestMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupRequestMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupRequestMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupRequestMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage GetUpdateGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Finds the child named propertyName and parses it with the single-element overload. The
        // resolved prefix and manager are used both for the lookup and for the allocator.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupRequestMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupRequestMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupRequestMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupRequestMessage TryGetUpdateGroupRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Same as the overload above except that a missing child is handled by
        // TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupRequestMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='UpdateGroupRequestMessage'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'UpdateGroupRequestMessage'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupRequestMessage> GetUpdateGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Each entry found under propertyName is turned into a message by the single-element
        // overload, and the list may be empty.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupRequestMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupRequestMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='UpdateGroupRequestMessage'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'UpdateGroupRequestMessage'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupRequestMessage> TryGetUpdateGroupRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // The list variant of the Try form. Its items are parsed exactly as in
        // GetUpdateGroupRequestMessageArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupRequestMessageFromElement);
    }
}
