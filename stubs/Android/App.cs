// Stand-in for the Android host: activities, intents, contexts, resources and assets, and the
// host that starts activities and runs the main looper. Not Android; only what the app calls.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[AttributeUsage (AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public string Name { get; set; }
		public Type ParentActivity { get; set; }
		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class MetaDataAttribute : Attribute
	{
		public MetaDataAttribute (string name) { Name = name; }
		public string Name { get; }
		public string Value { get; set; }
	}

	public class Application : Context
	{
		public static Context Context { get; } = new Application ();
	}

	public class Activity : Context
	{
		LayoutInflater inflater;

		public Intent Intent { get; set; }
		public string Title { get; set; }
		/// <summary>The root of the content view, which the device shows.</summary>
		public View ContentView { get; private set; }
		/// <summary>The options menu that OnCreateOptionsMenu filled.</summary>
		public IMenu OptionsMenu { get; } = new Menu ();
		public LayoutInflater LayoutInflater => inflater ??= new LayoutInflater (this);
		public MenuInflater MenuInflater => new MenuInflater ();

		protected internal virtual void OnCreate (Bundle savedInstanceState) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => false;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		public void SetContentView (int layoutResID) => ContentView = LayoutInflater.Inflate (layoutResID, null);
		public View FindViewById (int id) => ContentView?.FindViewById (id);
		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
		/// <summary>
		/// Finish here drops the activity from the stack at once and calls no lifecycle methods;
		/// Android finishes it later and runs onPause, onStop and onDestroy.
		/// </summary>
		public void Finish () => Host.Stack.Remove (this);
	}

	/// <summary>
	/// The device's side of Android: loads an app assembly, starts its activities and runs the
	/// main looper. Used by the device program and by the tests.
	/// </summary>
	public static class Host
	{
		static readonly Looper looper = new Looper ();
		static Assembly app;
		internal static readonly List<Activity> Stack = new List<Activity> ();
		internal static string Dir, Package;
		internal static Type Designer;
		internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

		public static Activity Top => Stack.LastOrDefault ();

		/// <summary>Sets up the application context for the app and starts its launcher activity.</summary>
		public static Activity Launch (Assembly assembly)
		{
			app = assembly;
			Dir = Path.GetDirectoryName (assembly.Location);
			Designer = assembly.GetType (assembly.GetCustomAttribute<ResourceDesignerAttribute> ().FullName);
			Package = (string) XElement.Load (File ("Properties", "AndroidManifest.xml")).Attribute ("package");
			Stack.Clear ();
			return Start (assembly.GetTypes ().Single (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true).Name);
		}

		/// <summary>Starts an activity by class name with string or int extras, as am start does; null if there is none.</summary>
		public static Activity Start (string activity, params (string name, object value)[] extras)
		{
			var type = app.GetTypes ().FirstOrDefault (t => t.Name == activity && typeof (Activity).IsAssignableFrom (t));
			if (type == null)
				return null;
			var intent = new Intent (Application.Context, type);
			foreach (var (name, value) in extras)
				intent.Extras [name] = value;
			Run (() => Application.Context.StartActivity (intent));
			return Top;
		}

		/// <summary>Runs an action on the main looper, then the looper until the app is idle.</summary>
		public static void Run (Action action) => looper.Run (action);

		internal static string File (params string[] parts) => Path.Combine (Dir, Path.Combine (parts));

		internal static int Id (string kind, string name) =>
			(int?) Designer.GetNestedType (kind)?.GetField (name)?.GetValue (null) ?? 0;

		internal static string Name (string kind, int id) =>
			Designer.GetNestedType (kind)?.GetFields ().FirstOrDefault (f => (int) f.GetValue (null) == id)?.Name;

		/// <summary>The Resource.Id value of an element's android:id="@+id/name", or -1.</summary>
		internal static int ViewId (XElement e)
		{
			var id = (string) e.Attribute (Android + "id");
			return id == null ? -1 : Id ("Id", id.Substring (id.IndexOf ('/') + 1));
		}
	}

	/// <summary>The main thread's queue; it also counts the async void methods still running.</summary>
	class Looper : SynchronizationContext
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action> ();
		int pending;

		public override void Post (SendOrPostCallback d, object state) => queue.Add (() => d (state));
		public override void OperationStarted () => Interlocked.Increment (ref pending);

		public override void OperationCompleted ()
		{
			Interlocked.Decrement (ref pending);
			queue.Add (() => { });
		}

		public void Run (Action action)
		{
			var old = Current;
			SetSynchronizationContext (this);
			try {
				action ();
				while (Volatile.Read (ref pending) > 0 || queue.Count > 0)
					queue.Take () ();
			} finally {
				SetSynchronizationContext (old);
			}
		}
	}
}

namespace Android.Content
{
	public class Context
	{
		public Resources Resources { get; } = new Resources ();
		public AssetManager Assets { get; } = new AssetManager ();
		public string PackageName => Android.App.Host.Package;

		public Drawable GetDrawable (int id)
		{
			var name = Android.App.Host.Name ("Drawable", id);
			if (name == null || !File.Exists (Android.App.Host.File ("Resources", "drawable", name + ".png")))
				throw new Resources.NotFoundException ($"Resource ID #0x{id:x}");
			return new Drawable (name);
		}

		public void StartActivity (Intent intent)
		{
			// The activity is built, and OnCreate then OnCreateOptionsMenu run inside this call
			// with a null bundle; Android starts it asynchronously and also runs onStart and
			// onResume.
			var activity = (Android.App.Activity) Activator.CreateInstance (intent.Component);
			activity.Intent = intent;
			Android.App.Host.Stack.Add (activity);
			activity.OnCreate (null);
			activity.OnCreateOptionsMenu (activity.OptionsMenu);
		}
	}

	public class Intent
	{
		internal readonly Dictionary<string, object> Extras = new Dictionary<string, object> ();

		/// <summary>
		/// packageContext is ignored here; Android takes the component's package from it.
		/// </summary>
		public Intent (Context packageContext, Type type) { Component = type; }
		internal Type Component { get; }

		public Intent PutExtra (string name, string value) { Extras [name] = value; return this; }
		public Intent PutExtra (string name, int value) { Extras [name] = value; return this; }
		public string GetStringExtra (string name) => Extras.GetValueOrDefault (name) as string;
		public int GetIntExtra (string name, int defaultValue) => Extras.GetValueOrDefault (name) is int i ? i : defaultValue;
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
	public class Resources
	{
		/// <summary>
		/// defPackage is ignored, and name is matched as written against a field of the designer's
		/// nested class for defType; Android also accepts a package:type/name string in name. Both
		/// give 0 when nothing matches.
		/// </summary>
		public int GetIdentifier (string name, string defType, string defPackage) =>
			Android.App.Host.Id (char.ToUpper (defType [0]) + defType.Substring (1), name);

		public class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	public class AssetManager
	{
		public Stream Open (string fileName) => File.OpenRead (Android.App.Host.File ("Assets", fileName));
	}
}

namespace Android.OS
{
	public class Bundle { }
}

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}
}
