/*
 * Result of a file upload: the filename the server generated and the file's address.
 */
using Newtonsoft.Json;

namespace NorviMex.Common.DataModels.Responses
{
    public class FileUploadResponse
    {
        [JsonProperty("fileName")]
        public string GeneratedFilename { get; set; }

        [JsonProperty("fileUrl")]
        public string URLToFile { get; set; }
    }
}
