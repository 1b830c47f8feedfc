using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Use the static class to serialize and deserialize UtilityContractDefinition.
/// </summary>
public static class UtilityContractDefinitionXmlSerializer
{
    /// <summary>
    /// Instantiates an UtilityContractDefinition from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to use to create the instance.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>An instance of UtilityContractDefinition based on the XmlElement.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition GetUtilityContractDefinitionFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new UtilityContractDefinition(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Instantiates an UtilityContractDefinition from an XmlElement. The element should represent a UtilityContractDefinition.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>UtilityContractDefinition</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition GetUtilityContractDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractDefinitionFromElement);

    /// <summary>
    /// Attempts to instantiate an UtilityContractDefinition from an XmlElement. The element should represent a UtilityContractDefinition.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>UtilityContractDefinition, or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContractDefinition TryGetUtilityContractDefinitionFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractDefinitionFromElement);

    /// <summary>
    /// Takes an XmlElement and deserializes it into a UtilityContractDefinition array.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>A UtilityContractDefinition array</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContractDefinition> GetUtilityContractDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractDefinitionFromElement);

    /// <summary>
    /// Takes an XmlElement and attempts to deserialize it into a UtilityContractDefinition array.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>A UtilityContractDefinition array, or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContractDefinition> TryGetUtilityContractDefinitionArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractDefinitionFromElement);
}
