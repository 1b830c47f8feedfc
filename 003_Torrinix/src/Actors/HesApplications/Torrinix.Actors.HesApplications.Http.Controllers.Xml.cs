/*
 * Builds HesApplicationInstallation objects from XML through extension methods on XmlElement, one
 * at a time or as lists, from the element itself or from a named child property. Every overload
 * falls back to the prefix ns. When no namespace manager is given, it asks DefaultNamespaceManager
 * for one that binds ns to the IEEE 2030.5 namespace URN. The property-based overloads hand off to
 * generic helpers and pass the element-level overload as the factory for each object.
 */
namespace Torrinix.Actors.HesApplications
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using System.Xml;

	using System.Xml.Serialization;

	public static class HesApplicationInstallationXmlSerializer
	{
		/// <summary>
		/// The fallback manager is always requested for prefix ns, whatever defaultPrefix holds. A
		/// caller who picks another prefix should therefore also pass an nsmgr that maps it.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation GetHesApplicationInstallationFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> new HesApplicationInstallation(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

		/// <summary>
		/// DefaultNamespaceManager is called again on every call that passes no nsmgr, before the
		/// helper runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation GetHesApplicationInstallationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectFromElement<HesApplicationInstallation>(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationInstallationFromElement);

		/// <summary>
		/// Apart from its nullable result, this matches the Get overload above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationInstallation? TryGetHesApplicationInstallationFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectFromElement<HesApplicationInstallation>(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationInstallationFromElement);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallation> GetHesApplicationInstallationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.GetObjectArrayFromElement<HesApplicationInstallation>(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationInstallationFromElement);

		/// <summary>
		/// This is the nullable counterpart of the list reader above.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationInstallation>? TryGetHesApplicationInstallationArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
			=> xmlElement.TryGetObjectArrayFromElement<HesApplicationInstallation>(
				propertyName,
				defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
				GetHesApplicationInstallationFromElement);
	}
}
