// Stand-in for the Android device: starts the app's launcher activity, prints the top activity's
// screen as text, and reads one command a line (tap, click, type, menu, tab, swipe, start, back),
// printing the screen again after each.
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Gms.Ads;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ChampionsLeagueResults19552015;

// The app's own files folder, as Android gives one to each app: the app finds it as
// SpecialFolder.Personal, which .NET takes from $HOME/Documents once that exists.
var home = Path.Combine (AppContext.BaseDirectory, "data");
Directory.CreateDirectory (Path.Combine (home, "Documents"));
Environment.SetEnvironmentVariable ("HOME", home);

Host.Launch (typeof (Resource).Assembly);
Show ();
string line;
while ((line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	var error = Do (words);
	if (error != null)
		Console.WriteLine (error);
	else
		Show ();
}

static string Do (string[] words)
{
	var activity = Host.Top;
	var bar = (activity as ActionBarActivity)?.SupportActionBar;
	var id = (int?) typeof (Resource.Id).GetField (words.ElementAtOrDefault (1) ?? "")?.GetValue (null);
	var view = id == null ? null : activity?.FindViewById (id.Value);
	int.TryParse (words.Last (), out var position);
	switch (words [0]) {
	case "start":
		var extras = words.Skip (2).Select (w => w.Split ('=', 2))
			.Select (p => (p [0], int.TryParse (p.Last (), out var n) ? (object) n : p.Last ())).ToArray ();
		return words.Length > 1 && Host.Start (words [1], extras) != null ? null : "no such activity";
	case "back" when activity != null:
		Host.Run (activity.Finish);
		return null;
	case "tap" when view is AdapterView list && list.Adapter != null:
		if (position < 0 || position >= list.Adapter.Count)
			return "no row " + position;
		Host.Run (() => list.PerformItemClick (null, position, position));
		return null;
	case "click" when view != null:
		Host.Run (() => view.PerformClick ());
		return null;
	case "type" when view is TextView text:
		Host.Run (() => text.Text = string.Join (" ", words.Skip (2)));
		return null;
	case "menu" when activity != null:
		var menu = activity.OptionsMenu;
		if (menu.Size () == 0)
			return "no options menu";
		if (words.Length == 1 || position < 0 || position >= menu.Size ())
			return string.Join ("\n", Enumerable.Range (0, menu.Size ()).Select (i => $"menu {i}: {menu.GetItem (i).Title}"));
		Host.Run (() => activity.OnOptionsItemSelected (menu.GetItem (position)));
		return null;
	case "tab" when bar != null && position >= 0 && position < bar.TabCount:
		Host.Run (() => bar.SetSelectedNavigationItem (position));
		return null;
	case "swipe" when activity?.FindViewById (Resource.Id.viewpager) is ViewPager pager:
		Host.Run (() => pager.SetCurrentItem (position, true));
		return null;
	}
	return "cannot do: " + string.Join (" ", words);
}

static void Show ()
{
	var activity = Host.Top;
	if (activity == null) {
		Console.WriteLine ("(no activity: the app is closed)");
		return;
	}
	var bar = (activity as ActionBarActivity)?.SupportActionBar;
	Console.WriteLine ($"== {bar?.Title ?? activity.Title} [{activity.GetType ().Name}]");
	if (bar?.NavigationMode == ActionBar.NavigationModeTabs)
		Console.WriteLine ("tabs: " + string.Join (" | ", Enumerable.Range (0, bar.TabCount)
			.Select (i => (i == bar.SelectedNavigationIndex ? "*" : "") + $"{i} {bar.GetTabAt (i).Text}")));
	Print (activity.ContentView);
}

static void Print (View view)
{
	var name = typeof (Resource.Id).GetFields ().FirstOrDefault (f => (int) f.GetValue (null) == view.Id)?.Name;
	switch (view) {
	case Toolbar:
		break;
	case AdView ad:
		Console.WriteLine ($"{name}: ({(ad.Request == null ? "no ad" : "ad requested")})");
		break;
	case TextView or ImageView:
		Console.WriteLine ($"{name}: {Row (view)}");
		break;
	case AdapterView list when list.Adapter != null:
		Console.WriteLine ($"{name}:");
		for (int i = 0; i < list.Adapter.Count; i++)
			Console.WriteLine ($"  {i}: {Row (list.Adapter.GetView (i, null, list))}");
		break;
	case ViewGroup group:
		for (int i = 0; i < group.ChildCount; i++)
			Print (group.GetChildAt (i));
		break;
	}
}

// A list row as its views' texts and images, with a line for a separator view.
static string Row (View view) => view switch {
	TextView text => text.Text,
	ImageView image => $"({image.Drawable})",
	ViewGroup group => string.Join (" ", Enumerable.Range (0, group.ChildCount).Select (i => Row (group.GetChildAt (i)))),
	_ => "\n     -----",
};
