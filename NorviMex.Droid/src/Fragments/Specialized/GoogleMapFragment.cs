using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Content;
using Android.Support.V7.App;
using Android.Net;
using NorviMex.Droid.Utility;
using NorviMex.Droid.ViewModels;
using System;
using System.Globalization;

namespace NorviMex.Droid.Fragments.Specialized
{
    /// <summary>
    /// Shows one marker at the given coordinates inside a MapView that this fragment creates
    /// itself. Each lifecycle callback is forwarded to the MapView, as the Maps API requires.
    /// </summary>
    internal class GoogleMapFragment : Android.Support.V4.App.Fragment, IOnMapReadyCallback
    {
        public const string LatitudeArgument = "LatitudeArgument";
        public const string LongitudeArgument = "LongitudeArgument";
        public const string LocationNameArgument = "LocationNameArgument";
        public const string CustomTitleArgument = "CustomTitleArgument";

        /// <summary>
        /// Zoom 15 is roughly street level.
        /// </summary>
        private const float DefaultZoomLevel = 15;

        private double latitude;
        private double longitude;
        private string locationName;
        private string customTitle;

        private MapView mapView;

        public static GoogleMapFragment NewInstance(double latitude, double longitude, string locationName = null,
            string customTitle = null)
        {
            Bundle bundle = new Bundle();
            bundle.PutDouble(LatitudeArgument, latitude);
            bundle.PutDouble(LongitudeArgument, longitude);
            bundle.PutString(LocationNameArgument, locationName);
            bundle.PutString(CustomTitleArgument, customTitle);

            return new GoogleMapFragment { Arguments = bundle };
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Latitude and longitude have no usable default, so without them the fragment refuses
            // to start. The name and title are optional.
            if (Arguments == null || !Arguments.ContainsKey(LatitudeArgument) || !Arguments.ContainsKey(LongitudeArgument))
            {
                throw new InvalidOperationException("Cannot show a map fragment without the latitude and longitude arguments for the marker");
            }

            latitude = Arguments.GetDouble(LatitudeArgument);
            longitude = Arguments.GetDouble(LongitudeArgument);
            locationName = Arguments.GetString(LocationNameArgument);
            customTitle = Arguments.GetString(CustomTitleArgument);

            // An empty title falls back to the generic map screen title.
            if (string.IsNullOrEmpty(customTitle))
            {
                customTitle = GetString(Resource.String.screen_map);
            }
            
            // The arguments are read before base.OnCreate so that a missing coordinate throws
            // before any base setup runs.
            base.OnCreate(savedInstanceState);

            // Enable the menu with our "external apps" button (mainly Google Maps).
            HasOptionsMenu = true;
            
            // Create the inner map view, and fill in everything it needs...
            mapView = new MapView(Activity);
            // The MapView fills the whole container because it is the fragment's entire view.
            ViewGroup.LayoutParams layoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            mapView.LayoutParameters = layoutParams;
            // The saved state is passed on so the MapView can restore its own camera and state.
            mapView.OnCreate(savedInstanceState);
        }

        public override void OnResume()
        {
            // Needed for the map
            base.OnResume();

            // Set the activity's title to something custom to indicate our location
            Activity.Title = customTitle;

            // Resume the GPS map
            mapView.OnResume();
        }

        public override void OnPause()
        {
            // Needed for the map
            base.OnPause();

            // Pause the GPS map
            mapView.OnPause();
        }

        public override void OnDestroy()
        {
            // Needed for the map
            base.OnDestroy();
            
            // Close out map resources
            mapView.OnDestroy();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // Needed for the map
            base.OnSaveInstanceState(outState);

            // We don't do anything, but definitely needed for the RAM release when sleeping
            mapView.OnSaveInstanceState(outState);
        }

        public override void OnLowMemory()
        {
            // Needed for the map
            base.OnLowMemory();

            // Sorry GPS :)
            mapView.OnLowMemory();
        }
        
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);

            // Along with our normal inflater, we just add our clicky import "external app" button :)
            inflater.Inflate(Resource.Menu.menu_google_map, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_open_map_externally:
                    OpenExternalMap();
                    return true;
            }
            
            // Unhandled items are passed to the base OnContextItemSelected rather than
            // OnOptionsItemSelected.
            return base.OnContextItemSelected(item);
        }

        /// <summary>
        /// The same MapView instance is returned every time, because it was created once in
        /// OnCreate.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // All we need is the mapView, and everything else is configured.
            return mapView;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // Setup the Google Maps view by inflating it async
            mapView.GetMapAsync(this);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            // Sets the type of map that is being shown
            googleMap.MapType = GoogleMap.MapTypeNormal;

            // Create the map pin location (this is the WHOLE POINT! Stupid awful custom fragment implementations...)
            LatLng pinLocation = new LatLng(latitude, longitude);
            MarkerOptions markerOptions = new MarkerOptions().SetPosition(pinLocation);
            // Without a name the marker has no title, so tapping it shows no info window.
            if (!string.IsNullOrEmpty(locationName))
            {
                // If we have a string, show that string. Useful for names OR addresses.
                markerOptions.SetTitle(locationName);
            }
            googleMap.AddMarker(markerOptions);

            // Zoom to the camera, and set our default zoom level (uncustomised until proven necessary)
            CameraUpdate cameraUpdate = CameraUpdateFactory.NewLatLngZoom(pinLocation, DefaultZoomLevel);
            // MoveCamera jumps straight to the pin, with no animation.
            googleMap.MoveCamera(cameraUpdate);
        }

        private void OpenExternalMap()
        {
            // Generate our URI string through the Google Maps API. This tutorial has helped though:
            // http://stackoverflow.com/questions/2662531/launching-google-maps-directions-via-an-intent-on-android
            string googleMapsUri = string.Format(CultureInfo.InvariantCulture, "geo:{0},{1}", latitude, longitude);
            if (!string.IsNullOrEmpty(locationName))
            {
                // The name is added as a URI-escaped label in the query part, for example
                // "geo:51.5,-0.12?q=51.5,-0.12(Office)".
                googleMapsUri += string.Format(CultureInfo.InvariantCulture, "?q={0},{1}({2})", latitude, longitude, Android.Net.Uri.Encode(locationName));
            }

            // Create the intent
            Intent intent = Intent.CreateChooser(new Intent(Intent.ActionView, Android.Net.Uri.Parse(googleMapsUri)), GetString(Resource.String.external_action_open_in_maps));

            // Open an external activity
            try
            {
                StartActivity(intent);
            }
            catch (Exception)
            {
                // Any launch failure, such as no app being able to handle the intent, is reported
                // as "application not found".
                AlertDialog.Builder notInstalledDialog = new AlertDialog.Builder(Activity);
                notInstalledDialog.SetTitle(Resource.String.error);
                notInstalledDialog.SetMessage(Resource.String.default_application_not_found);
                notInstalledDialog.SetPositiveButton(Resource.String.confirm, (s, e) => { return; });
                notInstalledDialog.Show();
            }
        }
    }
}
