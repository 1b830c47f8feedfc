/*
 * Conditional throw helpers. Each method takes a boolean. When it is true, the method builds and
 * throws the matching framework exception from the message, parameter name or inner exception it
 * was given; when it is false, the call does nothing. The DoesNotReturnIf(true) mark lets nullable
 * flow analysis assume the condition was false after the call, so passing a null test narrows the
 * tested variable. The class keeps no state, so one instance can serve every caller. IfNull tests
 * the value itself instead of a flag.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace System;

/// <summary>
/// Throws an exception of the named kind when its first argument is true.
/// </summary>
public sealed class ExceptionRaiser
{
    /// <summary>
    /// Takes message before paramName, the reverse of the ArgumentNullException and
    /// ArgumentOutOfRangeException helpers below.
    /// </summary>
    public void ArgumentException([DoesNotReturnIf(true)] bool when, string? message = null, string? paramName = null, Exception? inner = null)
    {
        if (when) throw new ArgumentException(message, paramName, inner);
    }

    public void ArgumentNullException([DoesNotReturnIf(true)] bool when, string? paramName = null, string? message = null)
    {
        // A null message selects the one-argument constructor, so the framework's own message is
        // kept.
        if (when) throw message == null ? new ArgumentNullException(paramName) : new ArgumentNullException(paramName, message);
    }

    public void ArgumentOutOfRangeException([DoesNotReturnIf(true)] bool when, string? paramName = null, string? message = null)
    {
        if (when) throw message == null ? new ArgumentOutOfRangeException(paramName) : new ArgumentOutOfRangeException(paramName, message);
    }

    public void InvalidOperationException([DoesNotReturnIf(true)] bool when, string? message = null, Exception? inner = null)
    {
        if (when) throw new InvalidOperationException(message, inner);
    }

    public void NullReferenceException([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new NullReferenceException(message);
    }

    public void Exception([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new Exception(message);
    }

    public void InvalidDataException([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new IO.InvalidDataException(message);
    }

    public void InvalidCastException([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new InvalidCastException(message);
    }

    public void ObjectDisposedException([DoesNotReturnIf(true)] bool when, string? objectName = null)
    {
        if (when) throw new ObjectDisposedException(objectName);
    }

    public void OperationCanceledException([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new OperationCanceledException(message);
    }

    public bool AuthenticationException([DoesNotReturnIf(true)] bool when, string? message = null)
    {
        if (when) throw new Security.Authentication.AuthenticationException(message);
        // This line is only reached when when is false, so the returned value is always false.
        return when;
    }

    public void IfNull<T>([NotNull] T? value, [CallerArgumentExpression(nameof(value))] string? paramName = null)
    {
        if (value is null) throw new ArgumentNullException(paramName);
    }
}
