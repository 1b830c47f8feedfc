/*
 * Checks DER rules recursively. Every top-level value is read under DER, and each constructed one
 * has its contents checked the same way. Any failure becomes a CryptographicException.
 */
namespace System.Security.Cryptography.Asn1
{
    using System.Formats.Asn1;
    using Torrinix.Resources;

    internal static class Helpers
    {
        /// <summary>
        /// Checks that the value, and every constructed value inside it, is well-formed DER.
        /// </summary>
        internal static void ValidateDer(ReadOnlyMemory<byte> encodedValue)
        {
            try
            {
                var reader = new AsnReader(encodedValue, AsnEncodingRules.DER);
                // The input may hold several values one after another, and all of them are
                // checked.
                while (reader.HasData)
                {
                    Asn1Tag tag = reader.PeekTag();
                    ReadOnlyMemory<byte> value = reader.ReadEncodedValue();
                    if (tag.IsConstructed)
                    {
                        // Re-reads the value only to locate its contents. The contents of
                        // primitive values are not looked into.
                        AsnDecoder.ReadEncodedValue(value.Span, AsnEncodingRules.DER, out int contentOffset, out int contentLength, out _);
                        ValidateDer(value.Slice(contentOffset, contentLength));
                    }
                }
            }
            catch (AsnContentException e)
            {
                throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
            }
        }
    }
}
