using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
namespace Torrinix.Actors.Devices.Selmelix.Requests;
/// <summary>
/// Trigger that resets the latched alarm status(es) for a grain to
/// a state of the underlying voltage. Any grain that does not ha
/// any alarms will remain in its current state. Each grain handles
/// the reset by storing a SelmelixAlarmBase event representing the current state of
/// the Voltage. Resets only happen while the system voltage is being monitored.
/// </summary>
public static class SelmelixGrainResetRequestMessageXmlSerializer
{
    /// <summary>
    /// Deserializes an SelmelixGrainResetRequestMessage from an Xml Element.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to deserialize.</param>     
    /// <returns>Returns a new SelmelixGrainResetRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage GetSelmelixGrainResetRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Both defaults are resolved here, so the constructor always receives a non-null prefix
        // and namespace manager, bound to the 2030.5 namespace under the "ns" prefix.
        return new SelmelixGrainResetRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Deserializes an SelmelixGrainResetRequestMessage from an Xml Element at a specified key.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search key.</param>  
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new SelmelixGrainResetRequestMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage GetSelmelixGrainResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The prefix and manager are resolved once here and passed down to the element reader,
        // which is given as a method group and will not rebuild its own.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetRequestMessageFromElement);
    }
    /// <summary>
    /// Tries to deserialize a SelmelixGrainResetRequestMessage from an Xml Element at a specified propertyName.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search propertyName.</param>  
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns the deserialized SelmelixGrainResetRequestMessage if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetRequestMessage TryGetSelmelixGrainResetRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Try form of the keyed read; a missing child element goes to TryGetObjectFromElement's
        // fallback, not its failure path.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetRequestMessageFromElement);
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; from an Xml Element.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>   
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequestMessage> GetSelmelixGrainResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Every child found under the property name is read with the same prefix and manager, so
        // all items must sit in the 2030.5 namespace.
        return xmlElement.GetObjectArrayFromElement(propertyName,  defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetRequestMessageFromElement);
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; from an Xml Element by propertyName.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search propertyName.</param>    
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new IReadOnlyList&lt;SelmelixGrainResetRequestMessage&gt; object if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetRequestMessage> TryGetSelmelixGrainResetRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Try form of the array read; the defaulting of prefix and manager matches the other
        // readers, so both forms resolve names alike.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetRequestMessageFromElement);
    }
}
