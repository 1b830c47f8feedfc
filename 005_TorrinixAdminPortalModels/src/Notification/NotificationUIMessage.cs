/*
 * Base notification model that places its DateTime into today, yesterday or another day, measured
 * against SystemTime.Now.
 */
using static Torrinix.AdminPortal.Utils.SystemTime;

namespace Torrinix.AdminPortal.Models.Notification;

public abstract class NotificationUIMessage
{
    public NotificationUIMessage()
    {
        ActorName = string.Empty;
    }

    public DateTime DateTime { get; set; }

    /// <summary>
    /// Compares calendar dates only. With Now on the 3rd, any time on the 2nd gives YESTERDAY,
    /// while the 1st or any future date gives OTHER_DAY.
    /// </summary>
    public DayType DayType
    {
        get
        {
            bool isToday = DateTime.Date == Now().Date;
            bool isYesterday = DateTime.Date == Now().Date.AddDays(-1);

            if (isToday)
            {
                return DayType.TODAY;
            }

            if (isYesterday)
            {
                return DayType.YESTERDAY;
            }

            return DayType.OTHER_DAY;
        }
    }

    public string ActorName { get; set; }
}
