namespace Torrinix.Filters;

/// <summary>
/// This tags enum fields, and the condition interfaces, with the ConditionType they stand for.
/// </summary>
[AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Interface)]
public sealed class ConditionTypeAttribute : Attribute
{
    public ConditionTypeAttribute(ConditionType type)
    {
        Type = type;
    }

    public ConditionType Type { get; }
}
