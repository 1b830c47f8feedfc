/*
 * Validates a SupportCompany with FluentValidation and also offers a per-property check for form
 * components. The constructor registers rules on each field, some using localized messages.
 * Several rules call private predicates that check email and URL shape or invert a shared
 * malicious-content check. ValidateValue runs the same rules limited to one named property and
 * returns that property's error messages.
 */
using FluentValidation;
using Torrinix.AdminPortal.Models;
using Microsoft.Extensions.Localization;
using System.Net.Mail;
using Torrinix.AdminPortal.Utils.Extensions;

namespace Torrinix.AdminPortal.Shared.Validation
{
    public class SupportCompanyFluentValidator : AbstractValidator<SupportCompany>
    {
        public SupportCompanyFluentValidator(IStringLocalizer<Torrinix.AdminPortal.Models.Resources.SelmelixResources> loc)
        {
            RuleFor(x => x.Name)
                    .NotEmpty().WithMessage("Required")
                    .Must(HasNoMaliciousContent).WithMessage((string)loc["supportCompanyNameInvalid"])
                    .Length(1, 30);

            RuleFor(x => x.ContactNumber)
               .NotEmpty()
               .Length(1, 15)
               .Matches(@"^\d{3}-\d{3}-\d{4}$").WithMessage("Format should be xxx-xxx-xxxx.");

            RuleFor(x => x.WebSite)
               .NotEmpty().WithMessage("Required")
               .Length(1, 40)
               .Must(BeAValidUrl).WithMessage("Invalid URL.");

            RuleFor(x => x.Email)
                   .NotEmpty().WithMessage("Required")
                   .Length(1, 50)
                   .Must(BeAValidEmail).WithMessage("Invalid Email.");

            // Department has no emptiness or length rule; the content check is its only rule.
            RuleFor(x => x.Department)
               .Must(HasNoMaliciousContent).WithMessage((string)loc["supportCompanyDepartmentNameInvalid"]);

            RuleFor(x => x.Description)
               .Length(0, 50)
               .Must(HasNoMaliciousContent).WithMessage((string)loc["supportCompanyDescriptionInvalid"]);

        }

        public Func<object, string, Task<IEnumerable<string>>> ValidateValue => async (model, propertyName) =>
        {
            // The model is cast to SupportCompany, so another type throws InvalidCastException.
            // IncludeProperties limits execution to rules for a name such as "Email".
            var result = await ValidateAsync(ValidationContext<SupportCompany>.CreateWithOptions((SupportCompany)model, x => x.IncludeProperties(propertyName)));
            if (result.IsValid)
                return Array.Empty<string>();
            return result.Errors.Select(e => e.ErrorMessage);
        };

        private bool BeAValidEmail(string emailStr)
        {
            // Check if emailStr is null or empty or whitespace
            if (string.IsNullOrWhiteSpace(emailStr))
            {
                return false;
            }

            // Check if emailStr ends with a dot
            if (emailStr.EndsWith('.'))
            {
                return false;
            }

            // Check if the email format is valid
            return MailAddress.TryCreate(emailStr, out _);
        }

        private bool BeAValidUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return false;
            }

            if (url.Contains(".") == false)
            {            
                return false;
            }

            if (url.EndsWith('.'))
            {            
                return false;
            }

            if (url.ToLower().StartsWith("http") == false)
            {
                // try to complete
                url = "https://" + url;
            }
            return Uri.TryCreate(url, UriKind.Absolute, out _);
        }

        private bool HasNoMaliciousContent(string content)
        {
            // Inverts the shared check so that Must passes when no malicious content is found.
            return !StringExtensions.HasMaliciousContent(content);
        }



    }

}
