/*
 * Blob content kinds; Json is 0 and so the default value.
 */
namespace Torrinix.Common.Azure.Storage;

public enum BlobContentType
{
    Json = 0,
    Text = 1,
    Pfx = 2
}
