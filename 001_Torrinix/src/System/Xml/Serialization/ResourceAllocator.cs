using System.Xml;
#pragma warning disable S1133

namespace System.Xml.Serialization
{
    /// <summary>
    /// Delegate used to allocate objects from XmlElements.
    /// </summary>
    public delegate T XmlResourceAllocator<T>(XmlElement element) where T : class;
}
