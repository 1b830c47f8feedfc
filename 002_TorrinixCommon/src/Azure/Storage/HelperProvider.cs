/*
 * Turns a storage connection string into a shared-key credential built from its AccountName and
 * AccountKey settings.
 */
using Azure.Storage;

namespace Torrinix.Common.Azure.Storage;

internal static class HelperProvider
{
    public static StorageSharedKeyCredential StorageSharedKeyCredentialFromConnectionString(string connectionString)
    {
        // Only the first '=' splits name from value, so a key ending in "==" padding survives the
        // rejoin; a repeated setting name makes ToDictionary throw.
        var settingParts = connectionString.Split(';')
            .Select(v => v.Split('='))
            .ToDictionary(p => p[0], p => string.Join("=", p, 1, p.Length - 1));

        return new StorageSharedKeyCredential(settingParts["AccountName"], settingParts["AccountKey"]);
    }
}
