/*
 * Wraps a field or property access so it can be stored as JSON or XML and rebuilt as a LINQ
 * MemberExpression. It keeps two parts: the target object, which is itself a serializable
 * expression and is null for a static member, and a MemberInfo that names the member by kind, name
 * and type. The readers and writers for each format use the same keys, "expression" and "member",
 * so a written node reads back into an equal one. ToExpression reverses the LINQ constructor by
 * first rebuilding the target and then resolving the member again through reflection.
 */
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Torrinix.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

[XmlType(AnonymousType = false, Namespace = "urn:ieee:std:2030.5:ns", TypeName = "MemberExpression")]
public sealed class MemberExpression : Expression, IMemberExpression
{
    #region constructor

    public MemberExpression(System.Linq.Expressions.MemberExpression expression) : base(expression)
    {
        Member = new Serialization.MemberInfo(expression.Member);
        // A static member access has no target, so the null-conditional leaves Expression null
        // instead of converting it.
        Expression = expression.Expression?.AsSerializeable();
    }

    public override System.Linq.Expressions.Expression ToExpression()
    {
        // A null target produces a static access. The member is resolved again by name on its
        // reflected type through ToMemberInfo, which is called without parameter types.
        return System.Linq.Expressions.Expression.MakeMemberAccess(Expression?.ToExpression(), Member.ToMemberInfo());
    }
    /// <summary>
    /// Builds the node directly; leaving expression null describes a static member.
    /// </summary>
    public MemberExpression(IMemberInfo member, IExpression expression = null)
    {
        Expression = expression;
        Member = member;
    }

    #endregion

    #region json

    internal MemberExpression(System.Text.Json.JsonElement json) : base(json)
    {
        // The target can be null, as the LINQ constructor allows, so it is read with the Try
        // lookup; the member is read with the plain lookup.
        Expression = ExpressionJsonSerializer.TryGetExpression(json, "expression");
        Member = MemberInfoJsonSerializer.GetMemberInfo(json, "member");
    }

    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        // The Safe writer is used for the target because it may be null. The keys match the ones
        // the JSON constructor reads.
        writer.SafeWriteObject("expression", Expression);
        writer.WriteObject("member", Member);
    }

    #endregion

    #region xml

    internal MemberExpression(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
        Expression = ExpressionXmlSerializer.TryGetExpressionFromElement(xmlElement, "expression", "", nsmgr);
        Member = MemberInfoXmlSerializer.GetMemberInfoFromElement(xmlElement, "member", "", nsmgr);
    }

    public override async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "MemberExpression", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public override async ValueTask WriteXmlElementsAsync(System.Xml.XmlWriter writer)
    {
        await base.WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Base elements come first, followed by these children under the names the XML constructor
        // looks for.
        await writer.SafeWriteObjectToElementAsync("expression", default, default, Expression).ConfigureAwait(false);
        await writer.WriteObjectToElementAsync("member", default, default, Member).ConfigureAwait(false);
    }
    #endregion

    #region object

    [JsonPropertyName("expression")]
    [XmlElement("expression")]
    public IExpression Expression { get; init; }

    [JsonPropertyName("member")]
    [XmlElement("member")]
    public IMemberInfo Member { get; init; }

    [JsonPropertyName("nodeType")]
    [XmlElement("nodeType")]
    public override System.Linq.Expressions.ExpressionType NodeType => System.Linq.Expressions.ExpressionType.MemberAccess;
    #endregion

    #region equatable

    public override bool Equals(Expression obj)
    {
        return obj is MemberExpression other && Equals(other);
    }

    public override bool Equals(object obj)
    {
        return obj is MemberExpression other && Equals(other);
    }

    public bool Equals(MemberExpression other)
    {
        if (other is null)
        {
            return false;
        }

        var _other = other;
        // The tuple's Equals compares Expression and Member through their own Equals overrides, so
        // two separately built nodes with equal parts are equal. NodeType is constant and never
        // differs.
        return base.Equals(_other) &&
            (
            Expression, Member, 
            NodeType
            ).Equals((
            _other.Expression, _other.Member, 
            _other.NodeType
            ));
    }

    public override int GetHashCode()
    {
        // Combines the base hash with a tuple hash of the same fields that Equals compares, so
        // equal nodes hash alike.
        return base.GetHashCode() * 16777619 + (
            Expression, Member, 
            NodeType
            ).GetHashCode();
    }

    public static bool operator ==(MemberExpression a, MemberExpression b)
    {
        // If both are null the result is true, if exactly one is null it is false, and otherwise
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

    public static bool operator !=(MemberExpression a, MemberExpression b)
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
