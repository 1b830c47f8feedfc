using static Torrinix.Text.Json.JsonElementExtensions;
using static System.Xml.XmlSerializationExtensions;
using static System.Xml.Serialization.XmlElementExtensions;
using static System.EnumerableExtensions;
using static System.Xml.Serialization.AsyncXmlElementExtensions;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
namespace Torrinix.Actors.Devices.Selmelix;
#region Types
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="TransactionDefinition")]
public sealed record TransactionDefinition:global::Torrinix.Actors.Devices.Selmelix.ITransactionDefinition,global::Torrinix.Graph.IGraphSerializable,global::Torrinix.Graph.IXmlSerialize,global::Torrinix.Graph.IJsonSerialize
{
	private readonly long _endDate;
	[global::System.Text.Json.Serialization.JsonPropertyName("end")]
	[global::System.Xml.Serialization.XmlElementAttribute("end")]
	public long EndDate{get=>_endDate;init{_endDate=value;}}

	private readonly string _id;
	[global::System.Text.Json.Serialization.JsonPropertyName("id")]
	[global::System.Xml.Serialization.XmlElementAttribute("id")]
	public string Id{get=>_id;init{_id=value;}}

	private readonly global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Edges.IPhaseDefinition> _phases;
	/// <summary>
	/// The specific phases of the active and reactive energy for the transaction
	/// </summary>
	[global::System.Text.Json.Serialization.JsonPropertyName("phases")]
	[global::System.Xml.Serialization.XmlElementAttribute("phases")]
	public global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.Edges.IPhaseDefinition> Phases{get=>_phases;init{_phases=value;}}

	private readonly global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason? _stoppedReason;
	/// <summary>
	/// Reason a transaction has been stopped or denied the DER if is in error else leave empty
	/// </summary>
	[global::System.Text.Json.Serialization.JsonPropertyName("reason")]
	[global::System.Xml.Serialization.XmlElementAttribute("reason")]
	public global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason? StoppedReason{get=>_stoppedReason;init{_stoppedReason=value;}}

	private readonly long _startDate;
	/// <summary>
	/// Start time of this charging event
	/// </summary>
	[global::System.Text.Json.Serialization.JsonPropertyName("start")]
	[global::System.Xml.Serialization.XmlElementAttribute("start")]
	public long StartDate{get=>_startDate;init{_startDate=value;}}

	private readonly global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionChargingState? _state;
	[global::System.Text.Json.Serialization.JsonPropertyName("state")]
	[global::System.Xml.Serialization.XmlElementAttribute("state")]
	public global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionChargingState? State{get=>_state;init{_state=value;}}

	private readonly global::Torrinix.Actors.Devices.Selmelix.TransactionType _transactionType;
	[global::System.Text.Json.Serialization.JsonPropertyName("transactionType")]
	[global::System.Xml.Serialization.XmlElementAttribute("transactionType")]
	public global::Torrinix.Actors.Devices.Selmelix.TransactionType TransactionType{get=>_transactionType;init{_transactionType=value;}}


