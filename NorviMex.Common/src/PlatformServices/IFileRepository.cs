using System.Threading.Tasks;
using System.IO;


namespace NorviMex.Common.PlatformServices
{
	/// <summary>
	/// Interface for storing, retrieving and deleting files
	/// from storage.
	/// </summary>
	public interface IFileRepository
	{
        /// <summary>
        /// Root directory that relative filenames resolve against.
        /// </summary>
        string BasePath { get; }

        /// <summary>
        /// Stores the file contents, given as a byte array, into the local file 
        /// repository.
        /// </summary>
        /// <param name="fileContents">File contents.</param>
        /// <param name="filename">Target filename.</param>
        Task StoreFileAsync(byte[] fileContents, string filename);

        /// <summary>
        /// Stores the file, given as a readable Stream, into the local file repository.
        /// </summary>
        /// <param name="fileStream">File stream.</param>
        /// <param name="filename">Target filename.</param>
        Task StoreFileAsync(Stream fileStream, string filename);

        /// <summary>
        /// Gets the complete path to filename.
        /// </summary>
        /// <returns>The complete path to filename.</returns>
        /// <param name="filename">Filename.</param>
        string GetCompletePathToFilename(string filename);

        /// <summary>
        /// Creates a stream for reading from an already existing file into local file repository.
        /// Returns null if the file doesn't exist.
        /// </summary>
        /// <returns>Open readable Stream.</returns>
        /// <param name="filename">Filename.</param>
        Stream GetReadableFileStream(string filename);

        /// <summary>
        /// Deletes the file located in the specified filename.
        /// </summary>
        /// <param name="filename">File path</param>
        void DeleteFile(string filename);

        /// <summary>
        /// Filenames are resolved against BasePath.
        /// </summary>
        bool FileExists(string filename);

		/// <summary>
		/// Move a file in the file system
		/// </summary>
		/// <param name="sourceFilename">Source filename.</param>
		/// <param name="targetFilename">Target filename.</param>
		Task MoveFileAsync(string sourceFilename, string targetFilename);

		/// <summary>
		/// Copy a file in the file system.
		/// </summary>
		/// <param name="sourceFilename">Source filename.</param>
		/// <param name="targetFilename">Target filename.</param>
		Task CopyFileAsync(string sourceFilename, string targetFilename);
    }
}
