/*
 * Checks the Guard helpers. The Throw members raise their named exception only when the condition
 * is true and return otherwise. The Verify members return the checked value or throw.
 */
using Xunit;

namespace Torrinix.Core.Tests;

public class GuardTests
{
    [Fact]
    public void Throw_raises_the_named_exception_only_when_the_condition_holds()
    {
        Guard.Throw.ArgumentException(false, "never");
        var e = Assert.Throws<ArgumentException>(() => Guard.Throw.ArgumentException(true, "bad", "name"));
        Assert.Equal("name", e.ParamName);
        Assert.Throws<ArgumentNullException>(() => Guard.Throw.ArgumentNullException(true, "value"));
        Assert.Throws<System.IO.InvalidDataException>(() => Guard.Throw.InvalidDataException(true, "data"));
        Assert.Throws<System.Security.Authentication.AuthenticationException>(() => Guard.Throw.AuthenticationException(true));
        // With a false condition this member returns false instead of throwing.
        Assert.False(Guard.Throw.AuthenticationException(false));
        Assert.Throws<ArgumentNullException>(() => Guard.IsNotNull(null, "required"));
    }

    [Fact]
    public void Verify_returns_the_value_or_throws()
    {
        Assert.Equal("x", Guard.Verify.IsNotNull("x"));
        Guid? id = Guid.NewGuid();
        // For a nullable Guid, the unwrapped Guid comes back.
        Guid value = Guard.Verify.IsNotNull(id);
        Assert.Equal(id.Value, value);
        Assert.Throws<ArgumentNullException>(() => Guard.Verify.IsNotNull((Guid?)null, "id"));
        // Assert.Throws matches the exact type, so an empty string raises ArgumentException itself
        // and not its subclass ArgumentNullException.
        Assert.Throws<ArgumentException>(() => Guard.Verify.IsNotEmptyOrNull("", "name"));
    }
}
