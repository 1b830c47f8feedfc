/*
 * Holds a customer's name and phone number as read from JSON.
 */
using System.Diagnostics.CodeAnalysis;

namespace Torrinix.AdminPortal.Models
{
    [SuppressMessage("ReSharper", "InconsistentNaming", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "IdentifierTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "StringLiteralTypo", Justification = "matches k8s model")]
    [SuppressMessage("ReSharper", "UnusedMember.Global", Justification = "deserialized with System.Text.Json")]
    [SuppressMessage("ReSharper", "UnusedAutoPropertyAccessor.Global", Justification = "deserialized with System.Text.Json")]
    public class Customer
    {
        /// <summary>
        /// Neither property has an initializer, so each is null until it is set or deserialized.
        /// </summary>
        public string Name { get; set; }
        public string Phone { get; set; }
    }
}
