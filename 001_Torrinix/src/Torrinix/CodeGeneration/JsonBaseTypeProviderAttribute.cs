namespace Torrinix.CodeGeneration;

/// <summary>
/// The method that resolves the base type of a JSON element. A marker: nothing is generated from it at build time.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
public sealed class JsonBaseTypeProviderAttribute(Type provider, string methodName) : Attribute
{
    public Type Provider { get; } = provider;

    public string MethodName { get; } = methodName;
}
