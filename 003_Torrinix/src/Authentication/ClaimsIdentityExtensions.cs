/*
 * Extension methods that read identity facts from a sequence of claims: roles, display name,
 * application and object ids, tenant, tfp, email and the issuer's authority. Every lookup takes
 * the first claim of a matching type, so any later duplicates are ignored. Several methods first
 * call IsApplicationClaim and take a different path for app tokens. GetSelmelixDeviceInformation
 * combines TryGetObjectIdentifier and TryGetTenantId and throws when either one fails.
 */
using Torrinix.Actors.Authorization;
using System.Diagnostics.CodeAnalysis;
using System.Security.Claims;

namespace Torrinix.Authentication
{
    public static class ClaimsIdentityExtensions
    {
        /// <summary>
        /// Splits the first roles claim on '.', trims each piece, and keeps only the pieces that
        /// Enum.TryParse accepts, matching case exactly; e.g. "X . Y" gives [X] when only X names a
        /// RoleQualifier member. Returns an empty array when there is no roles claim.
        /// </summary>
        public static IReadOnlyList<RoleQualifier> GetRoles(this IEnumerable<Claim> claims)
        {

            Claim? RolesClaim = claims.FirstOrDefault(c => c.Type == Claims.Roles);

            if (RolesClaim is null)
                return Array.Empty<RoleQualifier>();

            List<RoleQualifier> identityList = new();

            foreach (string role in RolesClaim.Value.Split('.').Select(s => s.Trim()))
            {
                if (Enum.TryParse(role, out RoleQualifier enumRole))
                    identityList.Add(enumRole);
            }

            return identityList.ToArray();





        }

        /// <summary>
        /// True only when the first appidacr or azpacr claim is exactly "1"; a missing claim
        /// becomes an empty string and gives false.
        /// </summary>
        public static bool IsApplicationClaim(this IEnumerable<Claim> claims)
        {
            var value = claims.FirstOrDefault(c => c.Type == "appidacr" || c.Type == "azpacr")?.Value ?? string.Empty;
            return value == "1";
        }

        public static string? PreferredUserName(this IEnumerable<Claim> claims)
        {
            return claims.FirstOrDefault(c => c.Type == Claims.PreferredName)?.Value;
        }

