using System.ComponentModel.DataAnnotations;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Graph.Responses;
using Torrinix.Text.Json;

namespace Torrinix.Messaging;

/// <summary>
/// Represents a generic response message used to fulfill a request. A response message is a 
/// message with the <see cref="Result"/> property set to the value of the serviced request. 
/// Because this is a <see cref="Message"/>, it provides the same services as a message.
/// </summary>
[XmlType("ResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public abstract record ResponseMessage : Message, IResponseMessage
{
    /// <summary>
    /// Backing field so the copy constructor, Equals and GetHashCode read the stored error directly
    /// instead of going through the property.
    /// </summary>
    private readonly IRequestError? error;

    /// <summary>
    /// Gets or inits the error that occurred while processing the request. If this is
    /// <see langword="null"/>, the request was successful and the <see cref="Message"/>
    /// contents are the result of the request.
    /// </summary>
    [JsonPropertyName("error"), XmlElement("error")]
    public IRequestError? Error
    {
        // Null here means success. Derived classes treat a null error plus a null result as the
        // case that throws from Result.
        get => error;
        // Init-only, so an error can be set by a constructor or an object initializer, and
        // with-expressions copy it through the copy constructor.
        init => error = value;
    }

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(ResponseMessage);

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="connectedResponse">The <see cref="ConnectedResponseMessage"/> that was being processed when the error occurred.</param>
    /// <param name="error">The error that occurred (automatically wrapped in a <see cref="RequestError"/>).</param>
    protected ResponseMessage(ConnectedResponseMessage connectedResponse, RequestException error)
        : base(connectedResponse, connectedResponse.ActorId)
    {
        // The exception is always wrapped, so Error is non-null for every instance built through
        // this constructor.
        Error = new RequestError(error);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="request">The request that this response is being sent for.</param>
    /// <param name="hasMore">An optional flag indicating whether or not there are more responses in the set.</param>
    public ResponseMessage(IRequestMessage request, bool? hasMore = null) : base(request, request.ActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="request">The request message that the error occurred on.</param>
    /// <param name="error">The error that occurred. If this is <see langword="null"/>, this instance will automatically be
    /// converted into a 'success' message with a return code of 1.</param>
    /// <remarks>The error is capable of being <see langword="null"/> because the request for the message might have been
    /// processed successfully (i.e., a 'success' response). In this case, there will be a 'success', signified by an error of
    /// <see langword="null"/> because there is no error. This prevents needing to pass in a special error that comes with a return
    /// code of one.</remarks>
    public ResponseMessage(IRequestMessage request, RequestException error) : base(request, request.ActorId)
    {
        // Always wraps the passed exception, so Error becomes a RequestError around it and a null
        // argument is not turned into a success.
        Error = new RequestError(error);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="json">The <see cref="JsonElement"/> to read values from.</param>
    protected ResponseMessage(JsonElement json) : base(json)
    {
        // Uses the Try form so a JSON payload without an "error" property yields a null Error,
        // which reads as success.
        Error = json.TryGetRequestError("error");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="xmlElement">The XML element containing the serialized values to read.</param>
    /// <param name="defaultPrefix">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    protected ResponseMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
        // Passes defaultPrefix, so the "error" child is looked up with the same prefix as the base
        // members.
        Error = xmlElement.TryGetRequestErrorFromElement("error", defaultPrefix, nsmgr);
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Base members are written first so the "error" property follows them in the output
        // object. Derived types then append after it in turn.
        base.ToJson(writer);
        // SafeWriteObject receives Error even when it is null, so successful responses go through
        // the same call as failed ones.
        writer.SafeWriteObject("error", Error);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Element order matters for schema-validated XML: base elements first, then error, then
        // any derived elements such as result.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Called for every response, including successful ones where Error is null.
        await writer.SafeWriteObjectToElementAsync(
            "error",
            default,
            default,
            value: Error).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        // Uses the non-generic type name even for derived records, so every response prints as
        // "ResponseMessage { ... }".
        builder.Append(nameof(ResponseMessage));
        builder.Append(" { ");
        // Follows the compiler-generated record pattern: the space before the closing brace is
        // added only when members were printed.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A ", " separator is added only when the base printed something, so output never starts
        // with a dangling comma.
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Error = ");
        // A null Error appends nothing, so a success prints as "Error = " with no value.
        builder.Append(Error);
        // Always returns true because "Error = " is always written, which makes ToString add the
        // trailing space.
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Combines the base hash with the error hash using the multiplier the compiler emits for
        // records. The field is used directly, so a null error hashes as 0.
        return base.GetHashCode() * -1521134295 + EqualityComparer<IRequestError?>.Default.GetHashCode(error);
    }

    /// <inheritdoc />
    public virtual bool Equals(ResponseMessage? other)
    {
        // Reference equality short-circuits first. base.Equals also compares EqualityContract, so
        // a ResponseMessage<T> never equals a different derived type.
        return (object)this == other || base.Equals(other) && EqualityComparer<IRequestError?>.Default.Equals(error, other.error);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage"/> class.
    /// </summary>
    /// <param name="original">The original to copy.</param>
    protected ResponseMessage(ResponseMessage original) : base(original)
    {
        // Copies the field directly, so a with-expression shares the same IRequestError instance
        // rather than rewrapping it.
        error = original.error;
    }
}

/// <summary>
/// Represents a generic response message used to fulfill a request. A response message is a 
/// message with the <see cref="Result"/> property set to the value of the serviced request. 
/// Because this is a <see cref="Message"/>, it provides the same services as a message.
/// <para>
/// Note that even though this is the generic version of the message, it will always be able to 
/// serialize to the expected XML/JSON, even if the properties are <see langword="null"/>. However, 
/// not all of the ISA (especially the older ones) support this behavior, and it may not be recognized 
/// by the partner implementation.
/// </para>
/// </summary>
public abstract record ResponseMessage<T> : ResponseMessage, IResponseMessage<T> where T : IGraphSerializable
{
    /// <summary>
    /// Stored nullable because error responses have no result. Result hides this by throwing
    /// instead of returning null.
    /// </summary>
    private readonly T? result;

    /// <summary>
    /// Gets the resulting object of this response message.
    /// </summary>
    /// <exception cref="RequestException">Wraps the underlying error in this response message. Because the error in this 
    /// response message is the same as the exception, this allows specifically catching errors thrown on the property getter 
    /// differently than one thrown at a lower level.</exception>
    public T Result => result ?? throw RequestException.ForError(Error);

    /// <inheritdoc />
    protected override Type EqualityContract => typeof(ResponseMessage<T>);

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage{T}"/> class.
    /// </summary>
    /// <param name="request">The request message that the response is from.</param>
    /// <param name="result">The result of the request message.</param>
    /// <param name="hasMore">An optional flag indicating whether or not there are more responses in the set.</param>
    public ResponseMessage(IRequestMessage request, T result, bool? hasMore = null) : base(request, hasMore)
    {
        // The result is stored as passed, with no null check; a null here makes Result throw
        // through RequestException.ForError with a null Error.
        this.result = result;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage{T}"/> class.
    /// </summary>
    /// <param name="request">The request message that the error occurred on.</param>
    /// <param name="error">The error that occurred. If this is <see langword="null"/>, this instance will automatically be
    /// converted into a 'success' message with a return code of 1.</param>
    /// <remarks>The error is capable of being <see langword="null"/> because the request for the message might have been
    /// processed successfully (i.e., a 'success' response). In this case, there will be a 'success', signified by an error of
    /// <see langword="null"/> because there is no error. This prevents needing to pass in a special error that comes with a return
    /// code of one.</remarks>
    public ResponseMessage(IRequestMessage request, RequestException error) : base(request, error)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage{T}"/> class.
    /// </summary>
    /// <param name="result">The result of the operation (if it succeeded).</param>
    /// <param name="json">The <see cref="JsonElement"/> to read values from.</param>
    protected ResponseMessage(T? result, JsonElement json) : base(json)
    {
        // The caller parses the result before this runs; a null argument marks the response as not
        // having succeeded.
        this.result = result;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage{T}"/> class.
    /// </summary>
    /// <param name="result">The result of the operation (if it succeeded).</param>
    /// <param name="xmlElement">The XML element containing the serialized values to read.</param>
    /// <param name="defaultNamespace">The default prefix to use for this element (usually <see cref=""ns""/>).</param>
    /// <param name="nsmgr">The (optional) <see cref="XmlNamespaceManager"/> to use.</param>
    protected ResponseMessage(T? result, XmlElement xmlElement, string defaultNamespace, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultNamespace, nsmgr)
    {
        // Same contract as the JSON constructor: result is parsed by the caller and may be null.
        this.result = result;
    }

    /// <inheritdoc />
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // Writes the raw field, not Result, so serializing an error response does not throw.
        writer.SafeWriteObject("result", result);
    }

    /// <inheritdoc />
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // Error is written by the base before result, so "result" is always the last element.
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);

        // Uses the field, so a null result on an error response is handed to the safe writer
        // instead of throwing.
        await writer.SafeWriteObjectToElementAsync(
            "result",
            default,
            default,
            value: result).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var builder = new StringBuilder();
        // nameof on the non-generic base gives the same "ResponseMessage" label without type
        // arguments.
        builder.Append(nameof(ResponseMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
            builder.Append(", ");
        builder.Append("Result = ");
        // Reads the field, not the Result property, so ToString on an error response does not
        // throw.
        builder.Append(result);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Chains the base hash, which already includes the error, with the result hash.
        return base.GetHashCode() * -1521134295 + EqualityComparer<T?>.Default.GetHashCode(result);
    }

    /// <inheritdoc />
    public virtual bool Equals(ResponseMessage<T>? other)
    {
        // base.Equals already checks the error and EqualityContract, so only the result is
        // compared here.
        return (object)this == other || base.Equals(other) && EqualityComparer<T?>.Default.Equals(result, other.result);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ResponseMessage{T}"/> class.
    /// </summary>
    /// <param name="original">The original to copy.</param>
    protected ResponseMessage(ResponseMessage<T> original) : base(original)
    {
        // Shallow copy: the same T instance is shared between the original and the with-expression
        // clone.
        result = original.result;
    }
}
