/*
 * Copies a support company's IsDefault into its configuration through a nondestructive
 * with-expression.
 */
namespace Torrinix.Actors.Companies.Support;

internal static class SupportCompanyHelper
{
    internal static SupportCompany SetIsDefaultInConfiguration( this ISupportCompany supportCompany )
    {
        // The casts require the concrete SupportCompany and SupportCompanyConfiguration records.
        if (supportCompany.Configuration == null)
            return (SupportCompany)supportCompany;

        return (SupportCompany)supportCompany with
        {
            Configuration = ( (SupportCompanyConfiguration)supportCompany.Configuration ) with
            {
                IsDefault = supportCompany.IsDefault
            },
        };
    }
}
