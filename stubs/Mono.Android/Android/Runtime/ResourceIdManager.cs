// Stand-in for Mono.Android's ResourceIdManager, JavaCast and [GeneratedEnum].
using System;
using System.Reflection;
using Android.App;

namespace Android.Runtime
{
	public static partial class ResourceIdManager
	{
		static bool done;

		// Runs the app's Resource.UpdateIdValues once, which hands the app's ids to the libraries' Resource classes.
		public static void UpdateIdValues ()
		{
			Application app = Host.Current == null ? null : Host.Current.App;
			if (done || app == null)
				return;
			done = true;
			Type resource = app.GetType ().Assembly.GetType (app.GetType ().Namespace + ".Resource");
			MethodInfo update = resource == null ? null : resource.GetMethod ("UpdateIdValues", BindingFlags.Public | BindingFlags.Static);
			if (update != null)
				update.Invoke (null, null);
		}
	}

	public static partial class Extensions
	{
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject
		{
			return (T)(object)instance;
		}
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public partial class GeneratedEnumAttribute : Attribute
	{
	}
}
