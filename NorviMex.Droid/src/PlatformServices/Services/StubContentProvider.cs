/*
 * A content provider that stores nothing: its query, insert, update and delete methods return null
 * or 0, GetType returns null, and OnCreate reports success. The attribute registers its authority
 * as syncable and not exported, which Android's sync framework needs before it can run a sync
 * adapter for that authority.
 */
using System;
using Android.Content;
using Android.Database;
using Android.Net;

namespace NorviMex.Droid.PlatformServices.Services
{
	// A mock ContentProvider (copied from http://developer.android.com/training/sync-adapters/creating-stub-provider.html)
	[ContentProvider(new string[] {"NorviMex.Droid.Cyrelin.Authority"}, Exported = false, Syncable = true)]
	public class StubContentProvider : ContentProvider
	{
		public override int Delete(Android.Net.Uri uri, string selection, string[] selectionArgs)
		{
			return 0;
		}

		public override string GetType(Android.Net.Uri uri)
		{
			return null;
		}
		public override Android.Net.Uri Insert(Android.Net.Uri uri, ContentValues values)
		{
			return null;
		}
		// Returning true tells Android the provider loaded, and nothing needs setting up.
		public override bool OnCreate()
		{
			return true;
		}


		public override ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
		{
			return null;
		}

		public override int Update(Android.Net.Uri uri, ContentValues values, string selection, string[] selectionArgs)
		{
			return 0;
		}
	}
}
