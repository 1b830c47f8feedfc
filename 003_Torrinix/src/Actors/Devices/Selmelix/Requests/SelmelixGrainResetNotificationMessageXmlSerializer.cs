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
public static class SelmelixGrainResetNotificationMessageXmlSerializer
{
    /// <summary>
    /// Deserializes an SelmelixGrainResetNotificationMessage from an Xml Element.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to deserialize.</param>     
    /// <returns>Returns a new SelmelixGrainResetNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage GetSelmelixGrainResetNotificationMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Resolves the "ns" prefix and the 2030.5 namespace manager when none is passed, so the
        // constructor never receives null for either.
        return new SelmelixGrainResetNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    }
    /// <summary>
    /// Deserializes an SelmelixGrainResetNotificationMessage from an Xml Element at a specified key.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search key.</param>  
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new SelmelixGrainResetNotificationMessage object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage GetSelmelixGrainResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // The reader is passed as a method group with the prefix and manager already resolved, so
        // each nested read shares one namespace setup.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetNotificationMessageFromElement);
    }
    /// <summary>
    /// Tries to deserialize a SelmelixGrainResetNotificationMessage from an Xml Element at a specified propertyName.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search propertyName.</param>  
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns the deserialized SelmelixGrainResetNotificationMessage if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SelmelixGrainResetNotificationMessage TryGetSelmelixGrainResetNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Try form of the keyed read; a missing element is left to TryGetObjectFromElement's
        // fallback.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetNotificationMessageFromElement);
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; from an Xml Element.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>   
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; object.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetNotificationMessage> GetSelmelixGrainResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // All children under the property are read with the same prefix and manager; elements
        // outside the 2030.5 namespace will not match "ns".
        return xmlElement.GetObjectArrayFromElement(propertyName,  defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetNotificationMessageFromElement);
    }
    /// <summary>
    /// Deserializes a IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; from an Xml Element by propertyName.
    /// </summary>
    /// <param name="xmlElement">The XmlElement to search within.</param>
    /// <param name="propertyName">The search propertyName.</param>    
    /// <param name="nsmgr">The optional XmlNamespaceManager (will default to xmlElement).</param>
    /// <param name="defaultPrefix">The optional Xml Prefix (will default to xmlElement).</param>
    /// <returns>Returns a new IReadOnlyList&lt;SelmelixGrainResetNotificationMessage&gt; object if it exists, None otherwise.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SelmelixGrainResetNotificationMessage> TryGetSelmelixGrainResetNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null)
    {
        // Try form of the array read, defaulting the same way as the other readers so both forms
        // resolve names alike.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixGrainResetNotificationMessageFromElement);
    }
}
