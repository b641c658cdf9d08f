/*
 * Runs the app's account operations (login, registration, profile update, profile image upload and
 * password recovery) as fire-and-forget async calls on an Android loader, and passes every outcome
 * to the loader's listener through DeliverResult. Each operation calls the authentication worker
 * or file provider, saves any returned profile through the authentication store, and wraps either
 * the result or the caught exception in a Response tagged with a ResultType. The constructor
 * requests injection through ServiceLocator.Inject, which fills the fields through the [Inject]
 * ProvideDependencies method. Login and password recovery set a busy flag before their first await
 * and clear it just before delivery.
 */
using System;
using System.IO;
using Android.Content;
using Android.Net;
using Android.Support.V4.Content;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Common.DataModels.Enumerations;
using NorviMex.Common.DataModels.Requests;
using NorviMex.Common.DataModels.Responses;
using NorviMex.Droid.Configuration;

namespace NorviMex.Droid.Loaders
{
	public class AuthLoader : Loader 
	{
		private IAuthenticationWorker authWorker;
		private IAuthenticationStore authStore;
        private IFileProvider fileProvider;

		public AuthLoader(Context owner) 
			: base(owner) 
		{
			// Injection must happen here, because every operation uses the injected fields as soon
			// as it is called.
			ServiceLocator.Inject(this);
		}

		/// <summary>
		/// Mandatory ProvideDependencies method that is configured via property injection.
		/// </summary>
		[Inject]
		public void ProvideDependencies(IAuthenticationWorker authWorker, IAuthenticationStore authStore, IFileProvider fileProvider)
		{
            this.authWorker = authWorker;
            this.authStore = authStore;
            this.fileProvider = fileProvider;
		}

		#region Login

		/// <summary>
		/// Read by callers to avoid starting a second login while one is pending.
		/// </summary>
		public bool IsLoggingIn { get; private set; }

		public async void PerformLogin(string username, string password)
		{
			// In an async void method this throw reaches the synchronization context, not the
			// caller; LoginActivity checks IsLoggingIn before it calls.
			if (IsLoggingIn == true)
			    throw new InvalidOperationException("Login operation already in progress");

			// Set before the first await, so a second call made while this one is suspended sees
			// true and hits the guard.
			IsLoggingIn = true;

			Response<NorviMexProfile> response;

			try
			{
				NorviMexProfile userProfile = await this.authWorker.LoginAsync(username, password);
                // If saving the profile throws, the caught exception is delivered as the result,
                // even though the worker already returned a profile.
                await this.authStore.ReplaceStoredProfileAsync(userProfile);

				response = new Response<NorviMexProfile>(ResultType.Login, userProfile);
			}
			catch (Exception ex)
			{
				// Any failure yields a Response whose Exception is set and whose payload is null.
				response = new Response<NorviMexProfile>(ResultType.Login, ex);
			}

			// Cleared before delivery, so a listener that reacts to a failed login can start a new
			// attempt at once.
			IsLoggingIn = false;
			DeliverResult(response);
		}

		#endregion

		#region Registration

		public bool RegistrationInProgress { get; private set; }

		public async void PerformRegistration(NorviMexRegistrationRequest registrationRequest)
		{
			RegistrationInProgress = true;

			Response<NorviMexProfile> response;

			try
			{
				NorviMexProfile userProfile = await authWorker.RegisterAsync(registrationRequest);
                await authStore.ReplaceStoredProfileAsync(userProfile);

				response = new Response<NorviMexProfile>(ResultType.Registration, userProfile);
			}
			catch (Exception ex)
			{
				response = new Response<NorviMexProfile>(ResultType.Registration, ex);
			}

			RegistrationInProgress = false;
			DeliverResult(response);
		}

		#endregion

		#region Profile

		public async void UpdateProfile(NorviMexProfile updatedProfile)
		{
			Response<NorviMexProfile> response;

			try
			{
				// Saves the profile the server returned rather than updatedProfile, so any
				// server-side changes are what gets stored.
				NorviMexProfile responseProfile = await authWorker.UpdateProfileAsync(updatedProfile);
                await authStore.ReplaceStoredProfileAsync(responseProfile);

				response = new Response<NorviMexProfile>(ResultType.ProfileUpdate, responseProfile);
			}
			catch (Exception ex)
			{
				response = new Response<NorviMexProfile>(ResultType.ProfileUpdate, ex);
			}

			DeliverResult(response);
		}

		public async void UploadProfileImage(Android.Net.Uri uri)
		{
			Response<FileUploadResponse> response;

			try
			{
				Stream fileStream = Context.ContentResolver.OpenInputStream(uri);
				// A new Guid plus ".jpg" is the file name, so the uploaded name does not depend on
				// the source URI.
				FileUploadResponse responseUpload = await fileProvider.UploadFileAsync(fileStream, filename: Guid.NewGuid() + ".jpg", container: FileContainer.ProfileImages);

                // The returned URL is copied into the cached profile and saved through the store;
                // no authWorker call is made here.
                var profile = authStore.CachedProfile;
                profile.PhotoUrl = responseUpload.URLToFile;
                await authStore.ReplaceStoredProfileAsync(profile);

                response = new Response<FileUploadResponse>(ResultType.UploadProfileImage, responseUpload);
            }
			catch (Exception ex)
			{
                response = new Response<FileUploadResponse>(ResultType.UploadProfileImage, ex);
			}


			DeliverResult(response);
		}
		#endregion

		#region Recover Password

		public bool IsRecoveringPassword { get; private set; }

		public async void RecoverPassword(string username)
		{
			// The guard and flag work as in PerformLogin.
			if (IsRecoveringPassword == true)
				throw new InvalidOperationException("Password recovery already in progress");

			IsRecoveringPassword = true;

			Response result;

			try
			{
				await authWorker.RecoverPasswordAsync(username);
				// The non-generic Response carries no payload; success is shown only by a null
				// Exception.
				result = new Response(ResultType.PasswordRecovery);
			}
			catch (Exception ex)
			{
				result = new Response(ResultType.PasswordRecovery, ex);
			}

			IsRecoveringPassword = false;
			DeliverResult(result);
		}

		#endregion

		#region Response and IResponse classes

		/// <summary>
		/// Lets a listener switch on ResponseType without knowing which generic Response it
		/// received.
		/// </summary>
		public interface IResponse : IDisposable, Android.Runtime.IJavaObject
		{
			ResultType ResponseType { get; }
		}


		public enum ResultType
		{
			Login,
			Registration,
			ProfileUpdate,
			PasswordRecovery,
			UploadProfileImage
		}

		public class Response : LoaderResponse, IResponse
		{
			public ResultType ResponseType { get; private set; }

			public Response(ResultType resultType)
				: base(exception: null)
			{
				ResponseType = resultType;
			}

			public Response(ResultType resultType, Exception exception)
				: base(exception)
			{
				ResponseType = resultType;
			}
		}

		/// <summary>
		/// The class constraint lets a failed response hold null as its payload.
		/// </summary>
		public class Response<TResponse> : LoaderResponse<TResponse>, IResponse
            where TResponse : class
		{
			public ResultType ResponseType { get; private set; }

			public Response(ResultType responseType, TResponse response)
                : base(response, exception: null)
			{
				ResponseType = responseType;
			}

			public Response(ResultType responseType, Exception exception)
				: base(exception)
			{
				ResponseType = responseType;
			}
		}

		#endregion
	}
}
