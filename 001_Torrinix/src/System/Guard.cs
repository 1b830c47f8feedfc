using System.Diagnostics.CodeAnalysis;

namespace System;

public static class Guard
{
    /// <summary>
    /// Returns the condition unchanged and adds no check of its own.
    /// </summary>
    public static bool When(bool when) => when;

    /// <summary>
    /// Throws an <see cref="ArgumentNullException"/> with the message when the value is null.
    /// </summary>
    public static void IsNotNull([NotNull] object? value, string message)
        => Throw.ArgumentNullException(value is null, nameof(value), message);

    /// <summary>
    /// To throw an <see cref="Exception"/>, if <see cref="When"/> is true.
    /// </summary>
    public static ExceptionRaiser Throw { get; } = new ExceptionRaiser();

    /// <summary>
    /// To verify input parameters, and method responses.
    /// </summary>
    public static Verifier Verify { get; } = new Verifier();
}
