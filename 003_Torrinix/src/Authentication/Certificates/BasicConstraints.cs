/*
 * Settable data holder for certificate basic-constraints values; nothing here validates a property
 * or links it to another.
 */
namespace Torrinix.Authentication.Certificates
{
    public class BasicConstraints
    {
        public bool CertificateAuthority { get; set; }
        public bool Critical { get; set; }
        public bool HasPathLengthConstraint { get; set; }
        public int PathLengthConstraint { get; set; }
    }
}
