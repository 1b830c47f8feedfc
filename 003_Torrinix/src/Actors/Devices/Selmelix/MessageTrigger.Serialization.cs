using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix;

/// <summary>
/// Defines the message trigger request for an asset message content provider.
/// </summary>
public static class MessageTriggerJsonSerializer
{
  /// <summary>
  /// Reads the element itself as a string enum, with no property lookup; the caller must already be
  /// on the value.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger GetMessageTrigger(this JsonElement element)
  {
    // The value is stored as text, not as a number, so a renamed member changes the wire form.
    return element.GetStringEnum<MessageTrigger>();
  }
  
  /// <summary>
  /// Attempts to read the current <see href="JsonElement"/> as a <see cref="MessageTrigger"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger GetMessageTrigger(this JsonElement element, string propertyName)
  {
    // Unlike the Try form, this returns a non-nullable value, so an absent or unmatched property
    // cannot be reported as null here.
    return element.GetStringEnum<MessageTrigger>(propertyName);
  }
  
  /// <summary>
  /// Attempts to get an instance of <see cref="MessageTrigger"/> from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger? TryGetMessageTrigger(this JsonElement element, string propertyName)
  {
    // Returns null, not a default member, when the value cannot be read, so callers can tell
    // absence from a real trigger.
    return element.TryGetStringEnum<MessageTrigger>(propertyName);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> GetMessageTriggerArray(this JsonElement element)
  {
    // The element must itself be the JSON array; each item is read as a string enum.
    return element.GetStringEnumArray<MessageTrigger>();
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> GetMessageTriggerArray(this JsonElement element, string propertyName)
  {
    // Reads the array under the named property of this element, not the element itself.
    return element.GetStringEnumArray<MessageTrigger>(propertyName);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="JsonElement"/>.
  /// </summary>
  /// <param name="element">This <see href="JsonElement"/> instance.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> TryGetMessageTriggerArray(this JsonElement element, string propertyName)
  {
    // The return type is not nullable, so an absent property must come back as a list, not as
    // null.
    return element.TryGetStringEnumArray<MessageTrigger>(propertyName);
  }
}

/// <summary>
/// Defines the message trigger request for an asset message content provider.
/// </summary>
public static class MessageTriggerXmlSerializer
{
  /// <summary>
  /// Reads the element's own text, so the element must be the one holding the trigger.
  /// </summary>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger GetMessageTriggerFromElement(this XmlElement element)
  {
    return element.GetStringEnumFromElement<MessageTrigger>();
  }
  
  /// <summary>
  /// Attempts to get an instance of <see cref="MessageTrigger"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger GetMessageTriggerFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // A null prefix falls back to "ns"; the manager supplied must bind whichever prefix is used,
    // or the lookup fails.
    return element.GetStringEnumFromElement<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get an instance of <see cref="MessageTrigger"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger? TryGetMessageTriggerFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Same prefix fallback as the non-Try form; the result is null when the element or value
    // cannot be read.
    return element.TryGetStringEnumFromElement<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> GetMessageTriggerArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Collects every matching child element under the one name, each parsed as a trigger.
    return element.GetStringEnumArrayFromElement<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> TryGetMessageTriggerArrayFromElement(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Unlike the single-value Try form, this returns a list type with no null, so absence is not
    // null.
    return element.TryGetStringEnumArrayFromElement<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get an instance of <see cref="MessageTrigger"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger GetMessageTriggerFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Reads the trigger from an attribute of this element instead of from a child element.
    return element.GetStringEnumFromAttribute<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get an instance of <see cref="MessageTrigger"/> from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static MessageTrigger? TryGetMessageTriggerFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Attribute form of the nullable read; same "ns" fallback when no prefix is given.
    return element.TryGetStringEnumFromAttribute<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> GetMessageTriggerArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Several triggers come from one attribute, so the split rule lives in the shared helper.
    return element.GetStringEnumArrayFromAttribute<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
  
  /// <summary>
  /// Attempts to get a <see href="IReadOnlyList{MessageTrigger}"/> instance from the current <see href="XmlElement"/>.
  /// </summary>
  /// <param name="element">This <see href="XmlElement"/> instance.</param>
  /// <param name="nsmgr">The <see cref="XmlNamespaceManager"/> to use.</param>
  /// <returns>The instance of <see cref="MessageTrigger"/></returns>
  [MethodImpl(MethodImplOptions.AggressiveInlining)]
  public static IReadOnlyList<MessageTrigger> TryGetMessageTriggerArrayFromAttribute(this XmlElement element, string propertyName, string defaultPrefix, XmlNamespaceManager nsmgr)
  {
    // Returns a non-nullable list like the other array Try forms.
    return element.TryGetStringEnumArrayFromAttribute<MessageTrigger>(propertyName, defaultPrefix ?? "ns", nsmgr);
  }
}
