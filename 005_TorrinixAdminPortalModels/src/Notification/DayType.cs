/*
 * Classifies a day as today, yesterday or any other day.
 */
namespace Torrinix.AdminPortal.Models.Notification
{
    public enum DayType
    {
        TODAY,
        YESTERDAY,
        OTHER_DAY
    }
}
