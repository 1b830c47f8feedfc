using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Graph;
using Microsoft.Extensions.Logging;

// ReSharper disable once CheckNamespace
namespace Torrinix.Actors.Devices.Selmelix.Activities;


/// <inheritdoc />
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixActivityLogData")]
public sealed partial record SelmelixActivityLogData : ISelmelixActivityLogData, IGraphSerializable, IXmlSerialize, IJsonSerialize
{

	/// <inheritdoc cref="ISelmelixActivityLogData.AttachmentList"/>
	[JsonPropertyName("attachmentList")]
	[XmlElement("attachmentList")]
	public IReadOnlyList<string>? AttachmentList { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.CreatedBy"/>
	[JsonPropertyName("createdBy")]
	[XmlElement("createdBy")]
	public string? CreatedBy { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.CreatedById"/>
	[JsonPropertyName("createdById")]
	[XmlElement("createdById")]
	public string CreatedById { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.CreatedOn"/>
	[JsonPropertyName("createdOn")]
	[XmlElement("createdOn")]
	public string CreatedOn { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.SelmelixActivityLogCategory"/>
	[JsonPropertyName("selmelixActivityLogCategory")]
	[XmlElement("selmelixActivityLogCategory")]
	public SelmelixActivityLogCategory SelmelixActivityLogCategory { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.Description"/>
	[JsonPropertyName("description")]
	[XmlElement("description")]
	public string Description { get; init; }

	/// <inheritdoc cref="ISelmelixActivityLogData.Title"/>
	[JsonPropertyName("title")]
	[XmlElement("title")]
	public string Title { get; init; }
}
