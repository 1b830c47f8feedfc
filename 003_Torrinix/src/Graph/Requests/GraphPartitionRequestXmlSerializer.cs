/*
 * Extension methods that build GraphPartitionRequest instances from XmlElement nodes, one at a
 * time or as lists. When the caller leaves them out, each method fills in the prefix "ns" and a
 * namespace manager that binds "ns" to urn:ieee:std:2030.5:ns. It then either calls the internal
 * XML constructor or passes the element-level method as the factory to a generic lookup helper.
 * The two defaults are applied independently, so a caller who supplies a manager but no prefix
 * still gets "ns" as the prefix.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Graph.Requests;

public static class GraphPartitionRequestXmlSerializer
{
    /// <summary>
    /// Create a <see cref="GraphPartitionRequest"/> from a <see cref="XmlElement"/>
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest GetGraphPartitionRequestFromElement(
        this XmlElement xmlElement, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and manager are passed on to the constructor, which uses them to read tpk and
        // the inherited child elements.
        return new GraphPartitionRequest(
            xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest GetGraphPartitionRequestFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are resolved once, before the helper runs. The helper receives the
        // element-level method as its factory.
        return xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
            GetGraphPartitionRequestFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GraphPartitionRequest TryGetGraphPartitionRequestFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // Same arguments as the Get overload, so only the Try helper's handling of a missing
        // element differs.
        return xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
            GetGraphPartitionRequestFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphPartitionRequest> GetGraphPartitionRequestArrayFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The defaults are the same as in the single-object methods; only the helper called
        // differs.
        return xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
            GetGraphPartitionRequestFromElement);
    }
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GraphPartitionRequest> TryGetGraphPartitionRequestArrayFromElement(
        this XmlElement xmlElement, 
        string propertyName, 
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        return xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
            GetGraphPartitionRequestFromElement);
    }
}
