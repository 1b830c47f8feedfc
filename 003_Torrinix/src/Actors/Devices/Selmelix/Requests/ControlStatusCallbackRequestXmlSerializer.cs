using Torrinix.Actors.Devices.Selmelix.Requests;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary/>
	public static class ControlStatusCallbackRequestXmlSerializer
	{
		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ControlStatusCallbackRequest GetControlStatusCallbackRequestFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new ControlStatusCallbackRequest(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
				
		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ControlStatusCallbackRequest GetControlStatusCallbackRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ControlStatusCallbackRequest TryGetControlStatusCallbackRequestFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ControlStatusCallbackRequest> GetControlStatusCallbackRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ControlStatusCallbackRequest> TryGetControlStatusCallbackRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetControlStatusCallbackRequestFromElement);
	}
}
