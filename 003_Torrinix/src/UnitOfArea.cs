namespace Torrinix;

/// <summary>
/// Enumeration representing units of area measurement for physical quantities.
/// </summary>
/// <remarks>
/// This enumeration provides standardized units for area calculations and measurements
/// used throughout the Torrinix system.
/// Units are ordered from smaller to larger areas following metric and imperial conventions.
/// </remarks>
public enum UnitOfArea
{
    /// <summary>
    /// Square inch area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square inch equals the area of a square with sides of one inch length.
    /// </remarks>
    SquareInch,

    /// <summary>
    /// Square foot area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square foot equals the area of a square with sides of one foot length (144 square inches).
    /// </remarks>
    SquareFoot,

    /// <summary>
    /// Square yard area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square yard equals the area of a square with sides of one yard length (9 square feet).
    /// </remarks>
    SquareYard,

    /// <summary>
    /// Acre land area measurement unit.
    /// </summary>
    /// <remarks>
    /// One acre equals 43,560 square feet, commonly used for land measurement in agriculture and real estate.
    /// </remarks>
    Acre,

    /// <summary>
    /// Square mile area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square mile equals the area of a square with sides of one mile length (640 acres).
    /// </remarks>
    SquareMile,

    /// <summary>
    /// Square centimeter area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square centimeter equals the area of a square with sides of one centimeter length.
    /// </remarks>
    SquareCentimeter,

    /// <summary>
    /// Square meter area measurement unit.
    /// </summary>
    /// <remarks>
    /// The standard SI unit of area, equal to the area of a square with sides of one meter length (10,000 square centimeters).
    /// </remarks>
    SquareMeter,

    /// <summary>
    /// Hectare area measurement unit.
    /// </summary>
    /// <remarks>
    /// One hectare equals 10,000 square meters, commonly used for agricultural land measurement.
    /// </remarks>
    Hectare,

    /// <summary>
    /// Square kilometer area measurement unit.
    /// </summary>
    /// <remarks>
    /// One square kilometer equals the area of a square with sides of one kilometer length (1,000,000 square meters).
    /// </remarks>
    SquareKilometer
}
