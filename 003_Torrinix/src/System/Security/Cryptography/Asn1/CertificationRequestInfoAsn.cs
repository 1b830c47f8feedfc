namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using System.Numerics;

    /// <summary>
    /// Value form of the CertificationRequestInfo SEQUENCE (PKCS #10): version, subject name
    /// (kept encoded), subject public key and the [0] attribute set (kept encoded).
    /// </summary>
    internal struct CertificationRequestInfoAsn
    {
        internal BigInteger Version;
        internal ReadOnlyMemory<byte> Subject;
        internal SubjectPublicKeyInfoAsn SubjectPublicKeyInfo;
        internal ReadOnlyMemory<byte> Attributes;

        internal static void Decode(ref AsnValueReader reader, ReadOnlyMemory<byte> rebind, out CertificationRequestInfoAsn decoded)
        {
            decoded = default;
            AsnValueReader sequenceReader = reader.ReadSequence();
            decoded.Version = sequenceReader.ReadInteger();
            decoded.Subject = sequenceReader.ReadEncodedValue().ToArray();
            SubjectPublicKeyInfoAsn.Decode(ref sequenceReader, rebind, out decoded.SubjectPublicKeyInfo);
            decoded.Attributes = sequenceReader.ReadEncodedValue().ToArray();
            sequenceReader.ThrowIfNotEmpty();
        }
    }
}
