using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests
{

    public static class AddHvacDeviceRequestMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessage(this JsonElement element)
        {
            return new AddHvacDeviceRequestMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject<AddHvacDeviceRequestMessage>(propertyName, static element => element.GetAddHvacDeviceRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage TryGetAddHvacDeviceRequestMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<AddHvacDeviceRequestMessage>(propertyName, static element => element.GetAddHvacDeviceRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(static element => element.GetAddHvacDeviceRequestMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<AddHvacDeviceRequestMessage>(propertyName, static element => element.GetAddHvacDeviceRequestMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> TryGetAddHvacDeviceRequestMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<AddHvacDeviceRequestMessage>(propertyName, static element => element.GetAddHvacDeviceRequestMessage());
        }
    }
    
}
namespace Torrinix.Actors.Devices.Selmelix.Requests
{

    public static class AddHvacDeviceRequestMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new AddHvacDeviceRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage GetAddHvacDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<AddHvacDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceRequestMessageFromElement(prefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceRequestMessage TryGetAddHvacDeviceRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<AddHvacDeviceRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceRequestMessageFromElement(prefix, nsmgr) );
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> GetAddHvacDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceRequestMessageFromElement(prefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceRequestMessage> TryGetAddHvacDeviceRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceRequestMessageFromElement(prefix, nsmgr));
        }
    }
}
namespace Torrinix.Actors.Devices.Selmelix.Requests
{

    [XmlType(TypeName = "AddHvacDeviceNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed record AddHvacDeviceNotificationMessage : Torrinix.Messaging.NotificationMessage, IEquatable<AddHvacDeviceNotificationMessage>
    {
        [JsonPropertyName("_rt")]
        [XmlElement("_rt")]
        public override string RequestType => "Actors/Devices/Selmelix/Requests/AddHvacDevice";
		
        public AddHvacDeviceNotificationMessage(IAddHvacDeviceRequestMessage request, Torrinix.Messaging.IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
        {
            
        }
        
        internal AddHvacDeviceNotificationMessage(JsonElement json) : base(json)
        {
            
        }
        
        internal AddHvacDeviceNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
        {
            
        }
        
        public override void ToJson(Utf8JsonWriter writer)
        {
            base.ToJson(writer);
        }

        public override async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(default, "AddHvacDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        
        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append("AddHvacDeviceNotificationMessage");
	        builder.Append(" { ");
		    if (PrintMembers(builder))
		    {
		        builder.Append(' ');
		    }

		    builder.Append('}');
		    return builder.ToString();
        }

        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        public override int GetHashCode()
        {
	        return base.GetHashCode();
        }

        public bool Equals(AddHvacDeviceNotificationMessage? other)
	    {
            return ReferenceEquals(this, other) || base.Equals(other);
	    }

        private AddHvacDeviceNotificationMessage(AddHvacDeviceNotificationMessage original) : base(original)
        { 
	       
	    }
    }
    
}
namespace Torrinix.Actors.Devices.Selmelix.Requests
{
    public static class AddHvacDeviceNotificationMessageJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessage(this JsonElement element)
        {
            return new AddHvacDeviceNotificationMessage(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.GetObject<AddHvacDeviceNotificationMessage>(propertyName, static element => element.GetAddHvacDeviceNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage TryGetAddHvacDeviceNotificationMessage(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<AddHvacDeviceNotificationMessage>(propertyName, static element => element.GetAddHvacDeviceNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArray(this JsonElement element)
        {
            return element.GetObjectArray(static element => element.GetAddHvacDeviceNotificationMessage());
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<AddHvacDeviceNotificationMessage>(propertyName, static element => element.GetAddHvacDeviceNotificationMessage());
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> TryGetAddHvacDeviceNotificationMessageArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<AddHvacDeviceNotificationMessage>(propertyName, static element => element.GetAddHvacDeviceNotificationMessage());
        }
    }
}
namespace Torrinix.Actors.Devices.Selmelix.Requests
{

    public static class AddHvacDeviceNotificationMessageXmlSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return new AddHvacDeviceNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage GetAddHvacDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectFromElement<AddHvacDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceNotificationMessageFromElement(prefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static AddHvacDeviceNotificationMessage TryGetAddHvacDeviceNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectFromElement<AddHvacDeviceNotificationMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceNotificationMessageFromElement(prefix, nsmgr) );
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> GetAddHvacDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceNotificationMessageFromElement(prefix, nsmgr));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<AddHvacDeviceNotificationMessage> TryGetAddHvacDeviceNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
        {
            return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (element, prefix, nsmgr) => element.GetAddHvacDeviceNotificationMessageFromElement(prefix, nsmgr));
        }
    }
}
