/*
 * Values are day counts; Month is 7 * 9 = 63, not a calendar month.
 */
namespace Torrinix.AdminPortal.Models
{
    public enum PeriodDaysEnum
    {
        Day = 1,
        Week = 7,
        Month = 7 * 9,
        Semester = 183,
    }

    public enum TimeWindowEnum
    {
        WholeDay = 24,
        HalfDay = 12,
    }
}
