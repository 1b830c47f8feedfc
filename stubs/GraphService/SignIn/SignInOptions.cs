// Part of the sign-in stand-in (a plain OpenID Connect provider) of stubs/GraphService: the users who may sign in.
namespace Torrinix.GraphService.SignIn;

public sealed class SignInOptions
{
    public string TenantId { get; set; } = Guid.Empty.ToString();

    public string ClientId { get; set; } = "torrinix-admin-portal";

    public int TokenLifetimeMinutes { get; set; } = 60;

    public List<SignInUser> Users { get; set; } = [];
}

public sealed class SignInUser
{
    public string UserName { get; set; } = "";

    public string Password { get; set; } = "";

    public Guid Id { get; set; }

    public string DisplayName { get; set; } = "";

    /// <summary>Application roles by RoleQualifier name: ValidUser, Reader, Contributor, Administrator.</summary>
    public List<string> Roles { get; set; } = [];
}