	/// <summary>
	/// Fully specified constructor ensuring object is valid.
	/// </summary>
	public TransactionDefinition(long endDate,string id,long startDate,global::Torrinix.Actors.Devices.Selmelix.TransactionType transactionType,global::System.Collections.Generic.IEnumerable<global::Torrinix.Actors.Devices.Selmelix.Edges.IPhaseDefinition>? phases = default,global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionChargingState? state = default,global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason? stoppedReason = default)
	{
		this.EndDate=endDate;
		this.Id=id;
		this.Phases=phases is null? null:global::System.Collections.Immutable.ImmutableArray.ToImmutableArray( phases);
		this.StoppedReason=stoppedReason;
		this.StartDate=startDate;
		this.State=state;
		this.TransactionType=transactionType;
	}
	internal TransactionDefinition(global::System.Text.Json.JsonElement json)
	{
		this.EndDate=json.GetInt64("end");
		this.Id=json.GetString("id");
		this.Phases=json.TryGetPhaseDefinitionArray("phases");
		this.StartDate=json.GetInt64("start");
		this.State=json.TryGetTransactionChargingState("state");
		this.StoppedReason=json.TryGetStoppedReason("reason");
		this.TransactionType=json.GetTransactionType("transactionType");
	}
	internal TransactionDefinition(global::System.Xml.XmlElement xmlElement,string defaultPrefix,global::System.Xml.XmlNamespaceManager nsmgr)
	{
		this.EndDate=xmlElement.GetInt64FromElement("end",defaultPrefix,nsmgr);
		this.Id=xmlElement.GetStringFromElement("id",defaultPrefix,nsmgr);
		this.Phases=xmlElement.TryGetPhaseDefinitionArrayFromElement("phases","",nsmgr);
		this.StartDate=xmlElement.GetInt64FromElement("start",defaultPrefix,nsmgr);
		this.State=xmlElement.TryGetTransactionChargingStateFromElement("state","",nsmgr);
		this.StoppedReason=xmlElement.TryGetStoppedReasonFromElement("reason","",nsmgr);
		this.TransactionType=xmlElement.GetTransactionTypeFromElement("transactionType","",nsmgr);
	}

    
    public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
	{
		writer.WriteInt64("end",this.EndDate);
		writer.WriteString("id",this.Id);
		writer.SafeWriteObjectArray<global::Torrinix.Actors.Devices.Selmelix.Edges.IPhaseDefinition>("phases",this.Phases);
		writer.SafeWriteStringEnum<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason>("reason",this.StoppedReason);
		writer.WriteInt64("start",this.StartDate);
		writer.SafeWriteEnum<global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionChargingState>("state",this.State);
		writer.WriteStringEnum("transactionType",this.TransactionType);
	}
	public async
#if COREBUILD
	global::Torrinix.Tasks.
#else
	global::System.Threading.Tasks.
#endif
	ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null,"TransactionDefinition","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
    public
    #if COREBUILD
    global::Torrinix.Tasks.
    #else
    global::System.Threading.Tasks.
    #endif
    ValueTask WriteXmlAttributesAsync(global::System.Xml.XmlWriter writer)
	{
		return default;
	}

	public async
#if COREBUILD
	global::Torrinix.Tasks.
#else
	global::System.Threading.Tasks.
#endif
	ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
	{
		await writer.WriteInt64ToElementAsync("end",null,null,this.EndDate).ConfigureAwait(false);
		await writer.WriteStringToElementAsync("id",null,null,this.Id).ConfigureAwait(false);
		await writer.SafeWriteObjectArrayToElementAsync<global::Torrinix.Actors.Devices.Selmelix.Edges.IPhaseDefinition>("phases",null,null,this.Phases).ConfigureAwait(false);
		await writer.SafeWriteStringEnumToElementAsync<global::Torrinix.Actors.Devices.Selmelix.Protocol.OCPP.StoppedReason>("reason",null,null,this.StoppedReason).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("start",null,null,this.StartDate).ConfigureAwait(false);
		await writer.SafeWriteEnumToElementAsync<global::Torrinix.Actors.Devices.Selmelix.Edges.TransactionChargingState>("state",null,null,this.State).ConfigureAwait(false);
		await writer.WriteStringEnumToElementAsync("transactionType",null,null,this.TransactionType).ConfigureAwait(false);
	}

	public bool Equals(TransactionDefinition? other)
	{		
		if(other is not null)
		{
			var item = other;
			return (this.EndDate,this.Id,this.StoppedReason,this.StartDate,this.State,this.TransactionType) == (item.EndDate,item.Id,item.StoppedReason,item.StartDate,item.State,item.TransactionType) && this.Phases.AreSequenceEqual(item.Phases);
		}
		return false;
	}
	public override int GetHashCode() => (this.EndDate,this.Id,this.StoppedReason,this.StartDate,this.State,this.TransactionType).GetHashCode() + this.Phases.GetSequentalHashCode();
	
	public override string ToString()
	{
	    var builder = new global::System.Text.StringBuilder();
	    builder.Append("TransactionDefinition");
	    builder.Append(" { ");
	    if (PrintMembers(builder))
	    {
	        builder.Append(' ');
	    }
	    builder.Append('}');
	    return builder.ToString();
	}
	
	private bool PrintMembers(System.Text.StringBuilder builder)
	{
	    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
	    builder.Append("EndDate = ");
	    builder.Append(this.EndDate.ToString());
	    builder.Append(", Id = ");
	    builder.Append(this.Id);
	    builder.Append(", Phases = ");
	    builder.Append(this.Phases);
	    builder.Append(", StoppedReason = ");
	    builder.Append(this.StoppedReason.ToString());
	    builder.Append(", StartDate = ");
	    builder.Append(this.StartDate.ToString());
	    builder.Append(", State = ");
	    builder.Append(this.State.ToString());
	    builder.Append(", TransactionType = ");
	    builder.Append(this.TransactionType.ToString());
	    return true;
	}
	
