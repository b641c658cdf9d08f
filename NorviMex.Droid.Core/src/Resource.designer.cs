namespace NorviMex.Droid.Core
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute ("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource
	{
		static Resource ()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
		}
		public class Attribute
		{
			
			static Attribute ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Attribute ()
			{
			}
		}
		
		public class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public static int AndiAccountIcon = 2130837504;
			
			static Drawable ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Drawable ()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f040000
			public static int SyncDelayInHours = 2130968576;
			
			static Integer ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Integer ()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f050000
			public static int AccountType = 2131034112;
			
			// aapt resource value: 0x7f050001
			public static int AccountTypeName = 2131034113;
			
			// aapt resource value: 0x7f050002
			public static int AppAuthority = 2131034114;
			
			static String ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private String ()
			{
			}
		}
		
		public class Xml
		{
			
			// aapt resource value: 0x7f030000
			public static int Authenticator = 2130903040;
			
			static Xml ()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues ();
			}
			
			private Xml ()
			{
			}
		}
	}
}
