/*
 * Turns a LINQ predicate into a SQL-like filter string by walking the expression tree and
 * appending text to one shared StringBuilder. Translate creates a fresh translator with the member
 * mappings for T1 and visits the lambda. Member reads on the lambda parameter become mapped names.
 * Other member reads and unmatched method calls are evaluated locally and written as literals
 * through VisitorExtensions.GetValue. The writer set by the most recently visited mapped member
 * formats the constants that follow it, so operand order affects how literals are written.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Torrinix.Graph.Queries;

/// <summary>
/// Each binary node is wrapped in parentheses, so x =&gt; x.A &gt; 5 &amp;&amp; x.B == null yields
/// ((a &gt; 5) AND ( NOT IS_DEFINED(b))), with a and b taken from the member map.
/// </summary>
public class QueryTranslator : ExpressionVisitor
{
    private readonly StringBuilder stringBuilder = new();
    /// <summary>
    /// Maps a CLR member name to its query name and to a formatter for values compared against that
    /// member; lookups use the indexer, so an unmapped member throws KeyNotFoundException.
    /// </summary>
    private readonly System.Collections.Immutable.IImmutableDictionary<string, (string Scim, Func<object?, string?> Writer)> memberMap;

    private QueryTranslator(System.Collections.Immutable.IImmutableDictionary<string, (string Scim, Func<object?, string?> Writer)> memberMap)
    {
        this.memberMap = memberMap;
    }

    /// <summary>
    /// Non-null only while the collection argument of a Contains call is being visited; constants
    /// then collect here instead of being appended.
    /// </summary>
    private List<string>? collectionValues;
    /// <summary>
    /// Holds the formatter of the last mapped member visited and is never reset, so a constant
    /// visited before any member gets null and falls back to ToString.
    /// </summary>
    private Func<object?, string?>? writer;

    public static string Translate<T>(Expression<Func<T, bool>> expression) => Translate<T, T>(expression);
    /// <summary>
    /// T1 chooses the mappings while T2 is the lambda's parameter type, so a predicate written
    /// against a base type can use a derived type's names. The lambda's parameters produce no text,
    /// so only the body is written.
    /// </summary>
    public static string Translate<T1,T2>(Expression<Func<T2, bool>> expression) where T1 : T2
    {
        var translator = new QueryTranslator(MemberMappings.Get<T1>());
        translator.Visit(expression);
        return translator.stringBuilder.ToString();
    }

    protected bool IsNullConstant(Expression exp) => 
        exp.NodeType == ExpressionType.Constant && ((ConstantExpression)exp).Value == null;

    protected override Expression VisitBinary(BinaryExpression expression)
    {
        stringBuilder.Append('(');
        // Only a null on the right is recognised, so x.B == null becomes an IS_DEFINED test, while
        // null == x.B goes through the normal path and writes NULL.
        if (IsNullConstant(expression.Right))
        {
            switch (expression.NodeType)
            {
                case ExpressionType.Equal:
                    stringBuilder.Append(" NOT IS_DEFINED(");
                    break;
                case ExpressionType.NotEqual:
                    stringBuilder.Append(" IS_DEFINED(");
                    break;
                default:
                    throw new NotSupportedException($"The binary operator '{expression.NodeType}' is not supported when {expression.Right} is null");
            }
            Visit(expression.Left);
            stringBuilder.Append(')');
        }
        else
        {
            Visit(expression.Left);
            switch (expression.NodeType)
            {
                case ExpressionType.And:
                    stringBuilder.Append(" AND ");
                    break;
                case ExpressionType.AndAlso:
                    stringBuilder.Append(" AND ");
                    break;
                case ExpressionType.Or:
                    stringBuilder.Append(" OR ");
                    break;
                case ExpressionType.OrElse:
                    stringBuilder.Append(" OR ");
                    break;

                case ExpressionType.Equal:
                    stringBuilder.Append(" = ");
                    break;

                case ExpressionType.NotEqual:
                    stringBuilder.Append(" <> ");
                    break;

                case ExpressionType.LessThan:
                    stringBuilder.Append(" < ");
                    break;

                case ExpressionType.LessThanOrEqual:
                    stringBuilder.Append(" <= ");
                    break;

                case ExpressionType.GreaterThan:
                    stringBuilder.Append(" > ");
                    break;

                case ExpressionType.GreaterThanOrEqual:
                    stringBuilder.Append(" >= ");
                    break;

                case ExpressionType.Add:
                    // Strings are joined with || in the document store's SQL; + adds numbers only.
                    stringBuilder.Append(expression.Type == typeof(string) ? " || " : " + ");
                    break;

                case ExpressionType.Subtract:
                    stringBuilder.Append(" - ");
                    break;

                case ExpressionType.Multiply:
                    stringBuilder.Append(" * ");
                    break;

                case ExpressionType.Divide:
                    stringBuilder.Append(" / ");
                    break;

                default:
                    throw new NotSupportedException($"The binary operator '{expression.NodeType}' is not supported");
            }

            Visit(expression.Right);
        }
        stringBuilder.Append(')');
        return expression;
    }

    protected override Expression VisitConstant(ConstantExpression expression)
    {
        // Outside Contains, an enumerable constant must hold exactly one item, or Single throws.
        if (collectionValues is null)
            stringBuilder.Append(expression.Visit(writer).Single());
        else
            collectionValues.AddRange(expression.Visit(writer));

        return expression;
    }

    protected override Expression VisitMember(MemberExpression expression)
    {
        // Only direct members of the parameter are mapped; captured variables and static members
        // fall through and are evaluated to a constant.
        if (expression.Expression != null && expression.Expression.NodeType == ExpressionType.Parameter)
        {
            var (scim, scimWriter) = memberMap[expression.Member.Name];
            writer = scimWriter;
            stringBuilder.Append(scim);
            return expression;
        }

        // Wraps the member in a parameterless lambda and invokes it, so a captured local such as
        // limit = 5 is written as 5 using the current writer.
        Visit(Expression.Constant(Expression.Lambda(expression).Compile().DynamicInvoke(null), expression.Type));
        return expression;
    }

    protected override Expression VisitMethodCall(MethodCallExpression expression)
    {
        if (expression.Method.DeclaringType == typeof(Queryable) && expression.Method.Name == "Where")
        {
            // A constant IQueryable source formats to an empty string in GetValue, so only the
            // predicate body produces text.
            Visit(expression.Arguments[0]);

            var lambda = (LambdaExpression)StripQuotes(expression.Arguments[1]);
            Visit(lambda.Body);

            return expression;
        }

        if (expression.Method.DeclaringType == typeof(Enumerable) && expression.Method.Name == "Contains")
        {
            // The value side (for example x.Status) is visited first so its writer is set before
            // the listed items are formatted, yielding status IN (v1,v2).
            Visit(expression.Arguments[1]);
            collectionValues = new List<string>();
            Visit(expression.Arguments[0]);
            stringBuilder.AppendFormat(" IN ({0})", string.Join(",", collectionValues));

            collectionValues = null;
            return expression;
        }

        if (expression.Method.DeclaringType == typeof(string) && expression.Method.Name == "Equals")
        {
            // Handles both a.Equals(b, cmp) and string.Equals(a, b, cmp) by putting the instance
            // first, so the operands always sit at indexes 0 and 1.
            var args = expression.Object != null
                ? new[] { expression.Object }.Concat(expression.Arguments).ToList()
                : expression.Arguments.ToList();
            stringBuilder.AppendFormat(" StringEquals (");
            Visit(args[0]);
            stringBuilder.AppendFormat(", ");
            Visit(args[1]);
            var third = "IgnoreCase";
            // The third argument is evaluated locally and its text checked for IgnoreCase:
            // StringComparison.OrdinalIgnoreCase gives true, Ordinal gives false, a null value
            // gives true, and a missing third argument gives false.
            stringBuilder.AppendFormat(args.Count >= 3
                ? ", " + (Expression.Constant(Expression.Lambda(args[2]).Compile().DynamicInvoke(null), args[2].Type).Value?.ToString()?.Contains(third) ?? true).ToString().ToLower() + ")"
                : ", " + false.ToString().ToLower() + ")");
            return expression;
        }

        // Any other call is run locally and its result written as a literal, so the call must not
        // depend on the lambda parameter.
        Visit(Expression.Constant(Expression.Lambda(expression).Compile().DynamicInvoke(null), expression.Type));
        return expression;
    }

    protected override Expression VisitUnary(UnaryExpression expression)
    {
        switch (expression.NodeType)
        {
            case ExpressionType.Not:
                stringBuilder.Append(" NOT ");
                Visit(expression.Operand);
                break;

            // Conversions add no text; the operand is written as if unconverted.
            case ExpressionType.Convert:
                Visit(expression.Operand);
                break;

            default:
                throw new NotSupportedException($"The unary operator '{expression.NodeType}' is not supported");

        }

        return expression;
    }

    private static Expression StripQuotes(Expression e)
    {
        // Where receives its predicate quoted, and the quote must be removed before the cast to
        // LambdaExpression succeeds.
        while (e.NodeType == ExpressionType.Quote)
        {
            e = ((UnaryExpression)e).Operand;
        }
        return e;
    }

    /// <summary>
    /// Ranks operators so that a higher number binds tighter, with multiplicative operators at 10
    /// down to OR at 5; any unlisted node type gets 0.
    /// </summary>
    private int GetOperatorWeight(ExpressionType left)
    {
        return left switch
        {
            ExpressionType.Divide or ExpressionType.Modulo or ExpressionType.Multiply => 10,
            ExpressionType.Add or ExpressionType.Subtract => 9,
            ExpressionType.GreaterThan or ExpressionType.GreaterThanOrEqual or ExpressionType.LessThan or ExpressionType.LessThanOrEqual => 8,
            ExpressionType.Equal or ExpressionType.NotEqual => 7,
            ExpressionType.And or ExpressionType.AndAlso => 6,
            ExpressionType.Or or ExpressionType.OrElse => 5,
            _ => 0
        };
    }

    private System.Collections.ObjectModel.ReadOnlyCollection<Expression> VisitReadOnlyCollectionExpression(System.Collections.ObjectModel.ReadOnlyCollection<Expression> nodes)
    {
        // Writes the nodes separated by commas with no trailing comma, so three nodes give a,b,c.
        for (int i = 0, n = nodes.Count; i < n; i++)
        {
            Visit(nodes[i]);
            if (i < nodes.Count - 1)
                stringBuilder.Append(',');
        }
        return nodes;
    }
}

internal static class VisitorExtensions
{
    /// <summary>
    /// Turns one CLR value into query literal text; the writer only applies in the default branch.
    /// </summary>
    public static string GetValue(object? value, Func<object?, string?>? writer)
    {
        if (value is null)
            return "NULL";

        if (value is IQueryable)
            return string.Empty;

        switch (Type.GetTypeCode(value.GetType()))
        {
            case TypeCode.Boolean:
                return ((bool)value) ? "true" : "false";

            // The s format gives yyyy-MM-ddTHH:mm:ss in single quotes without any offset.
            case TypeCode.DateTime when value is DateTime dateTime:
                return $"'{dateTime:s}'";

            case TypeCode.Object:
                if (value is TimeSpan timeSpan)
                    return $"{(int)timeSpan.TotalSeconds}";
                if (value is DateTime dateTimeValue)
                    return $"'{dateTimeValue:s}'";
                if (value is DateTimeOffset dateTimeOffsetValue)
                    return $"'{dateTimeOffsetValue.UtcDateTime:s}'";
                if (value is Guid or Uri)
                    return $"'{value}'";
                throw new NotSupportedException($"The constant for '{value}' is not supported");

            case TypeCode.String:
                // Backslashes are doubled before quotes are escaped, so the backslashes added for
                // quotes are not doubled again: a"b becomes "a\"b".
                return $"\"{((string)value).Replace("\\", "\\\\").Replace("\"", "\\\"")}\"";

            default:
                // Numbers and enums land here, since an enum reports its underlying type code. The
                // writer's result is used unless it is null, in which case the value's ToString is
                // used.
                return $"{(writer != null ? writer(value) : null) ?? value}";
        }
    }

    public static IEnumerable<string> Visit(this ConstantExpression c, Func<object?, string?>? writer)
    {
        // Strings are excluded because they are enumerable as characters. The iterator is lazy, so
        // nothing is formatted until Single or AddRange enumerates it.
        if (c.Value is IEnumerable enumerable && c.Value is not string)
        {
            // If constant is IEnumerable but not a string, add its items
            foreach (var item in enumerable)
                yield return GetValue(item, writer);
        }
        else
        {
            // In every other case return the single formatted value
            yield return GetValue(c.Value, writer);
        }
    }
}
