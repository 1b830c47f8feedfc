/*
 * Support subscription whose UpdateInfo starts as a request built from three zero arguments rather
 * than null.
 */
using Torrinix.Actors.Companies.Support.Requests;

namespace Torrinix.AdminPortal.Models.Notification;

public class SubscriptionInfoSupport:SubscriptionInfo
{
    public SubscriptionInfoSupport(Guid id, string actorName):base(id, actorName)
    {
    }

    public SupportCompanyDevicesUpdatedRequest UpdateInfo { get; set; } = new(0,0,0);
}
