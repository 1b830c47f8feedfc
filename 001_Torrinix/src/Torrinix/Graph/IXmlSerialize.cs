using System.Xml;

namespace Torrinix.Graph;

/// <summary>
/// Provides a contract for XML Serialization.
/// </summary>
public interface IXmlSerialize
{
    /// <summary>
    /// Serializes the element to an XML element.
    /// </summary>
    /// <param name="writer">An <see cref="XmlWriter" /> instance.</param>
    ValueTask ToXmlAsync(XmlWriter writer);

    /// <summary>
    /// Serializes the element to an XML element without the wrapper (root) element.
    /// </summary>
    /// <param name="writer">An <see cref="XmlWriter" /> instance.</param>
    /// <remarks>
    /// Used for direct serialization where appropriate.
    /// </remarks>
    ValueTask WriteXmlElementsAsync(XmlWriter writer);

    /// <summary>
    /// Serializes the attributes of the element.
    /// </summary>
    /// <param name="writer">An <see cref="XmlWriter" /> instance.</param>
    ValueTask WriteXmlAttributesAsync(XmlWriter writer);
}
