using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Groups.Requests;
/// <summary>
/// XML readers for UpdateGroupNotificationMessage. A null prefix becomes "ns" and a null manager
/// becomes the element's default manager in every overload.
/// </summary>
public static class UpdateGroupNotificationMessageXmlSerializer
{
    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupNotificationMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupNotificationMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupNotificationMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage GetUpdateGroupNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Parses this element directly. The resolved defaults are passed on, so the base
        // constructor never sees null for either argument.
        return new UpdateGroupNotificationMessage(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager());
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupNotificationMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupNotificationMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupNotificationMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage GetUpdateGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Finds the child named propertyName and parses it with the single-element overload, using
        // the same resolved prefix and manager.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupNotificationMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupNotificationMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>The deserialized instance of type <see cref='UpdateGroupNotificationMessage'/> if successful; otherwise null.</returns>
    /// <remarks>An attempt will be made to use any child element named 'UpdateGroupNotificationMessage' to deserialize the instance.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UpdateGroupNotificationMessage TryGetUpdateGroupNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Same as the overload above except that a missing child is handled by
        // TryGetObjectFromElement.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupNotificationMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupNotificationMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='UpdateGroupNotificationMessage'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'UpdateGroupNotificationMessage'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupNotificationMessage> GetUpdateGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // Each entry under propertyName becomes a notification through the single-element
        // overload, and the result may be empty.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupNotificationMessageFromElement);
    }

    /// <summary>
    /// Attempts to deserialize an instance of type <see cref='UpdateGroupNotificationMessage'/> from an XML document.
    /// </summary>
    /// <param name="xmlElement">An XML element containing the XML data.</param>
    /// <param name="propertyName">The name of the property whose value to retrieve.</param>
    /// <param name="defaultPrefix">The default namespace prefix of the XML data ('ns').</param>
    /// <param name="nsmgr">An XML namespace manager that contains defined namespaces for the XML data ('ns=urn:ieee:std:2030.5:ns').</param>
    /// <returns>Returns a list of zero or more elements of type <see cref='UpdateGroupNotificationMessage'/>.</returns>
    /// <remarks>An attempt will be made to elements named '{propertyName}' containing a sequence of child element named 'UpdateGroupNotificationMessage'.</remarks>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UpdateGroupNotificationMessage> TryGetUpdateGroupNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix=null, XmlNamespaceManager? nsmgr=null)
    {
        // The list variant of the Try form. Its items are parsed the same way as by the non-Try
        // list reader.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(), allocator: GetUpdateGroupNotificationMessageFromElement);
    }
}
