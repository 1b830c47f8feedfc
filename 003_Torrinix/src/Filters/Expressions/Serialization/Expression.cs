/*
 * Provides the abstract root of a serializable mirror of System.Linq.Expressions trees, in which
 * each subclass reports one fixed NodeType that also serves as its JSON and XML discriminator. A
 * subclass can be built in three ways: by wrapping a LINQ node, by direct construction, or by
 * reading JSON or XML; the reading constructors throw when the stored node type differs from the
 * subclass's. ToJson emits the nodeType property. ToXmlAsync opens an element, calls the attribute
 * hook, then the element hook, then closes it, so subclasses extend the hooks rather than the
 * framing. Equality at this level rests on NodeType alone.
 */
using Torrinix.Graph;
using Torrinix.Graph.Queries;
using Torrinix.Text.Json;
using System.Linq.Expressions;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Filters.Expressions.Serialization
{
    [XmlType("Expression", Namespace = "urn:ieee:std:2030.5:ns")]
    public abstract class Expression : IExpression, IGraphSerializable, IEquatable<Expression>
    {
        private readonly System.Linq.Expressions.Expression? expression;

        public abstract System.Linq.Expressions.Expression ToExpression();

        /// <summary>
        /// Reads the abstract NodeType during construction. Subclasses that set it with a property
        /// initializer already have that value here, because C# runs derived initializers before
        /// the base constructor body.
        /// </summary>
        public Expression(System.Linq.Expressions.Expression expression)
        {
            Guard.Throw.ArgumentException(expression.NodeType != NodeType, nameof(NodeType));
            this.expression = expression;
        }

        protected Expression()
        {
        }

        protected Expression(JsonElement json)
        {
            // Reads the camel-cased "nodeType" field so that a payload for one node kind cannot be
            // loaded into another; a mismatch throws before any subclass field is read.
            var discriminator = ExpressionTypeJsonSerializer.GetExpressionType(json, nameof(NodeType).ToCamelCase());
            if (discriminator != NodeType)
            {
                throw new JsonException("Invalid discriminator specified.");
            }
        }

        protected Expression(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            var discriminator = ExpressionTypeXmlSerializer.GetExpressionTypeFromElement(xmlElement, nameof(NodeType).ToCamelCase(), "", nsmgr);
            if (discriminator != NodeType)
            {
                throw new JsonException("Invalid discriminator specified.");
            }
        }

        [JsonPropertyName("nodeType")]
        [XmlElement("nodeType")]
        public abstract ExpressionType NodeType { get; }

        public virtual void ToJson(Utf8JsonWriter writer)
            => writer.WriteEnum(nameof(NodeType).ToCamelCase(), NodeType);
        
 
        public virtual async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, nameof(Expression), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
           
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        { 
            return ValueTask.CompletedTask;
        }

        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteEnumToElementAsync(nameof(NodeType).ToCamelCase(), null, null, NodeType).ConfigureAwait(false);
        }


        public override bool Equals(object? obj) => Equals(obj as Expression);
        /// <summary>
        /// Two base instances compare equal when their NodeType matches; the subclasses override
        /// this to cast to their own type first.
        /// </summary>
        public virtual bool Equals(Expression? other) => other is not null && (NodeType.Equals(other.NodeType));

        public override int GetHashCode()
        {
            return (NodeType).GetHashCode();
        }

        /// <summary>
        /// Both null gives true, exactly one null gives false, and otherwise Equals decides; the !=
        /// operator mirrors this with every result inverted.
        /// </summary>
        public static bool operator ==(Expression? a, Expression? b)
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

        public static bool operator !=(Expression? a, Expression? b)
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
}
