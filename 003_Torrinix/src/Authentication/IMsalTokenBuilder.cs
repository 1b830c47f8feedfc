/*
 * Fluent builder: WithAuthority returns a builder to chain, and ExecuteAsync then produces the
 * token.
 */
using System.Threading.Tasks;

namespace Torrinix.Authentication;

public interface IMsalTokenBuilder
{
	ValueTask<IMsalToken> ExecuteAsync();

	IMsalTokenBuilder WithAuthority(string authority);
}
