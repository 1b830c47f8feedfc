using System.Xml;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Utilities.Contracts;

/// <summary>
/// Use the static class to serialize and deserialize UtilityContract.
/// </summary>
public static class UtilityContractXmlSerializer
{
    /// <summary>
    /// Instantiates an UtilityContract from an XmlElement.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to use to create the instance.</param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>An instance of UtilityContract based on the XmlElement.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => new UtilityContract(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());

    /// <summary>
    /// Instantiates an UtilityContract from an XmlElement. The element should represent a UtilityContract.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>UtilityContract</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract GetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement);

    /// <summary>
    /// Attempts to instantiate an UtilityContract from an XmlElement. The element should represent a UtilityContract.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>UtilityContract, or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static UtilityContract TryGetUtilityContractFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement);

    /// <summary>
    /// Takes an XmlElement and deserializes it into a UtilityContract array.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>A UtilityContract array</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContract> GetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement);

    /// <summary>
    /// Takes an XmlElement and attempts to deserialize it into a UtilityContract array.
    /// </summary>
    /// <param name="xmlElement"></param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix"></param>
    /// <param name="nsmgr"></param>
    /// <returns>A UtilityContract array, or null</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<UtilityContract> TryGetUtilityContractArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetUtilityContractFromElement);
}
