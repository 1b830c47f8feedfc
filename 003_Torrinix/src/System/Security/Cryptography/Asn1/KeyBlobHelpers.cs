namespace System.Security.Cryptography.Asn1
{
    using Torrinix.Resources;

    /// <summary>
    /// Turns DER INTEGER contents into the unsigned big-endian form that <see cref="ECCurve"/> takes.
    /// </summary>
    internal static class KeyBlobHelpers
    {
        /// <summary>
        /// Drops the sign byte or pads with leading zeros to exactly <paramref name="length"/> bytes.
        /// </summary>
        internal static byte[] ToUnsignedIntegerBytes(this ReadOnlyMemory<byte> memory, int length)
        {
            ReadOnlySpan<byte> span = memory.Span;
            if (span.Length == length)
            {
                return span.ToArray();
            }

            if (span.Length == length + 1 && span[0] == 0)
            {
                return span.Slice(1).ToArray();
            }

            if (span.Length > length)
            {
                throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
            }

            byte[] target = new byte[length];
            span.CopyTo(target.AsSpan(length - span.Length));
            return target;
        }

        /// <summary>
        /// Drops the sign byte only.
        /// </summary>
        internal static byte[] ToUnsignedIntegerBytes(this ReadOnlyMemory<byte> memory)
        {
            ReadOnlySpan<byte> span = memory.Span;
            return span.Length > 1 && span[0] == 0 ? span.Slice(1).ToArray() : span.ToArray();
        }
    }
}
