/*
 * Returns a copy of an Address with the chosen fields replaced and FullAddress rebuilt from the
 * resulting parts; the original record stays as it was because the result comes from a with
 * expression.
 */
using System;
using System.Linq;

namespace Torrinix.GeoEncoding.Azure;

/// <summary>
/// Extension methods for the Address type.
/// </summary>
public static class AddressExtensions
{    
    public static Address Update(this Address address, string? country = default, string? state = default, string? postalCode = default, string? city = default, string? streetName = default, string? streetNumber = default)
    {
            // A null argument keeps the current value, but an empty string overwrites the field
            // and is later left out of FullAddress.
            country ??= address.Country;
            state ??= address.CountrySubdivision;
            city ??= address.Municipality;
            postalCode ??= address.PostalCode;
            streetName ??= address.StreetName;
            streetNumber ??= address.StreetNumber;

            if (!string.IsNullOrEmpty(city))
            {
                // Only the text before the first comma is kept, so "Springfield, Downtown" becomes
                // "Springfield", and that trimmed value is also stored in Municipality.
                city = city.Contains(',') ? city.Split(',')[0] : city;
            }
            
            // Construct FullAddress
            var addressParts = new[]
            {
                string.Join(" ", new[] { streetNumber, streetName }.Where(s => !string.IsNullOrEmpty(s))),
                city,
                string.Join(" ", new[] { state, postalCode }.Where(s => !string.IsNullOrEmpty(s))),
                country
            };
            // Empty parts are skipped so no stray separators appear: number 12, street Main, city
            // Oslo, no state, postal 0150 and country Norway give "12 Main, Oslo, 0150, Norway".
            var fullAddress = string.Join(", ", addressParts.Where(s => !string.IsNullOrEmpty(s)));

            // Return the updated Address
            return  address with
            {
                Country = country,
                CountrySubdivision = state,
                Municipality = city,
                PostalCode = postalCode,
                FullAddress = fullAddress,
                StreetName = streetName,
                StreetNumber = streetNumber
            };
    }
}