	private TransactionDefinition(TransactionDefinition original)
	{
	    this._endDate = original._endDate;
	    this._id = original._id;
	    this._phases = original._phases;
	    this._stoppedReason = original._stoppedReason;
	    this._startDate = original._startDate;
	    this._state = original._state;
	    this._transactionType = original._transactionType;
	}
}

#endregion Types
#region JsonSerializers
public static class TransactionDefinitionJsonSerializer
{

	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns an instance of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> populated from a <see cref="global::System.Text.Json.JsonElement"/>.<br/>
	/// Assumes the default object is this object.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition GetTransactionDefinition(this global::System.Text.Json.JsonElement element)=>new global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition(element);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns an instance of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the specified element, if it exists - otherwise throws.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition GetTransactionDefinition(this global::System.Text.Json.JsonElement element,string propertyName)=>element.GetObject<TransactionDefinition>(propertyName,GetTransactionDefinition);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns an instance of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the specified element, if it exists - otherwise returns <see langword="default"/>.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition? TryGetTransactionDefinition(this global::System.Text.Json.JsonElement element,string propertyName)=>element.TryGetObject(propertyName,GetTransactionDefinition);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns a list of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the current element.
	/// </summary>
	public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition> GetTransactionDefinitionArray(this global::System.Text.Json.JsonElement element)=>element.GetObjectArray(GetTransactionDefinition);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns a list of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the property with the specified name, if it exists - otherwise throws.
	/// </summary>
	public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition> GetTransactionDefinitionArray(this global::System.Text.Json.JsonElement element,string propertyName)=>element.GetObjectArray(propertyName,GetTransactionDefinition);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns a list of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the property with the specified name, if it exists - otherwise returns default.
	/// </summary>
	public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition>? TryGetTransactionDefinitionArray(this global::System.Text.Json.JsonElement element,string propertyName)=>element.TryGetObjectArray(propertyName,GetTransactionDefinition);
}
#endregion JsonSerializers
#region XmlSerializers
public static class TransactionDefinitionXmlSerializer
{
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Returns an instance of <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> populated from the specified <see cref="global::System.Xml.XmlElement"/>.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition GetTransactionDefinitionFromElement(this global::System.Xml.XmlElement xmlElement,string? defaultPrefix = default,global::System.Xml.XmlNamespaceManager? nsmgr=null)=>new global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition(xmlElement,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"));
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Gets the required <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the first element with the specified name, if it exists - otherwise throws.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition GetTransactionDefinitionFromElement(this global::System.Xml.XmlElement xmlElement,string propertyName,string? defaultPrefix = default,global::System.Xml.XmlNamespaceManager? nsmgr=null)=>xmlElement.GetObjectFromElement(propertyName,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetTransactionDefinitionFromElement);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Gets the optional <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> from the first element with the specified name, if it exists - otherwise returns <see langword="null"/>.
	/// </summary>
	public static global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition? TryGetTransactionDefinitionFromElement(this global::System.Xml.XmlElement xmlElement,string propertyName,string? defaultPrefix = default,global::System.Xml.XmlNamespaceManager? nsmgr=null)=>xmlElement.TryGetObjectFromElement(propertyName,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetTransactionDefinitionFromElement);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Gets the required <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> list from the first element with the specified name, if it exists - otherwise throws.
	/// </summary>
	public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition> GetTransactionDefinitionArrayFromElement(this global::System.Xml.XmlElement xmlElement,string propertyName,string? defaultPrefix = default,global::System.Xml.XmlNamespaceManager? nsmgr=null)=>xmlElement.GetObjectArrayFromElement(propertyName,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetTransactionDefinitionFromElement);
	[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	/// <summary>
	/// Gets the optional <see cref="global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition"/> list from the first element with the specified name, if it exists - otherwise returns <see langword="null"/>.
	/// </summary>
	public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.Devices.Selmelix.TransactionDefinition>? TryGetTransactionDefinitionArrayFromElement(this global::System.Xml.XmlElement xmlElement,string propertyName,string? defaultPrefix = default,global::System.Xml.XmlNamespaceManager? nsmgr=null)=>xmlElement.TryGetObjectArrayFromElement(propertyName,defaultPrefix??"ns",nsmgr??xmlElement.DefaultNamespaceManager("ns","urn:ieee:std:2030.5:ns"),GetTransactionDefinitionFromElement);
}
#endregion XmlSerializers

#region Types
[global::System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ieee:std:2030.5:ns", TypeName="FirmwareUpdateInstallationDateRequest")]
public sealed record FirmwareUpdateInstallationDateRequest:global::Torrinix.Actors.Devices.Selmelix.IFirmwareUpdateInstallationDateRequest,global::Torrinix.Graph.IGraphSerializable,global::Torrinix.Graph.IXmlSerialize,global::Torrinix.Graph.IJsonSerialize
{
	private readonly long _installationDate;
	[global::System.Text.Json.Serialization.JsonPropertyName("installationDate")]
	[global::System.Xml.Serialization.XmlElementAttribute("installationDate")]
	public long InstallationDate{get=>_installationDate;init{_installationDate=value;}}

	private readonly long _requestId;
	[global::System.Text.Json.Serialization.JsonPropertyName("requestId")]
	[global::System.Xml.Serialization.XmlElementAttribute("requestId")]
	public long RequestId{get=>_requestId;init{_requestId=value;}}


	/// <summary>
	/// Fully specified constructor ensuring object is valid.
	/// </summary>
	public FirmwareUpdateInstallationDateRequest(long installationDate,long requestId)
	{
		this.InstallationDate=installationDate;
		this.RequestId=requestId;
	}
	internal FirmwareUpdateInstallationDateRequest(global::System.Text.Json.JsonElement json)
	{
		this.InstallationDate=json.GetInt64("installationDate");
		this.RequestId=json.GetInt64("requestId");
	}
	internal FirmwareUpdateInstallationDateRequest(global::System.Xml.XmlElement xmlElement,string defaultPrefix,global::System.Xml.XmlNamespaceManager nsmgr)
	{
		this.InstallationDate=xmlElement.GetInt64FromElement("installationDate",defaultPrefix,nsmgr);
		this.RequestId=xmlElement.GetInt64FromElement("requestId",defaultPrefix,nsmgr);
	}

    
    public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
	{
		writer.WriteInt64("installationDate",this.InstallationDate);
		writer.WriteInt64("requestId",this.RequestId);
	}
	public async
#if COREBUILD
	global::Torrinix.Tasks.
#else
	global::System.Threading.Tasks.
#endif
	ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
	{
		await writer.WriteStartElementAsync(null,"FirmwareUpdateInstallationDateRequest","urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}
    public
    #if COREBUILD
    global::Torrinix.Tasks.
    #else
    global::System.Threading.Tasks.
    #endif
    ValueTask WriteXmlAttributesAsync(global::System.Xml.XmlWriter writer)
	{
		return default;
	}

	public async
#if COREBUILD
	global::Torrinix.Tasks.
#else
	global::System.Threading.Tasks.
#endif
	ValueTask WriteXmlElementsAsync(global::System.Xml.XmlWriter writer)
	{
		await writer.WriteInt64ToElementAsync("installationDate",null,null,this.InstallationDate).ConfigureAwait(false);
		await writer.WriteInt64ToElementAsync("requestId",null,null,this.RequestId).ConfigureAwait(false);
	}

	public override string ToString()
	{
	    var builder = new global::System.Text.StringBuilder();
	    builder.Append("FirmwareUpdateInstallationDateRequest");
	    builder.Append(" { ");
	    if (PrintMembers(builder))
	    {
	        builder.Append(' ');
	    }
	    builder.Append('}');
	    return builder.ToString();
	}
	
	private bool PrintMembers(System.Text.StringBuilder builder)
	{
	    System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
	    builder.Append("InstallationDate = ");
	    builder.Append(this.InstallationDate.ToString());
	    builder.Append(", RequestId = ");
	    builder.Append(this.RequestId.ToString());
	    return true;
	}
	public override int GetHashCode()
	{
		return (((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(this._installationDate)) * -1521134295 + global::System.Collections.Generic.EqualityComparer<long>.Default.GetHashCode(this._requestId));
	}

	public bool Equals(FirmwareUpdateInstallationDateRequest? other)
	{
		return ((object)this == other || (
		((object?)other != null) && (EqualityContract == other.EqualityContract) && 
		global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(this._installationDate,other._installationDate) && 
		global::System.Collections.Generic.EqualityComparer<long>.Default.Equals(this._requestId,other._requestId)));
	}

	private FirmwareUpdateInstallationDateRequest(FirmwareUpdateInstallationDateRequest original)
	{
	    this._installationDate = original._installationDate;
	    this._requestId = original._requestId;
	}
}

#endregion Types
