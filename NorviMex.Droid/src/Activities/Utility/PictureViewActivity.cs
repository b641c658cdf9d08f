using System;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using Square.Picasso;

namespace NorviMex.Droid.Activities.Utility
{
	/// <summary>
	/// Shows a picture file of the device full screen.
	/// </summary>
	[Activity]
	public class PictureViewActivity : AppCompatActivity
	{
		/// <summary>
		/// Extra holding the complete path of the picture file to show.
		/// </summary>
		public const string PictureFilePathArgument = "PictureFilePathArgument";

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			var filePath = Intent.GetStringExtra(PictureFilePathArgument);
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException(PictureFilePathArgument);
			}

			SetContentView(Resource.Layout.PictureViewActivity);
			var pictureView = FindViewById<ImageView>(Resource.Id.PicturePreviewImageView);
			Picasso.With(this).Load("file://" + filePath).Into(pictureView);
		}
	}
}
