using System.Runtime.CompilerServices;
using System.Xml;
// ReSharper disable once RedundantUsingDirective
using System.Xml.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.Sites.Requests;

/* Auto-generated for XML */
public static class AddSolarPanelRequestMessageXmlSerializer
{

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The prefix and the namespace manager default separately, so a caller-supplied manager is
        // kept even when the prefix falls back to "ns". The derived manager binds "ns" to the
        // 2030.5 namespace, and the constructor's lookups depend on that binding.
        return new AddSolarPanelRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddSolarPanelRequestMessage GetAddSolarPanelRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // The manager is resolved once here and then passed into the single-element overload, so
        // the child element does not derive a manager of its own.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelRequestMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSolarPanelRequestMessage? TryGetAddSolarPanelRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Gives null rather than a message when the named child element is absent; the defaults
        // match the required overload.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelRequestMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />[]
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelRequestMessage> GetAddSolarPanelRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Every matching child is read with the same prefix and the same resolved manager. The
        // defaults match the single-element overloads.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelRequestMessageFromElement);
    }

    /// <summary>
    /// Deserializes <see cref="AddSolarPanelRequestMessage" />[]
    /// </summary>
    /// <param name="xmlElement"> </param>
    /// <param name="propertyName"></param>
    /// <param name="defaultPrefix">Defaults to "ns", if missing</param>
    /// <param name="nsmgr">Optional XmlNamespaceManager, if missing will be derived</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSolarPanelRequestMessage>? TryGetAddSolarPanelRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Returns null when the named element is absent, unlike the non-Try overload above.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ??= xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSolarPanelRequestMessageFromElement);
    }

}
