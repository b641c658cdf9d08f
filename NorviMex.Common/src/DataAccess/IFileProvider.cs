using System;
using System.Threading.Tasks;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Responses;
using System.IO;
using NorviMex.Common.DataModels;


namespace NorviMex.Common.DataAccess
{
	/// <summary>
	/// Provides a way for Uploading/Downloading files to/from the NorviMex service.
	/// </summary>
	public interface IFileProvider
	{
		/// <summary>
		/// Uploads the file, given as a Stream.
		/// </summary>
		/// <param name="fileStream">File stream.</param>
		/// <param name="filename">Target filename.</param>
		/// <param name="container">Destination container for the file.</param>
		Task<FileUploadResponse> UploadFileAsync(Stream fileStream, String filename, FileContainer container);

		/// <summary>
		/// Downloads a given file from the service.
		/// </summary>
		/// <param name="filename">filename</param>
		/// <param name="container">Key container, provided as a way for clustering files
		/// in groups (i.e. exhibitors, news...)</param>
		Task<Stream> DownloadFileAsStreamAsync(String filename, FileContainer container);
	}
}
