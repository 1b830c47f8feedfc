using System.Linq.Expressions;
using System.Text.Json;

namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Represents a constant
/// </summary>
/// <typeparam name="T">the type of the constant</typeparam>
internal partial class ConstantExpression<T>
    : ConstantExpression,
      IConstantExpression<T>,
      IEquatable<ConstantExpression<T>?>
{
    /// <summary>
    /// New instance from a LINQ constant
    /// </summary>
    /// <param name="expression"></param>
    public ConstantExpression(global::System.Linq.Expressions.ConstantExpression expression) : base(expression) {
        Value = (T)expression.Value!;
    }

    /// <summary>
    /// Construct from a JSON element
    /// </summary>
    /// <param name="json">the element containing the JSON value</param>
    internal ConstantExpression(JsonElement json)
        : base(json)
    {
        Value = JsonSerializer.Deserialize<T>(json.GetProperty("value").GetRawText());
    }

    /// <inheritdoc />
    public override ExpressionType NodeType => ExpressionType.Constant;
    
    /// <summary>
    /// The constant value
    /// </summary>
    public T? Value { get; }
    
    /// <summary>
    /// Determines whether two strongly typed ConstantExpressions are equal
    /// </summary>
    /// <param name="a">the left hand operand</param>
    /// <param name="b">the right hand operand</param>
    /// <returns>equal</returns>
    public static bool operator ==(ConstantExpression<T>? a, ConstantExpression<T>? b)
    {
        return
            a is not null && b is not null && a.Equals(b) ||
            a is null && b is null;
    }
    
    /// <summary>
    /// Determines whether two strongly typed ConstantExpressions are not equal
    /// </summary>
    /// <param name="a">the left hand operand</param>
    /// <param name="b">the right hand operand</param>
    /// <returns>not equal</returns>
    public static bool operator !=(ConstantExpression<T>? a, ConstantExpression<T>? b)
    {
        return
            a is not null && (b is null || !a.Equals(b)) ||
            a is null && b is not null;
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        return obj is ConstantExpression<T> && Equals((ConstantExpression<T>)obj);
    }

    /// <inheritdoc />
    public override bool Equals(Expression? other)
    {
        return other is ConstantExpression<T> && Equals((ConstantExpression<T>)other);
    }
    
    /// <inheritdoc />
    public override bool Equals(ConstantExpression? other)
    {
        return other is ConstantExpression<T> && Equals((ConstantExpression<T>)other);
    }

    /// <inheritdoc />
    public bool Equals(ConstantExpression<T>? other)
    {
        return other is not null && EqualityComparer<T?>.Default.Equals(Value, other.Value);
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            return base.GetHashCode() * 16777619 + 
                   (
                    NodeType,
                    typeof(T), 
                    Value!
                   ).GetHashCode();
        }
    }

    /// <inheritdoc />
    public override System.Linq.Expressions.Expression ToExpression()
    {
        return System.Linq.Expressions.Expression.Constant(Value, typeof(T));
    }

    /// <inheritdoc /> 
    public override void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteType("type", typeof(T));
        writer.WritePropertyName("value");
        JsonSerializer.Serialize(writer, Value);
        base.ToJson(writer);
    }
}
