/*
 * Writes the record as one UserSelmelixProfileRequest element in the 2030.5 namespace: the start
 * tag, an empty attribute step, the profile child, the id child, then the end tag.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users
{
	public partial record UserSelmelixProfileRequest
	{
		public async ValueTask 
		ToXmlAsync(System.Xml.XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "UserSelmelixProfileRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes must come before child content, since XmlWriter refuses attributes after
			// the first child has been written.
			await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		public ValueTask 
		WriteXmlAttributesAsync(System.Xml.XmlWriter writer)
		{
        	// The record has no XML attributes, so a completed ValueTask is returned.
        	return ValueTask.CompletedTask;
		}

		public async ValueTask
		WriteXmlElementsAsync(System.Xml.XmlWriter writer)
		{
			// Element order matters for schema-bound readers: selmelixProfile is written before
			// id.
			await AsyncXmlElementExtensions.WriteObjectToElementAsync<IUserProfile>(writer, "selmelixProfile", null, null, SelmelixProfile).ConfigureAwait(false);
			await AsyncXmlElementExtensions.WriteGuidToElementAsync(writer, "id", null, null, Id).ConfigureAwait(false);
		}
	}
}
