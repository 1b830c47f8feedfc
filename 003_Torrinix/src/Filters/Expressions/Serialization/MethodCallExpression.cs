/*
 * Represents a method call in a serializable expression tree: a method description, an optional
 * instance for non-static calls, and an ordered list of argument expressions. The LINQ constructor
 * converts each piece to its serializable form. ToExpression reverses this by rebuilding the
 * arguments first and then using their types to choose the overload on the reflected type. The
 * JSON and XML readers and writers share the keys "arguments", "method" and "object", so a written
 * call reads back into an equal one.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

[XmlType(AnonymousType = false, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MethodCallExpression")]
public sealed class MethodCallExpression : Expression, IMethodCallExpression
{
    #region constructor

    public MethodCallExpression(System.Linq.Expressions.MethodCallExpression expression) : base(expression)
    {
        // Each argument is converted in its original order, so positions stay aligned with the
        // method's parameters.
        Arguments = expression.Arguments?.Select(a => a.AsSerializeable())?.ToList();
        // A static call has no instance, so Object stays null.
        Object = expression.Object?.AsSerializeable();
        Method = new Serialization.MemberInfo(expression.Method);
    }

    public override System.Linq.Expressions.Expression ToExpression()
    {
        // The arguments are rebuilt first because their expression Types select the overload. For
        // example, two int arguments give types [int, int], which picks Math.Max(int, int) from
        // its overloads.
        var arguments = Arguments?.Select(a => a.ToExpression());
        var types = arguments?.Select(a => a.Type)?.ToArray();
        // When Arguments is null, types is also null and the lookup falls back to the name alone.
        // The as cast yields null for anything that is not a MethodInfo, such as a constructor,
        // and the guard then checks that null.
        return System.Linq.Expressions.Expression.Call(Object?.ToExpression(), Guard.Verify.IsNotNull(Method.ToMemberInfo(types) as System.Reflection.MethodInfo, nameof(Method), null), arguments);
    }
    public MethodCallExpression(IMemberInfo method, IEnumerable<IExpression> arguments = null, IExpression @object = null)
    {
        Arguments = arguments?.ToImmutableArray();
        Method = method;
        Object = @object;
    }

    #endregion

    #region json

    internal MethodCallExpression(System.Text.Json.JsonElement json) : base(json)
    {
        // The arguments and the instance may be absent, so they go through the Try readers; the
        // method is read with the plain reader.
        Arguments = ExpressionJsonSerializer.TryGetExpressionArray(json, "arguments");
        Method = MemberInfoJsonSerializer.GetMemberInfo(json, "method");
        Object = ExpressionJsonSerializer.TryGetExpression(json, "object");
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The optional parts use the Safe writers and the method is written directly, which
        // matches the readers above.
        writer.SafeWriteObjectArray("arguments", Arguments);
        writer.WriteObject("method", Method);
        writer.SafeWriteObject("object", Object);
    }

    #endregion

    #region xml

    internal MethodCallExpression(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Arguments = ExpressionXmlSerializer.TryGetExpressionArrayFromElement(xmlElement, "arguments", "", nsmgr);
        Method = MemberInfoXmlSerializer.GetMemberInfoFromElement(xmlElement, "method", "", nsmgr);
        Object = ExpressionXmlSerializer.TryGetExpressionFromElement(xmlElement, "object", "", nsmgr);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MethodCallExpression", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Child elements follow the base elements in the order arguments, method, object, under
        // the names the XML constructor looks for.
        await writer.SafeWriteObjectArrayToElementAsync("arguments", default, default, Arguments).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("method", default, default, Method).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("object", default, default, Object).ConfigureAwait(false);
    }
    #endregion

    #region object

    [JsonPropertyName("arguments")]
    [XmlElement("arguments")]
    public IReadOnlyList<IExpression> Arguments { get; init; }

    [JsonPropertyName("method")]
    [XmlElement("method")]
    public IMemberInfo Method { get; init; }

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override System.Linq.Expressions.ExpressionType NodeType => System.Linq.Expressions.ExpressionType.Call;

    [JsonPropertyName("object")]
    [XmlElement("object")]
    public IExpression Object { get; init; }
    #endregion

    #region equatable

    public override bool Equals(Expression obj)
    {
        return obj is MethodCallExpression other && Equals(other);
    }

    public override bool Equals(object obj)
    {
        return obj is MethodCallExpression other && Equals(other);
    }

    public bool Equals(MethodCallExpression other)
    {
        if (other is null)
        {
            return false;
        }

        var _other = other;
        // Method and Object compare through their own Equals overrides. The argument lists are
        // compared with AreSequenceEqual, because Equals on two separate list instances would
        // compare only their references.
        return base.Equals(_other) &&
            (
            Method, 
            NodeType, Object
            ).Equals((
            _other.Method, 
            _other.NodeType, _other.Object
            )) &&
            Arguments.AreSequenceEqual(_other.Arguments);
    }

    public override int GetHashCode()
    {
        // Adds a sequence hash of the arguments to the field hash, so two calls that differ only
        // in their arguments can hash differently.
        return base.GetHashCode() * 16777619 + (
            Method, 
            NodeType, Object
            ).GetHashCode() + Arguments.GetSequentalHashCode();
    }

    public static bool operator ==(MethodCallExpression a, MethodCallExpression b)
    {
        // If both are null they are equal, if exactly one is null they are not, and otherwise
        // Equals decides.
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return true;
                }
            }
        }

        if (a is null)
        {
            return b is null;
        }

        return false;
    }

    public static bool operator !=(MethodCallExpression a, MethodCallExpression b)
    {
        if (a is not null)
        {
            var _a = a;
            if (b is not null)
            {
                var _b = b;
                if (_a.Equals(_b))
                {
                    return false;
                }
            }
        }

        if (a is null)
        {
            return b is not null;
        }

        return true;
    }

    #endregion
}
