namespace System.Xml;

public static class XmlSerializationExtensions
{
    /// <summary>
    /// A manager that binds the prefix "ns" to the IEEE 2030.5 namespace.
    /// </summary>
    public static XmlNamespaceManager DefaultNamespaceManager(this XmlElement xmlElement)
        => xmlElement.DefaultNamespaceManager("ns");

    public static XmlNamespaceManager DefaultNamespaceManager(this XmlElement xmlElement, string defaultPrefix)
    {
        // Shares the document's name table, so the manager's atoms match names parsed from that
        // document.
        XmlNamespaceManager nsmgr = new(xmlElement.OwnerDocument.NameTable);

        // Binds the prefix to the IEEE 2030.5 namespace for queries on this document.
        nsmgr.AddNamespace(QueryPrefix(defaultPrefix), "urn:ieee:std:2030.5:ns");

        return nsmgr;
    }

    public static XmlNamespaceManager DefaultNamespaceManager(this XmlElement xmlElement, string defaultPrefix, string defaultNamespace)
    {
        XmlNamespaceManager nsmgr = new(xmlElement.OwnerDocument.NameTable);

        nsmgr.AddNamespace(QueryPrefix(defaultPrefix), defaultNamespace);

        return nsmgr;
    }

    // XPath has no default namespace, so an empty prefix binds the namespace under "ns", the
    // prefix the readers look children up with when none is given.
    private static string QueryPrefix(string defaultPrefix) => string.IsNullOrEmpty(defaultPrefix) ? "ns" : defaultPrefix;
}
