/*
 * Provides extension methods that build AddUtilityContractRequestMessage instances from JSON or
 * XML. Every method ends in a call to the type's constructor for a JsonElement or an XmlElement.
 * The named-property and array forms reach that constructor through generic readers that take a
 * static lambda. On the XML side, a missing prefix becomes "ns" and a missing namespace manager is
 * built for the 2030.5 namespace before any parsing starts.
 */
namespace Torrinix.Actors.Sites.Requests;

using Torrinix.Text.Json;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// Each JSON helper is marked for aggressive inlining, which only hints to the JIT that the call
/// should be inlined, and each one reduces to new(element) on the selected element.
/// </summary>
public static class AddUtilityContractRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessage(this JsonElement element)
        => new(element);

    /// <summary>
    /// The property name selects the child that GetObject passes to the single-element overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessage(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, static element => element.GetAddUtilityContractRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage TryGetAddUtilityContractRequestMessage(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, static element => element.GetAddUtilityContractRequestMessage());

    /// <summary>
    /// Every item in the array is parsed by the same static lambda, which calls the single-element
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArray(this JsonElement element)
        => element.GetObjectArray(static element => element.GetAddUtilityContractRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, static element => element.GetAddUtilityContractRequestMessage());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> TryGetAddUtilityContractRequestMessageArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, static element => element.GetAddUtilityContractRequestMessage());
} // AddUtilityContractRequestMessageJsonSerializer

/// <summary>
/// On the XML side, a null defaultPrefix becomes "ns" and a null nsmgr is built by
/// DefaultNamespaceManager from the element with prefix "ns" and the 2030.5 namespace.
/// </summary>
public static class AddUtilityContractRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// The lambda gets the prefix and manager that have already been resolved and passes them to
    /// the single-element overload, so a child is read with the same bindings as its parent and the
    /// defaults are not rebuilt.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage GetAddUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractRequestMessageFromElement(defaultPrefix, nsmgr));

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractRequestMessage TryGetAddUtilityContractRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractRequestMessageFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// All items in the named list share one prefix and one namespace manager.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> GetAddUtilityContractRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractRequestMessageFromElement(defaultPrefix, nsmgr));

    /// <summary>
    /// This overload resolves its defaults the same way as the others and hands them to
    /// TryGetObjectArrayFromElement.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractRequestMessage> TryGetAddUtilityContractRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? XmlSerializationExtensions.DefaultNamespaceManager(xmlElement, "ns", "urn:ieee:std:2030.5:ns"),
                                                static (element, defaultPrefix, nsmgr) => element.GetAddUtilityContractRequestMessageFromElement(defaultPrefix, nsmgr));
} // AddUtilityContractRequestMessageXmlSerializer
