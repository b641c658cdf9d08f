/*
 * Stores, reads, moves, copies and deletes files by name inside the app's external files
 * directory, resolving every name against basePath. None of the write paths overwrite: a target
 * that already exists raises ResourceAlreadyExistsException, and a missing source raises
 * ResourceNotFoundException. The byte-array store wraps the data in a MemoryStream and goes
 * through the stream overload. Move and copy share one private routine that differs only in
 * whether the source is deleted afterwards.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using System.Linq;
using NorviMex.Common.Exceptions;
using NorviMex.Common.PlatformServices;

namespace NorviMex.Droid.PlatformServices
{
	class AndroidFileRepository : IFileRepository
	{
		private Context context;
		private string basePath;

		public string BasePath
		{
			get { return this.basePath; }
		}

		public AndroidFileRepository(Context context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}

			this.context = context;
			// Resolved once at construction; GetExternalFilesDir(null) gives the app-specific root
			// of external storage.
			this.basePath = context.GetExternalFilesDir(null).AbsolutePath;

			// A .nomedia file tells the Android media scanner to skip this directory, so stored
			// files do not show up in media apps. It is created only when it is not already there.
			var noMediaFilePath = System.IO.Path.Combine(basePath, ".nomedia");
			if (!System.IO.File.Exists(noMediaFilePath))
			{
				System.IO.File.Create(noMediaFilePath);
			}
		}

		public string GetCompletePathToFilename(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentNullException(nameof(filename));
			}

			return System.IO.Path.Combine(this.basePath, filename);
		}

		public Stream GetReadableFileStream(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentNullException(nameof(filename));
			}

			return File.OpenRead(GetCompletePathToFilename(filename));
		}

		public async Task StoreFileAsync(byte[] fileContents, string filename)
		{
			// An empty array is rejected the same way as null, so a zero-byte file cannot be
			// stored through this overload.
			if (fileContents == null || !fileContents.Any())
			{
				throw new ArgumentNullException(nameof(fileContents));
			}
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentNullException(nameof(filename));
			}

			using (var fileStream = new MemoryStream(fileContents))
			{
				await this.StoreFileAsync(fileStream, filename);
			}
		}

		public async Task StoreFileAsync(Stream fileStream, string filename)
		{
			if (fileStream == null)
			{
				throw new ArgumentNullException(nameof(fileStream));
			}
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentNullException(nameof(filename));
			}

			var path = System.IO.Path.Combine(this.basePath, filename);
			if (File.Exists(path))
			{
				throw new ResourceAlreadyExistsException(string.Format("'{0}' already exists and will not be overwritten", filename));
			}

			using (var writeStream = File.OpenWrite(path))
			{
				// Copies from the stream's current position to its end.
				await fileStream.CopyToAsync(writeStream);
			}
		}

		public void DeleteFile(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				throw new ArgumentNullException(nameof(filename));
			}

			var path = System.IO.Path.Combine(this.basePath, filename);
			if (!File.Exists(path))
			{
				throw new ResourceNotFoundException();
			}

			File.Delete(path);
		}

		/// <summary>
		/// Unlike the other members, an empty name returns false here instead of throwing.
		/// </summary>
		public bool FileExists(string filename)
		{
			if (string.IsNullOrEmpty(filename))
			{
				return false;
			}

			var path = System.IO.Path.Combine(this.basePath, filename);
			return File.Exists(path);
		}

		public Task MoveFileAsync(string sourceFilename, string targetFilename)
		{
			return this.CopyFileAsync(sourceFilename, targetFilename, true);
		}

		/// <summary>
		/// Both existence checks run before any data is written. For a move, the source is deleted
		/// only after the copy has finished and both streams are closed, so a copy that throws
		/// leaves the source in place.
		/// </summary>
		private async Task CopyFileAsync(string sourceFilename, string targetFilename, bool deleteSource)
		{
			if (string.IsNullOrEmpty(sourceFilename))
			{
				throw new ArgumentNullException(nameof(sourceFilename));
			}
			if (string.IsNullOrEmpty(targetFilename))
			{
				throw new ArgumentNullException(nameof(targetFilename));
			}

			var sourcePath = System.IO.Path.Combine(this.basePath, sourceFilename);
			var targetPath = System.IO.Path.Combine(this.basePath, targetFilename);
			if (!File.Exists(sourcePath))
			{
				throw new ResourceNotFoundException(string.Format("'{0}' was not found in the data directory", sourceFilename));
			}
			if (File.Exists(targetPath))
			{
				throw new ResourceAlreadyExistsException(string.Format("'{0}' already exists and will not be overwritten", targetFilename));
			}

			using (var readStream = File.OpenRead(sourcePath))
			using (var writeStream = File.OpenWrite(targetPath))
			{
				await readStream.CopyToAsync(writeStream);
			}

			if (deleteSource)
			{
				File.Delete(sourcePath);
			}
		}


		public Task CopyFileAsync(string sourceFilename, string targetFilename)
		{
			return this.CopyFileAsync(sourceFilename, targetFilename, false);
		}
	}
}
