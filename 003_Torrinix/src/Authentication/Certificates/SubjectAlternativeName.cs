namespace Torrinix.Authentication.Certificates;

/// <summary>
/// The subject alternative names written into a new certificate: URIs, DNS names and an e-mail
/// address. The lists start empty, so only the names that are set get written.
/// </summary>
public class SubjectAlternativeName
{
    public IEnumerable<Uri> Uris { get; set; } = new List<Uri>();

    public IList<string> DnsNames { get; set; } = new List<string>();

    public string Email { get; set; } = string.Empty;
}
