/*
 * Holds the access token string returned by IMsalTokenBuilder.ExecuteAsync.
 */
namespace Torrinix.Authentication;

public interface IMsalToken
{
	string AccessToken { get; }
}
