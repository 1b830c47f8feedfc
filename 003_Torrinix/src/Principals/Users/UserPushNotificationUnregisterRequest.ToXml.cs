/*
 * Writes the record as one UserPushNotificationUnregisterRequest element in the 2030.5 namespace,
 * with no attributes and a single installationId child.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users
{
	public partial record UserPushNotificationUnregisterRequest
	{
		public async ValueTask 
		ToXmlAsync(System.Xml.XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "UserPushNotificationUnregisterRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes are written before the child elements because XmlWriter rejects an
			// attribute once element content has been written.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		public ValueTask 
		WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
		{
        	// The record has no XML attributes, so a completed ValueTask is returned without
        	// allocating.
        	return ValueTask.CompletedTask;
		}

		public async ValueTask
		WriteXmlElementsAsync(System.Xml.XmlWriter writer)
		{
			await AsyncXmlElementExtensions.WriteStringToElementAsync(writer, "installationId", null, null, InstallationId).ConfigureAwait(false);
		}
	}
}
