namespace Torrinix
{
    /// <summary>
    /// Static class for default constants.
    /// </summary>
    public static class Constants
    {
        #region Properties

        /// <summary>
        /// Default locale
        /// </summary>
        public const string DefaultLocale = "en-US";

        /// <summary>
        /// French locale
        /// </summary>
        public const string FrenchLocale = "fr-CA";

        /// <summary>
        /// Default time zone
        /// </summary>
        public const string DefaultTimeZone = "America/Toronto";

        /// <summary>
        /// Default Latitude from where the project is located in Montreal
        /// </summary>
        public const double DefaultLatitude = 45.49997;

        /// <summary>
        /// Default Longitude from where the project is located in Montreal
        /// </summary>
        public const double DefaultLongitude = -73.65164;

        /// <summary>
        /// Default state of charge at which we still can charge but only discharge of excedent power
        /// </summary>
        public const decimal DefaultEssPowerReserveSoC = 20.0m;

        #endregion
    }
}
