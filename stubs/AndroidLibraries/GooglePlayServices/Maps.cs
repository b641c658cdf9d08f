// Stand-in for Google Play Services maps (Xamarin.GooglePlayServices.Maps) for running on desktop .NET: a MapView
// hands its GoogleMap to the ready callback on the main queue; the map keeps its type, markers and camera, and its
// view shows each marker as a line of text. Nothing else is drawn or downloaded.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using Android.Gms.Maps.Model;

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback : IJavaObject
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class MapView : FrameLayout
    {
        readonly GoogleMap map;
        public MapView(Context context) : base(context) { map = new GoogleMap(this); }

        /// <summary>Calls back with the map on the main queue.</summary>
        public void GetMapAsync(IOnMapReadyCallback callback) { Post(() => callback.OnMapReady(map)); }

        public void OnCreate(Bundle savedInstanceState) { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }

    public sealed class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNormal = 1;
        internal readonly List<MarkerOptions> Markers = new List<MarkerOptions>();
        readonly MapView view;
        internal GoogleMap(MapView view) { this.view = view; }

        public int MapType { get; set; } = MapTypeNormal;
        internal LatLng CameraTarget { get; private set; }
        internal float CameraZoom { get; private set; }

        public void AddMarker(MarkerOptions options)
        {
            Markers.Add(options);
            view.AddView(new TextView(view.Context) { Text = $"{options.Title} ({options.Position?.Latitude}, {options.Position?.Longitude})" });
        }
        public void MoveCamera(CameraUpdate update) { CameraTarget = update.Target; CameraZoom = update.Zoom; }
    }

    public sealed class CameraUpdate : Java.Lang.Object
    {
        internal CameraUpdate(LatLng target, float zoom) { Target = target; Zoom = zoom; }
        internal LatLng Target { get; }
        internal float Zoom { get; }
    }

    public static class CameraUpdateFactory
    {
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(latLng, zoom);
    }
}

namespace Android.Gms.Maps.Model
{
    public sealed class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        internal double Latitude { get; }
        internal double Longitude { get; }
    }

    public sealed class MarkerOptions : Java.Lang.Object
    {
        internal LatLng Position { get; private set; }
        internal string Title { get; private set; }
        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
    }
}
