/*
 * Shows the stored profile and lets the user edit four of its fields in a form that takes the
 * profile's place. Saving sends the changes through a retained AuthLoader, and a picked image is
 * uploaded through the same loader. The editing flag decides both which container is visible and
 * which menu is inflated, so every switch goes through ShowForm. Loader results come back in
 * OnLoadFinished, which closes the form after a save, redraws the profile and shows a toast.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Lilarcor.Cheeseknife;
using Ninject;
using NorviMex.Common.DataAccess;
using NorviMex.Common.DataModels;
using NorviMex.Droid.Configuration;
using NorviMex.Droid.Fragments;
using NorviMex.Droid.Loaders;
using Square.Picasso;

namespace NorviMex.Droid.Activities
{
	/// <summary>
	/// The logged-in user's profile, reached from the home's menu: the stored profile, a form that saves it through the
	/// service, a new photo picked in another app, and the profile shared as a QR code.
	/// </summary>
	[Activity(Label = "@string/YourProfile")]
	public class ProfileActivity : AppCompatActivity, LoaderManager.ILoaderCallbacks
	{
		/// <summary>
		/// The loader id and the picture request code are both 1 without clashing: one keys the
		/// loader manager, the other OnActivityResult.
		/// </summary>
		private const int AuthLoaderId = 1;
		private const int PickPictureRequestCode = 1;

		[InjectView(Resource.Id.ProfilePhotoImageView)]
		private ImageView photoImageView;

		[InjectView(Resource.Id.ProfileNameText)]
		private TextView nameLabel;

		[InjectView(Resource.Id.ViewProfileContainer)]
		private View viewProfileContainer;

		[InjectView(Resource.Id.EditProfileContainer)]
		private View editProfileContainer;

		[InjectView(Resource.Id.ProfileViewEmail)]
		private TextView emailLabel;

		[InjectView(Resource.Id.ProfileViewDocumentNumber)]
		private TextView documentNumberLabel;

		[InjectView(Resource.Id.ProfileViewGender)]
		private TextView genderLabel;

		[InjectView(Resource.Id.ProfileViewAgeRanges)]
		private TextView ageRangeLabel;

		[InjectView(Resource.Id.ProfileViewCompanyName)]
		private TextView companyNameLabel;

		[InjectView(Resource.Id.ProfileViewSectorCompany)]
		private TextView companySectorLabel;

		[InjectView(Resource.Id.ProfileViewCountry)]
		private TextView countryLabel;

		[InjectView(Resource.Id.ProfileViewTelephone)]
		private TextView telephoneLabel;

		[InjectView(Resource.Id.NameText)]
		private EditText nameText;

		[InjectView(Resource.Id.DocumentNumberText)]
		private EditText documentNumberText;

		[InjectView(Resource.Id.CompanyNameText)]
		private EditText companyNameText;

		[InjectView(Resource.Id.CountryText)]
		private EditText countryText;

		private IAuthenticationStore authStore;
		private AuthLoader authLoader;
		/// <summary>
		/// True while the form is shown; only ShowForm changes it, and OnCreateOptionsMenu reads
		/// it.
		/// </summary>
		private bool editing;

		[Inject]
		public void ProvideDependencies(IAuthenticationStore authStore)
		{
			if (authStore == null)
			{
				throw new ArgumentNullException(nameof(authStore));
			}

			this.authStore = authStore;
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			ServiceLocator.Inject(this);

			SetContentView(Resource.Layout.ProfileForm);
			Cheeseknife.Inject(this);

			// InitLoader hands back the existing loader with this id when the screen is recreated,
			// so its results still arrive here.
			this.authLoader = (AuthLoader)SupportLoaderManager.InitLoader(AuthLoaderId, null, this);
			ShowProfile(this.authStore.CachedProfile);
		}

		/// <summary>
		/// The profile's menu (its home items stay on the home), or while the form is shown the item that saves it.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(this.editing ? Resource.Menu.ConfirmationMenu : Resource.Menu.ProfileMenu, menu);
			// ConfirmationMenu may lack these items, and FindItem then returns null, hence the
			// null-conditional calls.
			menu.FindItem(Resource.Id.ProfileMenuItem)?.SetVisible(false);
			menu.FindItem(Resource.Id.LogOutMenuItem)?.SetVisible(false);
			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case Resource.Id.UpdateProfileMenuItem:
					ShowForm(true);
					return true;
				case Resource.Id.ConfirmAction:
					SaveProfile();
					return true;
				case Resource.Id.ShareProfileMenuItem:
					OnProfileShareRequested();
					return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		/// <summary>
		/// Shows the user's QR code, which another user scans in Contacts to add them.
		/// </summary>
		public void OnProfileShareRequested()
		{
			var profile = this.authStore.CachedProfile;
			var intent = new Intent(this, typeof(ShareProfileActivity));
			intent.PutExtra(ProfileShareFragment.UserIdExtra, profile.Id);
			intent.PutExtra(ProfileShareFragment.UserNameExtra, profile.Name);
			StartActivity(intent);
		}

		private void ShowProfile(NorviMexProfile profile)
		{
			nameLabel.Text = profile.Name;
			emailLabel.Text = profile.Email;
			documentNumberLabel.Text = profile.DocumentNumber;
			// The enum's number indexes the string array, so the array's order must match the
			// enum; for example a Gender of 1 shows the array's second entry, and a value past its
			// end throws.
			genderLabel.Text = Resources.GetStringArray(Resource.Array.Genders)[(int)profile.Gender];
			ageRangeLabel.Text = Resources.GetStringArray(Resource.Array.AgeRanges)[(int)profile.AgeRange];
			companyNameLabel.Text = profile.CompanyName;
			// A profile without an economic activity leaves the sector label empty.
			companySectorLabel.Text = profile.EconomicActivity?.Name;
			countryLabel.Text = profile.CountryName;
			telephoneLabel.Text = profile.LandlinePhoneNumber;
			// Without a photo URL the image view keeps whatever it already shows.
			if (!string.IsNullOrEmpty(profile.PhotoUrl))
			{
				Picasso.With(this).Load(profile.PhotoUrl).Into(photoImageView);
			}
		}

		/// <summary>
		/// Switches between the profile and the form, which starts from the stored profile.
		/// </summary>
		private void ShowForm(bool editing)
		{
			this.editing = editing;
			// The fields are refilled from the stored profile each time the form opens, which
			// drops any unsaved edits.
			if (editing)
			{
				var profile = this.authStore.CachedProfile;
				nameText.Text = profile.Name;
				documentNumberText.Text = profile.DocumentNumber;
				companyNameText.Text = profile.CompanyName;
				countryText.Text = profile.CountryName;
			}

			viewProfileContainer.Visibility = editing ? ViewStates.Gone : ViewStates.Visible;
			editProfileContainer.Visibility = editing ? ViewStates.Visible : ViewStates.Gone;
			// Makes OnCreateOptionsMenu run again so the menu follows the new editing value.
			InvalidateOptionsMenu();
		}

		private void SaveProfile()
		{
			// The trimmed values are written into the object that CachedProfile returns, and that
			// object is sent. The form stays open until the loader reports success.
			var profile = this.authStore.CachedProfile;
			profile.Name = nameText.Text.Trim();
			profile.DocumentNumber = documentNumberText.Text.Trim();
			profile.CompanyName = companyNameText.Text.Trim();
			profile.CountryName = countryText.Text.Trim();
			this.authLoader.UpdateProfile(profile);
		}

		[InjectOnClick(Resource.Id.ProfileEditButom)]
		private void OnChangePictureClicked(object sender, EventArgs e)
		{
			var pickIntent = new Intent(Intent.ActionGetContent).SetType("image/*");
			StartActivityForResult(Intent.CreateChooser(pickIntent, GetString(Resource.String.ChangeProfilePicture)), PickPictureRequestCode);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			// A cancelled pick, or a result with no content URI, uploads nothing.
			if (requestCode == PickPictureRequestCode && resultCode == Result.Ok && data?.Data != null)
			{
				this.authLoader.UploadProfileImage(data.Data);
			}
		}

		public Android.Support.V4.Content.Loader OnCreateLoader(int id, Bundle args)
		{
			return new AuthLoader(this);
		}

		public void OnLoaderReset(Android.Support.V4.Content.Loader loader)
		{
		}

		/// <summary>
		/// A saved profile shows as the service sent it back; an uploaded photo shows from the stored profile.
		/// </summary>
		public void OnLoadFinished(Android.Support.V4.Content.Loader loader, Java.Lang.Object data)
		{
			var error = ((LoaderResponse)data).Exception;
			if (error == null)
			{
				switch (((AuthLoader.IResponse)data).ResponseType)
				{
					case AuthLoader.ResultType.ProfileUpdate:
						// The form closes only on success; after an error it stays open with the
						// user's input, so they can save again.
						ShowForm(false);
						// Shows the profile that the service returned, not the cached one.
						ShowProfile(((AuthLoader.Response<NorviMexProfile>)data).Response);
						break;
					case AuthLoader.ResultType.UploadProfileImage:
						ShowProfile(this.authStore.CachedProfile);
						break;
				}
			}

			// This runs for every result, so an error gets its toast even though nothing is
			// redrawn.
			Toast.MakeText(this, error == null ? Resource.String.ProfileUpdateSuccess : Resource.String.ProfileUpdateError, ToastLength.Short).Show();
		}
	}
}
