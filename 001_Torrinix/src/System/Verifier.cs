using System.Diagnostics.CodeAnalysis;

namespace System;

/// <summary>
/// Checks a value and hands it back, or throws.
/// </summary>
public sealed class Verifier
{
    public T IsNotNull<T>([NotNull] T? value, string? paramName = null, string? message = null)
    {
        return value ?? throw (message == null ? new ArgumentNullException(paramName) : new ArgumentNullException(paramName, message));
    }

    public T IsNotNull<T>([NotNull] T? value, string? paramName = null, string? message = null) where T : struct
    {
        return value ?? throw (message == null ? new ArgumentNullException(paramName) : new ArgumentNullException(paramName, message));
    }

    public string IsNotEmptyOrNull([NotNull] string? value, string? paramName = null, string? message = null)
    {
        return string.IsNullOrEmpty(value) ? throw new ArgumentException(message, paramName) : value;
    }
}
