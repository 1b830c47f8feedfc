/*
 * Pass-through checks: each method throws when its argument fails and otherwise returns it, so a
 * check fits inside an assignment. The struct overload unwraps the Nullable and returns the plain
 * value.
 */
using System.Diagnostics.CodeAnalysis;

namespace System;

/// <summary>
/// Checks a value and hands it back, or throws.
/// </summary>
public sealed class Verifier
{
    public T IsNotNull<T>([NotNull] T? value, string? paramName = null, string? message = null)
    {
        Guard.Throw.ArgumentNullException(value is null, paramName, message);
        return value;
    }

    public T IsNotNull<T>([NotNull] T? value, string? paramName = null, string? message = null) where T : struct
    {
        Guard.Throw.ArgumentNullException(value is null, paramName, message);
        return value.Value;
    }

    public string IsNotEmptyOrNull([NotNull] string? value, string? paramName = null, string? message = null)
    {
        // An empty string fails here too, and throws ArgumentException rather than
        // ArgumentNullException.
        return string.IsNullOrEmpty(value) ? throw new ArgumentException(message, paramName) : value;
    }
}
