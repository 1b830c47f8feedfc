/*
 * Narrows support companies by name and sorts them by creation date or by name. Filter returns the
 * input untouched when IsNull is true. Otherwise it builds a lazy LINQ query that runs only when
 * it is enumerated.
 */
using Torrinix.AdminPortal.Utils.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Torrinix.AdminPortal.Models.Filters
{
    public class SupportFilter : BaseFilter<SupportCompany>
    {
        /// <summary>
        /// Defaults to false, so a new filter sorts newest first and IsNull is false.
        /// </summary>
        public bool? IsDateCreatedAsc { get; set; } = false;
        public bool? IsNameAsc { get; set; }
        public string? Name { get; set; }

        public override IEnumerable<SupportCompany> Filter(IEnumerable<SupportCompany> companies)
        {
            IEnumerable<SupportCompany> filteredList = companies;

            if (!IsNull())
            {
                // A name of one or two characters is ignored; three or more characters narrow the
                // list.
                if (Name != null && Name.Length > 2)
                {
                    filteredList = filteredList.Where(g => g.Name.ContainsComplex(Name));
                }

                if (IsDateCreatedAsc != null)
                {
                    filteredList = IsDateCreatedAsc!.Value ?
                        filteredList.OrderBy(g => g.CreationDate) :
                        filteredList.OrderByDescending(g => g.CreationDate);
                }

                // Applied after the date sort, this makes name the primary order. Because LINQ
                // sorting is stable, equal names keep their date order.
                if (IsNameAsc != null)
                {
                    filteredList = IsNameAsc!.Value ?
                        filteredList.OrderBy(g => g.Name) :
                        filteredList.OrderByDescending(g => g.Name);
                }
            }

            return filteredList;
        }

        public override bool IsNull()
        {
            return string.IsNullOrWhiteSpace(this.Name) && this.IsNameAsc == null && this.IsDateCreatedAsc == null;
        }
    }
}
