using Torrinix.Actors.Devices.Selmelix.Requests;
using Torrinix.Actors.Requests;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{
	/// <summary/>
	public static class ForecastUpdateNotificationRequestMessageXmlSerializer
	{
		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ForecastUpdateNotificationRequestMessage GetForecastUpdateNotificationRequestMessageFromElement(this XmlElement xmlElement, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => new ForecastUpdateNotificationRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
				
		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ForecastUpdateNotificationRequestMessage GetForecastUpdateNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestMessageFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static ForecastUpdateNotificationRequestMessage TryGetForecastUpdateNotificationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestMessageFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ForecastUpdateNotificationRequestMessage> GetForecastUpdateNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestMessageFromElement);

		/// <summary/>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<ForecastUpdateNotificationRequestMessage> TryGetForecastUpdateNotificationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string defaultPrefix = null, XmlNamespaceManager nsmgr = null) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetForecastUpdateNotificationRequestMessageFromElement);
	}
}
