/*
 * Base for constant nodes whose typed value lives in the generic ConstantExpression<T>.
 * FromExpression picks T from the LINQ constant's Type and builds that subclass by reflection.
 * Equality is abstract so each generic subclass compares its own value, and Equals(object) and the
 * operators route into it.
 */
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json;
using System.Xml.Serialization;
namespace Torrinix.Filters.Expressions.Serialization;

/// <summary>
/// Represents a constant
/// </summary>
public abstract class ConstantExpression
    : Expression,
      IConstantExpression,
      IEquatable<ConstantExpression?>
{
    /// <inheritdoc />
    public abstract bool Equals(ConstantExpression? other);

    /// <summary>
    /// New instance from a LINQ constant
    /// </summary>
    /// <param name="expression"></param>
    public ConstantExpression(global::System.Linq.Expressions.ConstantExpression expression) : base(expression) {
    }
    
    /// <summary>
    /// Construct from a JSON element
    /// </summary>
    /// <param name="json">the element containing the JSON value</param>
    internal ConstantExpression(JsonElement json)
        : base(json) { }

    /// <summary>
    /// Determines whether two ConstantsExpressions are equal
    /// </summary>
    /// <param name="a">the left hand operand</param>
    /// <param name="b">the right hand operand</param>
    /// <returns>equal</returns>
    public static bool operator ==(ConstantExpression? a, ConstantExpression? b)
    {
        // Two nulls give true and exactly one null gives false. Otherwise the concrete subclass's
        // Equals decides.
        return
            a is not null && b is not null && a.Equals(b) ||
            a is null && b is null;
    }
    
    /// <summary>
    /// Determines whether two ConstantsExpressions are not equal
    /// </summary>
    /// <param name="a">the left hand operand</param>
    /// <param name="b">the right hand operand</param>
    /// <returns>not equal</returns>
    public static bool operator !=(ConstantExpression? a, ConstantExpression? b)
    {
        return
            a is not null && (b is null || !a.Equals(b)) ||
            a is null && b is not null;
    }
    
    /// <summary>
    /// Generic conversion from LINQ constant
    /// </summary>
    /// <param name="expression"></param>
    /// <returns></returns>
    public static ConstantExpression FromExpression(global::System.Linq.Expressions.ConstantExpression expression)
    {
        // A LINQ constant of type int yields ConstantExpression<int>, built through a public
        // instance constructor that takes the LINQ constant. If the instance cannot be cast to
        // ConstantExpression, the result is an ArgumentException.
        return Activator.CreateInstance(
            typeof(ConstantExpression<>).MakeGenericType(expression.Type),
            BindingFlags.Instance | BindingFlags.Public,
            null,
            new object[] { expression },
            null) as ConstantExpression ?? throw new ArgumentException("type");
    }

    /// <inheritdoc />
    public override bool Equals(object? obj)
    {
        // Any object that is not a ConstantExpression gives false. Otherwise the abstract typed
        // Equals of the concrete subclass decides.
        return obj is ConstantExpression && Equals((ConstantExpression)obj);
    }
    
    /// <inheritdoc />
    public override int GetHashCode()
    {
        unchecked
        {
            // Only the Expression hash is scaled here, and unchecked lets the multiply wrap on
            // overflow.
            return base.GetHashCode() * 16777619;
        }
    }
}
