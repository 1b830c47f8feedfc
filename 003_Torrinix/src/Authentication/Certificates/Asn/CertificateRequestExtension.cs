/*
 * Decodes a DER-encoded certification request whose public key is elliptic-curve, checks its
 * self-signature, and returns a CertificateRequest with the same subject and key. Decode parses
 * the structure and rebuilds ECParameters through FromECPublicKey. It builds the result only after
 * VerifySignature accepts the signature over the raw request-info bytes. A curve comes either from
 * a named OID or from explicit domain parameters, which GetSpecifiedECCurveCore turns into a prime
 * or characteristic-2 ECCurve. The checks written here throw CryptographicException.
 */
using System.Buffers;
using System.Collections;
using System.Formats.Asn1;
using System.Security.Cryptography;
using System.Security.Cryptography.Asn1;
using System.Security.Cryptography.X509Certificates;
using Torrinix.Resources;
namespace Torrinix.Authentication.Certificates.Asn;
public static class CertificateRequestExtension
{
	public static CertificateRequest Decode(ReadOnlyMemory<byte> encoded)
	{
		// The request is decoded under DER rules, and the signature algorithm's optional
		// parameters, when present, are also checked to be valid DER.
		var asnCertificationRequest = CertificationRequestAsn.Decode(encoded, AsnEncodingRules.DER);
		if (asnCertificationRequest.SignatureAlgorithm.Parameters.HasValue)
		{
			Helpers.ValidateDer(asnCertificationRequest.SignatureAlgorithm.Parameters.GetValueOrDefault());
		}
		SubjectPublicKeyInfoAsn spki = asnCertificationRequest.CertificationRequestInfo.SubjectPublicKeyInfo;
		// This throws if the key's algorithm has no parameters or the key is not an uncompressed
		// point, and it takes the curve from those parameters.
		FromECPublicKey(spki.SubjectPublicKey, spki.Algorithm, out ECParameters ecParameters);
		using (var ecDsa = ECDsa.Create(ecParameters))
		{
			// The signature is checked before the request is built, so a request whose signature
			// fails never yields a CertificateRequest. The new request uses SHA-256 whatever hash
			// the signature used.
			VerifySignature(encoded, ecDsa);
			return new CertificateRequest(new X500DistinguishedName(asnCertificationRequest.CertificationRequestInfo.Subject.ToArray()), ecDsa, HashAlgorithmName.SHA256);
		}
	}
	/// <summary>
	/// The encoding is read again by hand because the signature covers the exact bytes of the
	/// request-info element, tag and length included, and ReadEncodedValue returns those bytes.
	/// Only the three listed ECDSA algorithm OIDs are accepted, and each one picks its hash.
	/// </summary>
	private static void VerifySignature(ReadOnlyMemory<byte> encoded, ECDsa ecDsa)
	{
		var reader = new AsnReader(encoded, AsnEncodingRules.DER);
		AsnReader requestReader = reader.ReadSequence();
		ReadOnlyMemory<byte> requestInfo = requestReader.ReadEncodedValue();
		AsnReader algorithmReader = requestReader.ReadSequence();
		HashAlgorithmName hashAlgorithm = algorithmReader.ReadObjectIdentifier() switch
		{
			"1.2.840.10045.4.3.2" => HashAlgorithmName.SHA256,
			"1.2.840.10045.4.3.3" => HashAlgorithmName.SHA384,
			"1.2.840.10045.4.3.4" => HashAlgorithmName.SHA512,
			_ => throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding)
		};
		// The signature is a BIT STRING holding a DER SEQUENCE of r and s. Any unused bits make it
		// invalid, the same as a failed verification.
		byte[] signature = requestReader.ReadBitString(out int unusedBitCount);
		if (unusedBitCount != 0 || !ecDsa.VerifyData(requestInfo.Span, signature, hashAlgorithm, DSASignatureFormat.Rfc3279DerSequence))
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
	}
	/// <summary>
	/// Builds ECParameters from an uncompressed point: one prefix byte, then X and Y of equal
	/// length, so the total length must be odd. For a 65-byte key, halfLen is 65 / 2 = 32, X takes
	/// bytes 1 to 32 and Y takes bytes 33 to 64. Validate then rejects an inconsistent result.
	/// </summary>
	private static void FromECPublicKey(ReadOnlyMemory<byte> key, in AlgorithmIdentifierAsn algId, out ECParameters ret)
	{
		static ECCurve GetCurve(ECDomainParameters domainParameters)
		{
			// Explicit parameters win over a named curve, and with neither present this throws.
			// The three common curve OIDs map to shared Oid instances, while any other OID string
			// is wrapped in a new Oid with no friendly name.
			if (domainParameters.Specified.HasValue)
			{
				return GetSpecifiedECCurve(domainParameters.Specified.GetValueOrDefault());
			}
			else if (domainParameters.Named is null)
			{
				throw new CryptographicException(Strings.Cryptography_ECC_NamedCurvesOnly);
			}
			else
			{
				var oid = domainParameters.Named switch
				{
					Oids.secp256r1 => Oids.secp256r1Oid,
					Oids.secp384r1 => Oids.secp384r1Oid,
					Oids.secp521r1 => Oids.secp521r1Oid,
					_ => new Oid(domainParameters.Named, null)
				};
				return ECCurve.CreateFromOid(oid);
			}
		}
		if (!algId.Parameters.HasValue)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		ReadOnlySpan<byte> publicKey = key.Span;
		// An empty key, and any point not starting with 0x04 (compressed points included), is
		// rejected before any slicing.
		if (publicKey.Length == 0)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		if (publicKey[0] != 0x04)
		{
			throw new CryptographicException(Strings.Cryptography_NotValidPublicOrPrivateKey);
		}
		if (((uint)publicKey.Length & 1U) != 1)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		int halfLen = publicKey.Length / 2;
		ECDomainParameters ecParameters = ECDomainParameters.Decode(algId.Parameters.GetValueOrDefault(), AsnEncodingRules.DER);
		ret = new()
		{
			Curve = GetCurve(ecParameters),
			Q =
			{
				X = publicKey.Slice(1, halfLen).ToArray(),
				Y = publicKey.Slice(1 + halfLen).ToArray()
			}
		};
		ret.Validate();
	}
	/// <summary>
	/// ASN.1 content errors from parsing the field parameters become CryptographicException, so
	/// callers see one exception type.
	/// </summary>
	private static ECCurve GetSpecifiedECCurve(SpecifiedECDomain specifiedParameters)
	{
		try
		{
			return GetSpecifiedECCurveCore(specifiedParameters);
		}
		catch (AsnContentException e)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding, e);
		}
	}
	private static ECCurve GetSpecifiedECCurveCore(SpecifiedECDomain specifiedParameters)
	{
		// Only versions 1 to 3 are accepted, and any version above 1 must carry a curve seed.
		if (specifiedParameters.Version is < 1 or > 3)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		if (specifiedParameters.Version > 1 && specifiedParameters.Curve.Seed is null)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		byte[] fieldOverride;
		bool isPrimeCurve;
		switch (specifiedParameters.FieldID.FieldType)
		{
			case "1.2.840.10045.1.1":
				{
					isPrimeCurve = true;
					// In a prime field the parameters hold a single INTEGER, the prime. A leading
					// 0x00 sign byte is dropped so the stored prime is unsigned big-endian, so 00
					// FF ... becomes FF ....
					var primeReader = new AsnReader(specifiedParameters.FieldID.Parameters, AsnEncodingRules.BER);
					ReadOnlySpan<byte> primeBytes = primeReader.ReadIntegerBytes().Span;
					primeReader.ThrowIfNotEmpty();
					if (primeBytes[0] == 0x00)
					{
						primeBytes = primeBytes[1..];
					}
					if (primeBytes.Length > 82)
					{
						throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
					}
					fieldOverride = primeBytes.ToArray();
				}
				break;
			case "1.2.840.10045.1.2":
				{
					isPrimeCurve = false;
					// In a characteristic-2 field the parameters are a SEQUENCE of the degree m, a
					// basis OID and its exponents. The first basis gives one exponent k with 1 <=
					// k < m, and the second gives three with 1 <= k < j < k1 < m.
					var fieldReader = new AsnReader(specifiedParameters.FieldID.Parameters, AsnEncodingRules.BER);
					AsnReader fieldReaderReader = fieldReader.ReadSequence();
					fieldReader.ThrowIfNotEmpty();
					if (!fieldReaderReader.TryReadInt32(out int m) || m > 661 || m < 0)
					{
						throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
					}
					int k = -1;
					int j = -1;
					int k1 = -1;
					switch (fieldReaderReader.ReadObjectIdentifier())
					{
						case "1.2.840.10045.1.2.3.2":
							if (!fieldReaderReader.TryReadInt32(out k) || k >= m || k < 1)
							{
								throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
							}
							break;
						case "1.2.840.10045.1.2.3.3":
							{
								AsnReader ppBasisReader = fieldReaderReader.ReadSequence();

								if (!ppBasisReader.TryReadInt32(out k) ||
									!ppBasisReader.TryReadInt32(out j) ||
									!ppBasisReader.TryReadInt32(out k1) ||
									k < 1 || j <= k || k1 <= j || k1 >= m)
								{
									throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
								}

								ppBasisReader.ThrowIfNotEmpty();
							}
							break;
						default:
							throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
					}

					fieldReaderReader.ThrowIfNotEmpty();

					// The reduction polynomial is built as bits: x^m + x^k + 1, plus x^j and x^k1
					// when three exponents were read (otherwise j stays -1). BitArray.CopyTo puts
					// bit 0 in the low bit of byte 0, so the array is reversed to big-endian. For
					// m = 163, k = 3, j = 6 and k1 = 7 this gives 21 bytes: the first is 0x08 (bit
					// 163) and the last is 0xC9 (bits 7, 6, 3 and 0).
					var poly = new BitArray(m + 1);

					poly.Set(m, true);
					poly.Set(k, true);
					poly.Set(0, true);

					if (j > 0)
					{
						poly.Set(j, true);
						poly.Set(k1, true);
					}

					fieldOverride = new byte[(m + 7) / 8];
					poly.CopyTo(fieldOverride, 0);
					Array.Reverse(fieldOverride);
				}
				break;
			default:
				throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		var curve = new ECCurve
		{
			CurveType = isPrimeCurve ? ECCurve.ECCurveType.PrimeShortWeierstrass : ECCurve.ECCurveType.Characteristic2,
		};
		if (isPrimeCurve)
		{
			curve.Prime = fieldOverride;
		}
		else
		{
			curve.Polynomial = fieldOverride;
		}
		// A, B and the order are converted with the field byte length as the size. The base point
		// must be uncompressed, with X and Y each exactly that long.
		curve.A = specifiedParameters.Curve.A.ToUnsignedIntegerBytes(fieldOverride.Length);
		curve.B = specifiedParameters.Curve.B.ToUnsignedIntegerBytes(fieldOverride.Length);
		curve.Order = specifiedParameters.Order.ToUnsignedIntegerBytes(fieldOverride.Length);
		ReadOnlySpan<byte> cxy = specifiedParameters.Base.Span;
		if (cxy[0] != 4 || cxy.Length != 2 * fieldOverride.Length + 1)
		{
			throw new CryptographicException(Strings.Cryptography_Der_Invalid_Encoding);
		}
		curve.G.X = cxy.Slice(1, fieldOverride.Length).ToArray();
		curve.G.Y = cxy.Slice(1 + fieldOverride.Length).ToArray();
		// The cofactor is optional and stays unset when absent.
		if (specifiedParameters.Cofactor.HasValue)
		{
			curve.Cofactor = specifiedParameters.Cofactor.Value.ToUnsignedIntegerBytes();
		}
		return curve;
	}
}
