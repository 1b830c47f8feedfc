/*
 * Sorts users by one column at a time. When several directions are set, name wins over email and
 * email wins over role. With no direction set, Filter returns the input sequence as given.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torrinix.AdminPortal.Models.Filters
{
    public class UserTableFilter : BaseFilter<User>
    {
        public bool? IsEmailAsc { get; set; }
        public bool? IsNameAsc { get; set; }
        public bool? IsRoleAsc { get; set; }

        public override IEnumerable<User> Filter(IEnumerable<User> users)
        {
            if (IsNull())
            {
                return users;
            }

            if (IsNameAsc != null)
            {
                // Example: IsNameAsc false with IsEmailAsc true sorts by DisplayName descending
                // only, and the email setting is ignored.
                users = IsNameAsc.Value ? users.OrderBy(u => u.DisplayName) : users.OrderByDescending(u => u.DisplayName);
            }
            else if (IsEmailAsc != null)
            {
                users = IsEmailAsc.Value ? users.OrderBy(u => u.Email) : users.OrderByDescending(u => u.Email);
            }
            else if (IsRoleAsc != null)
            {
                users = IsRoleAsc.Value ? users.OrderBy(u => u.Role) : users.OrderByDescending(u => u.Role);
            }

            return users;
        }

        public override bool IsNull()
        {
            return this.IsNameAsc == null && this.IsEmailAsc == null && this.IsRoleAsc == null;
        }
    }
}
