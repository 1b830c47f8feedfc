/*
 * Extension methods on XmlElement that build HesApplicationVersionRequest values. A missing prefix
 * defaults to "ns", and a missing namespace manager defaults to one from DefaultNamespaceManager
 * that binds "ns" to "urn:ieee:std:2030.5:ns". The single-element overload calls the record's
 * internal XML constructor. The property, optional and array overloads pass that overload to
 * shared helpers as the reader for each element.
 */
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.HesApplications.Requests
{
	public static class HesApplicationVersionRequestXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest GetHesApplicationVersionRequestFromElement(
			this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The element must be the request element itself. A manager is built on each call that
			// lacks one, so reuse one manager across many reads.
			return new HesApplicationVersionRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest GetHesApplicationVersionRequestFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The prefix and manager are made non-null before the helper is called.
			return xmlElement.GetObjectFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationVersionRequestFromElement);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static HesApplicationVersionRequest? TryGetHesApplicationVersionRequestFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// The result is declared nullable, so callers must handle a null result.
			return xmlElement.TryGetObjectFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationVersionRequestFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationVersionRequest> GetHesApplicationVersionRequestArrayFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// One resolved prefix and manager are passed once for the whole list.
			return xmlElement.GetObjectArrayFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationVersionRequestFromElement);
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<HesApplicationVersionRequest> TryGetHesApplicationVersionRequestArrayFromElement(
			this System.Xml.XmlElement xmlElement, 
			string propertyName,
			string? defaultPrefix = null, 
			System.Xml.XmlNamespaceManager? nsmgr = null)
		{
			// Optional form of the array read, declared to return a list rather than null.
			return xmlElement.TryGetObjectArrayFromElement(propertyName, 
				defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), 
				GetHesApplicationVersionRequestFromElement);
		}
	}
}
