/*
 * Extension methods that read EventCategory values out of an XmlElement, from child elements or
 * from attributes, by forwarding to the generic string-enum XML helpers fixed to EventCategory.
 * Every overload except the first takes a property name, a default prefix and a namespace manager;
 * a null prefix is replaced with "ns" before the call, while the manager is passed on exactly as
 * given. Get and Try variants exist for single values and for arrays, giving eight name-based
 * readers in all, each one inlined call that keeps no state.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users
{
	public static class EventCategoryXmlSerializer
	{
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory GetEventCategoryFromElement(this System.Xml.XmlElement element)
		{
			// The only overload with no property name, prefix or manager, so it hands the element
			// alone to the generic helper.
			return element.GetStringEnumFromElement<EventCategory>();	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory GetEventCategoryFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			// The ?? swaps only a null prefix for "ns", the same prefix the record serializers in
			// this namespace pair with the 2030.5 namespace when they build a default manager; any
			// non-null prefix, even an empty one, goes through unchanged.
			return element.GetStringEnumFromElement<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory? TryGetEventCategoryFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			// Returns EventCategory?, so unlike the Get form the caller may receive null and has
			// to check for it.
			return element.TryGetStringEnumFromElement<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> GetEventCategoryArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromElement<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> TryGetEventCategoryArrayFromElement(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumArrayFromElement<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory GetEventCategoryFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			// Attribute counterpart of the element readers: same arguments and the same "ns"
			// default, but routed to the FromAttribute helper instead of FromElement.
			return element.GetStringEnumFromAttribute<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static EventCategory? TryGetEventCategoryFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumFromAttribute<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> GetEventCategoryArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			return element.GetStringEnumArrayFromAttribute<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<EventCategory> TryGetEventCategoryArrayFromAttribute(this System.Xml.XmlElement element, string propertyName, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
		{
			return element.TryGetStringEnumArrayFromAttribute<EventCategory>(propertyName, defaultPrefix ?? "ns", nsmgr);	
		}

	}
}
