/*
 * Models LINQ expression trees as serializable nodes that mirror System.Linq.Expressions. Each
 * node kind is tagged with an ExpressionType through ExpressionTypeAttribute, and NodeType is the
 * discriminator field of the generated abstract base. ToExpression turns a node back into a live
 * expression. Members and methods travel as IMemberInfo, which records name, member type and
 * reflected type and resolves back to reflection metadata.
 */
using Torrinix.CodeGeneration;
using Torrinix.Graph;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.Json.Serialization;

namespace Torrinix.Filters.Expressions.Serialization;

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword


/// <summary>
/// Carries no ExpressionType attribute, so it does not name a node kind of its own.
/// </summary>
public interface IBinaryExpression : IExpression
{
    IExpression Left { get; }

    IExpression Right { get; }
}

[ExpressionType( ExpressionType.Constant)]
public interface IConstantExpression<T> : IConstantExpression
{
    T Value { get; }
}

[ExpressionType( ExpressionType.Convert)]
public interface IConvertExpression : IExpression
{
    IExpression Operand { get; }

    Type Type { get; }
}

[GenerateClass( 
    IsAbstract = true,
    DiscriminatorField = "NodeType",
    DiscriminatorAttribute = typeof(ExpressionTypeAttribute),
    GenerateAsRecord = false,
    GenerateAsIEquatable = true,
    GenerateAsIEqualityComparer = true
)]
public interface IExpression : IGraphSerializable
{
    ExpressionType NodeType { get; }

    System.Linq.Expressions.Expression ToExpression();
}

[ExpressionType( ExpressionType.Lambda )]
public interface ILambdaExpression : IExpression
{
    IExpression Body { get; }

    IReadOnlyList<IParameterExpression> Parameters { get; }
}

[ExpressionType(ExpressionType.MemberAccess)]
public interface IMemberExpression : IExpression
{
    IExpression Expression { get; }

    IMemberInfo Member { get; }
}

[ GenerateClass( 
    GenerateAsRecord = false,
    GenerateAsIEquatable = true,
    GenerateAsIEqualityComparer = true
)]
public interface IMemberInfo : IGraphSerializable
{
    MemberTypes MemberType { get; }

    string Name { get; }

    Type ReflectedType { get; }

    System.Reflection.MemberInfo ToMemberInfo(Type[] types = default);
}

[ExpressionType( ExpressionType.Call)]
public interface IMethodCallExpression : IExpression
{
    /// <summary>
    /// Null when the call has no instance target, as for a static method in
    /// System.Linq.Expressions.
    /// </summary>
    IExpression? Object { get; }

    IReadOnlyList<IExpression> Arguments { get; }

    IMemberInfo Method { get; }
}

[ ExpressionType( ExpressionType.Parameter)]
public interface IParameterExpression : IExpression
{
    string Name { get; }

    Type Type { get; }
}

#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