        /// <summary>
        /// App tokens return the AppDisplayName claim, and First throws InvalidOperationException
        /// if that claim is absent. Other tokens try Claims.Name, then the full name-claim URI, and
        /// get null if neither is present; a null sequence gives an empty string instead.
        /// </summary>
        public static string? SafeDisplayName(this IEnumerable<Claim> claims)
        {
            if (claims is null)
                return string.Empty;

            string name = string.Empty;

            if (claims.IsApplicationClaim())
            {
                return claims.First(c => c.Type == Claims.AppDisplayName).Value;
            }
            if (claims.Any(c => c.Type == Claims.Name))
            {
                return claims.First(c => c.Type == Claims.Name).Value;
            }

            if (string.IsNullOrEmpty(name))
            {
                if (claims.Any(c => c.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name"))
                {
                    return claims.First(c => c.Type == "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name").Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Guid.Parse throws FormatException on a non-GUID appid/azp value instead of returning
        /// false.
        /// </summary>
        public static bool TryGetApplicationId(this IEnumerable<Claim> claims, out Guid applicationId)
        {
            var c = claims.FirstOrDefault(c => c.Type == "appid" || c.Type == "azp");

            if (c is not null)
            {
                applicationId = Guid.Parse(c.Value);
                return true;
            }
            else
            {
                applicationId = default(Guid);
                return false;
            }

        }

        /// <summary>
        /// On failure the out value is a new random Guid, not Guid.Empty, so callers must rely on
        /// the return value.
        /// </summary>
        public static bool TryGetApplicationObjectIdentifier(this IEnumerable<Claim> claims, out Guid applicationObjectId)
        {
            if (claims.IsApplicationClaim())
            {
                var c = claims.FirstOrDefault(c => c.Type == Claims.Oid || c.Type == Claims.ObjectIdentifier);
                if (c is not null)
                {
                    applicationObjectId = Guid.Parse(c.Value);
                    return true;
                }
            }

            applicationObjectId = Guid.NewGuid();
            return false;
        }

        public static bool TryGetTfp(this IEnumerable<Claim> claims, [NotNullWhen(true)] out string? tfp)
        {
            var ct = claims.FirstOrDefault(c => c.Type == "tfp");

            if (ct is not null)
            {
                tfp = ct.Value;
                return true;
            }

            tfp = null;
            return false;
        }

        /// <summary>
        /// Matches propertyName exactly as a claim type and returns the value of the first matching
        /// claim.
        /// </summary>
        public static bool TryGetPropertyByName(this IEnumerable<Claim> claims, string propertyName, [NotNullWhen(true)] out string? userName)
        {
            var ct = claims.FirstOrDefault(c=>c.Type== propertyName);

            if (ct is not null)
            {
                userName = ct.Value;
                return true;
            }

            userName = null;
            return false;
        }

        public static bool TryGetUserName(this IEnumerable<Claim> claims, [NotNullWhen(true)] out string? userName)
        {
            var ct = claims.FirstOrDefault(c => c.Type == "name");

            if(ct is not null)
            {
                userName = ct.Value;
                return true;
            }

            userName = null;
            return false;
            
        }

        public static bool TryGetUserEmail(this IEnumerable<Claim> claims, [NotNullWhen(true)] out string? userEmail)
        {
            var ct = claims.FirstOrDefault(c => c.Type == "emails");

            if (ct is not null)
            {
                userEmail = ct.Value;
                return true;
            }

            userEmail = null;
            return false;
        }

        /// <summary>
        /// Returns Uri.Authority, the host plus any non-default port; e.g. an issuer with host h on
        /// port 8443 gives "h:8443". A relative or malformed iss value gives false.
        /// </summary>
        public static bool TryGetEnvironment(this IEnumerable<Claim> claims, [NotNullWhen(true)] out string? environment)
        {
            var ct = claims.FirstOrDefault(c => c.Type == "iss");

            if (ct is not null && Uri.TryCreate(ct.Value, UriKind.Absolute, out var uri))
            {
                environment = uri.Authority;
                return true;
            }

            environment = null;
            return false;
        }

        /// <summary>
        /// For app tokens the oid in the result is the application id, because
        /// TryGetObjectIdentifier switches to that id for them.
        /// </summary>
        public static (Guid oid, Guid tenantId) GetSelmelixDeviceInformation(this IEnumerable<Claim> claims)
        {
            if (claims.TryGetObjectIdentifier(out var oid) && claims.TryGetTenantId(out var tenantId))
            {
                return (oid, tenantId);
            }
            else
            {
                throw new ArgumentException("Invalid device claims provided.");
            }
        }
        /// <summary>
        /// App tokens delegate to TryGetApplicationId, so oid holds the appid/azp value; other
        /// tokens read the first Oid or ObjectIdentifier claim. Both paths use Guid.Parse and throw
        /// on a malformed value.
        /// </summary>
        public static bool TryGetObjectIdentifier(this IEnumerable<Claim> claims, out Guid oid)
        {
            if (claims.IsApplicationClaim())
            {
                return claims.TryGetApplicationId(out oid);
            }
            else
            {
                var c = claims.FirstOrDefault(c => c.Type == Claims.Oid || c.Type == Claims.ObjectIdentifier);

                if (c is not null)
                {
                    oid = Guid.Parse(c.Value);
                    return true;
                }
                else
                {
                    oid = default(Guid);
                    return false;
                }
            }
        }

        /// <summary>
        /// Tries three sources and returns the first that succeeds: a TenantId/Tid claim, then the
        /// identity-provider URI, then the issuer URI. For a path like /{guid}/v2.0, Segments[1] is
        /// "{guid}/", so the slash is removed before parsing.
        /// </summary>
        public static bool TryGetTenantId(this IEnumerable<Claim> claims, out Guid tenantId)
        {
            var tid = claims.FirstOrDefault(c => c.Type == Claims.TenantId || c.Type == Claims.Tid);

            if (tid is not null && Guid.TryParse(tid.Value, out Guid a))
            {
                tenantId = a;
                return true;
            }

            // A tid value that is not a GUID falls through to this point instead of throwing.
            var idp = claims.FirstOrDefault(c => c.Type == Claims.IdentityProvider);

            if (idp is not null && Uri.TryCreate(idp.Value, UriKind.Absolute, out var idpUri) && idpUri.Segments.Length > 1 && Guid.TryParse(idpUri.Segments[1].Replace("/", string.Empty), out Guid b))
            {
                tenantId = b;
                return true;
            }

            var iss = claims.FirstOrDefault(c => c.Type == Claims.Iss);

            if (iss is not null && Uri.TryCreate(iss.Value, UriKind.Absolute, out var issUri) && issUri.Segments.Length > 1 && Guid.TryParse(issUri.Segments[1].Replace("/", string.Empty), out Guid c))
            {
                tenantId = c;
                return true;
            }

            tenantId = default(Guid);
            return false;
        }
    }
}
