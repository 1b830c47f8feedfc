/*
 * Pairs the name a blob will have inside the zip with its downloaded response, so the zipper can
 * read the content later.
 */
using Azure;
using Azure.Storage.Blobs.Models;

namespace Torrinix.Common.Services.SelmelixGetLog;

public class SelmelixBlobFile
{
    public SelmelixBlobFile(string fileName, Response<BlobDownloadResult> response)
    {
        FileName = fileName;
        ResponseBlobDownload = response;
    }

    public string FileName { get; set; }
    public Response<BlobDownloadResult> ResponseBlobDownload { get; set; }
}
