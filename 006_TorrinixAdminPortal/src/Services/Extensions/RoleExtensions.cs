/*
 * Converts between the portal's UserRole flags and the authorization RoleQualifier values, and
 * answers role checks on combined flags. Roles are bit sets: add and remove sets come from AND and
 * XOR, and checks test bits. Splitting walks a fixed list of four roles, so any other bit, such as
 * ApplicationAdmin, is dropped when splitting or converting back.
 */
using Torrinix.AdminPortal.Models;
using Torrinix.AdminPortal.Models.Resources;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.Linq;
using CG = Torrinix.Actors.Authorization;


namespace Torrinix.AdminPortal.Services.Extensions
{
	public static partial class RoleExtensions
	{
		public static UserRole GetRolesToAdd(this UserRole originalRole, UserRole modifiedRole)
		{
			// Example: original Reader|Contributor and modified Contributor|Administrator share
			// Contributor. So Administrator is added here, and GetRolesToRemove removes Reader.
			var commonRole = originalRole & modifiedRole;

			return modifiedRole ^ commonRole;
		}

		public static UserRole GetRolesToRemove(this UserRole originalRole, UserRole modifiedRole)
		{
			var commonRole = originalRole & modifiedRole;

			return originalRole ^ commonRole;
		}

		public static string GetUserRoleString(this UserRole role, IStringLocalizer<SelmelixResources> loc)
		{
			var result = new List<string>();

			// Display order is Administrator, Contributor, Reader, ValidUser; None gives an empty
			// string.
			if (IsRole(role, UserRole.Administrator))
			{
				result.Add(loc["common.userrole.Administrator"]);
			}

			if (IsRole(role, UserRole.Contributor))
			{
				result.Add(loc["common.userrole.Contributor"]);
			}

			if (IsRole(role, UserRole.Reader))
			{
				result.Add(loc["common.userrole.Reader"]);
			}

			if (IsRole(role, UserRole.ValidUser))
			{
				result.Add(loc["common.userrole.ValidUser"]);
			}

			return string.Join(", ", result);
		}

		public static bool IsAdmin(this UserRole src)
		{
			// Any one of the tested bits is enough here, whereas IsRole needs every bit of wanted.
			return ((src & UserRole.Administrator) > 0);
		}

		public static bool IsContributorOrAdmin(this UserRole src)
		{
			return ((src & (UserRole.Contributor | UserRole.Administrator)) > 0);
		}

		public static bool IsGroupOrSupportAdmin(this Guid id, Dictionary<Guid, UserRole>? roleByGroupId)
		{
			// A null map, an empty id or an id missing from the map gives false before any role is
			// read.
			if (roleByGroupId is null || id == Guid.Empty || !roleByGroupId.TryGetValue(id, out var _))
			{
				return false;
			}

			var isAdmin = roleByGroupId.TryGetValue(id, out var userRole);

			return isAdmin && IsRole(userRole, UserRole.Administrator);
		}

		public static bool IsReaderContributorOrAdmin(this UserRole src)
		{
			return ((src & (UserRole.Reader | UserRole.Contributor | UserRole.Administrator)) > 0);
		}

		public static bool IsRole(this UserRole src, UserRole wanted)
		{
			// When wanted has several bits, each one must be present in src.
			return ((src & wanted) == wanted);
		}

		public static UserRole ToCombinedUserRole(this IEnumerable<UserRole> urs)
		{
			// An empty sequence yields None.
			return urs.Aggregate(UserRole.None, (current, next) => current = current | next);
		}

		public static UserRole ToUserRole(this IEnumerable<CG.RoleQualifier> rqs)
		{
			return rqs.Aggregate(UserRole.None, (current, next) => current | ToUserRole(next));
		}

		/// <summary>
		/// Administrator also gives ApplicationAdmin: in the application roles of the connect response it
		/// is the application's administrator; elsewhere the extra bit is never turned into a role.
		/// </summary>
		public static UserRole ToUserRole(this CG.RoleQualifier rq)
		{
			// Unknown qualifiers map to None and so add nothing when aggregated.
			return rq switch
			{
				CG.RoleQualifier.ValidUser => UserRole.ValidUser,
				CG.RoleQualifier.Reader => UserRole.Reader,
				CG.RoleQualifier.Contributor => UserRole.Contributor,
				CG.RoleQualifier.Administrator => UserRole.Administrator | UserRole.ApplicationAdmin,
				_ => UserRole.None,
			};
		}

		public static IEnumerable<CG.RoleQualifier> ToRoleQualifier(this UserRole userRole) => MultiRole(userRole);

		public static IEnumerable<UserRole> ToSplittedRole(this UserRole userRole) => SplitRoles(userRole);

		private static IEnumerable<CG.RoleQualifier> MultiRole(UserRole userRole)
		{
			// Order here is Administrator, Reader, Contributor, ValidUser, unlike the display
			// order in GetUserRoleString.
			var roles = new List<CG.RoleQualifier>();

			if (IsRole(userRole, UserRole.Administrator))
			{
				roles.Add(CG.RoleQualifier.Administrator);
			}
			if (IsRole(userRole, UserRole.Reader))
			{
				roles.Add(CG.RoleQualifier.Reader);
			}
			if (IsRole(userRole, UserRole.Contributor))
			{
				roles.Add(CG.RoleQualifier.Contributor);
			}
			if (IsRole(userRole, UserRole.ValidUser))
			{
				roles.Add(CG.RoleQualifier.ValidUser);
			}

			return roles;
		}
		/// <summary>
		/// Same bit walk as MultiRole, yielding single-flag UserRole values.
		/// </summary>
		private static IEnumerable<UserRole> SplitRoles(UserRole userRole)
		{
			var roles = new List<UserRole>();

			if (IsRole(userRole, UserRole.Administrator))
			{
				roles.Add(UserRole.Administrator);
			}
			if (IsRole(userRole, UserRole.Reader))
			{
				roles.Add(UserRole.Reader);
			}
			if (IsRole(userRole, UserRole.Contributor))
			{
				roles.Add(UserRole.Contributor);
			}
			if (IsRole(userRole, UserRole.ValidUser))
			{
				roles.Add(UserRole.ValidUser);
			}

			return roles;
		}
	}
}
