namespace Torrinix.Filters;

/// <summary>
/// This tags enum fields with the ConditionType they stand for.
/// </summary>
[AttributeUsage(System.AttributeTargets.Field)]
public sealed class ConditionTypeAttribute : Attribute
{
    public ConditionTypeAttribute(ConditionType type)
    {
        Type = type;
    }

    public ConditionType Type { get; }
}
