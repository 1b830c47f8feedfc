/*
 * Represents a lambda as a serializable body plus an ordered list of parameter nodes, and converts
 * back to LINQ with DynamicExpression.Lambda. A LINQ lambda is wrapped by converting its body and
 * each parameter through AsSerializeable. The JSON and XML constructors let the base check the
 * nodeType discriminator before they read the body and parameters fields. Both formats write
 * nodeType, then body, then parameters.
 */
using Torrinix.Graph.Queries;
using Torrinix.Text.Json;
using System.Collections.Immutable;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using DynamicExpression = System.Linq.Expressions.Expression;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// A Lambda example
/// </summary>
[global::System.Xml.Serialization.XmlTypeAttribute("LambdaExpression", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed class LambdaExpression : Expression, ILambdaExpression, IEquatable<LambdaExpression>
{
    /// <summary>
    /// The base call first compares the source NodeType with Lambda. The body then converts
    /// recursively, so one unsupported node anywhere inside makes the whole constructor throw.
    /// </summary>
    public LambdaExpression(System.Linq.Expressions.LambdaExpression expression) : base(expression)
    {
        Body = expression.Body.AsSerializeable();
        // The cast assumes AsSerializeable returns an IParameterExpression for every LINQ
        // parameter; ToArray materializes the list at construction.
        Parameters = expression.Parameters.Select(p => (IParameterExpression)p.AsSerializeable()).ToArray();
    }
    /// <summary>
    /// DynamicExpression.Lambda infers the delegate type from the body type and the parameter list;
    /// for example, an int parameter and a bool body yield Func&lt;int, bool&gt;.
    /// </summary>
    public override DynamicExpression ToExpression()
       => DynamicExpression.Lambda(Body.ToExpression(), Parameters.Select(p => (System.Linq.Expressions.ParameterExpression)p.ToExpression()));

    /// <summary>
    /// Uses the parameterless base, so no node-type check runs. The parameters are copied into an
    /// ImmutableArray, so later changes to the passed sequence do not affect this instance.
    /// </summary>
    public LambdaExpression(IExpression body, IEnumerable<IParameterExpression> parameters)
    {
        Body = body;
        Parameters = ImmutableArray.ToImmutableArray(parameters);
    }
    
    internal LambdaExpression(JsonElement json) : base(json)
    {
        Body = ExpressionJsonSerializer.GetExpression(json, nameof(Body).ToCamelCase());
        Parameters = ParameterExpressionJsonSerializer.GetParameterExpressionArray(json, nameof(Parameters).ToCamelCase());
    }


    internal LambdaExpression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Body = ExpressionXmlSerializer.GetExpressionFromElement(xmlElement, nameof(Body).ToCamelCase(), "", nsmgr);
        Parameters = ParameterExpressionXmlSerializer.GetParameterExpressionArrayFromElement(xmlElement, nameof(Parameters).ToCamelCase(), "", nsmgr);
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.WriteObject<IExpression>(nameof(Body).ToCamelCase(), Body);
        writer.WriteObjectArray<IParameterExpression>(nameof(Parameters).ToCamelCase(), Parameters);
    }

    public async override ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(LambdaExpression), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Calls the base hook first so that nodeType precedes body and parameters in the XML, matching
    /// the order ToJson uses.
    /// </summary>
    public override async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync<IExpression>(nameof(Body).ToCamelCase(), null, null, Body).ConfigureAwait(false);
        await writer.WriteObjectArrayToElementAsync<IParameterExpression>(nameof(Parameters).ToCamelCase(), null, null, Parameters).ConfigureAwait(false);     
    }

    [JsonPropertyName("body")]
    [XmlElement("body")]
    public IExpression Body { get; init; }

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override ExpressionType NodeType { get; } = ExpressionType.Lambda;

    [JsonPropertyName("parameters")]
    [XmlElement("parameters")]
    public IReadOnlyList<IParameterExpression> Parameters { get; init; }

    public override bool Equals(Expression? obj) => Equals(obj as LambdaExpression);
    public override bool Equals(object? obj) => Equals(obj as LambdaExpression);

    public bool Equals(LambdaExpression? other)
    {
        if (other is { } not)
        {
            // Body is compared through the tuple's default equality, which calls Body's own
            // Equals; the parameter lists are compared with AreSequenceEqual.
            return base.Equals(not) && (Body, NodeType).Equals((not.Body, not.NodeType)) && Parameters.AreSequenceEqual(not.Parameters);
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Adds the parameter sequence hash to the base hash times 16777619 plus the hash of the
        // Body and NodeType tuple.
        return (base.GetHashCode() * 16777619) + (Body, NodeType).GetHashCode() + Parameters.GetSequentalHashCode();
    }

    public static bool operator ==(LambdaExpression? a, LambdaExpression? b)
    {
        if (a is { } aNotNull)
        {
            if (b is { } bNotNull)
            {
                if (aNotNull.Equals(bNotNull))
                {
                    return true;
                }
            }
            return false;
        }
        return b is null;
    }

    public static bool operator !=(LambdaExpression? a, LambdaExpression? b)
    {
        if (a is { } aNotNull)
        {
            if (b is { } bNotNull)
            {
                if (aNotNull.Equals(bNotNull))
                {
                    return false;
                }
            }
            return true;
        }
        return b is not null;
    }
}
