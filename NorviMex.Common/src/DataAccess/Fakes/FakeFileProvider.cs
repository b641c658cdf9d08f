/*
 * Stands in for file storage, with both download and upload throwing NotImplementedException at
 * the call, so any fakes-mode path that reaches file transfer fails immediately.
 */
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Responses;
using System.IO;
using System.Threading.Tasks;

namespace NorviMex.Common.DataAccess.Fakes
{
    public class FakeFileProvider : IFileProvider
    {
        public Task<Stream> DownloadFileAsStreamAsync(string filename, FileContainer container)
        {
            throw new System.NotImplementedException();
        }

        public Task<FileUploadResponse> UploadFileAsync(Stream fileStream, string filename, FileContainer container)
        {
            throw new System.NotImplementedException();
        }
    }
}
