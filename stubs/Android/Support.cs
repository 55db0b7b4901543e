// Stand-in for Android's support libraries (v4, v7, design) and Play Services Ads: fragments, the
// view pager, the support action bar with its tabs, the toolbar and the ad banner. Not Android;
// only what the app calls. The ad service is not rebuilt: an AdView only keeps its request.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;

namespace Android.Support.V4.App
{
	using View = Android.Views.View;

	public class Fragment
	{
		public View View { get; internal set; }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
	}

	public class FragmentManager { }

	public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
	{
		protected FragmentPagerAdapter (FragmentManager fm) { }
		public abstract Fragment GetItem (int position);
	}
}

namespace Android.Support.V4.Content
{
	public static class ContextCompat
	{
		public static Drawable GetDrawable (Context context, int id) => context.GetDrawable (id);
	}
}

namespace Android.Support.V4.View
{
	using View = Android.Views.View;

	public abstract class PagerAdapter
	{
		internal int NotifiedCount;
		public abstract int Count { get; }
		public void NotifyDataSetChanged () => NotifiedCount = Count;
	}

	/// <summary>Shows its adapter's current page as its one child, made by the page's fragment.</summary>
	public class ViewPager : ViewGroup
	{
		PagerAdapter adapter;
		readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener> ();

		public PagerAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				adapter.NotifyDataSetChanged ();
				CurrentItem = 0;
			}
		}

		public int CurrentItem { get; private set; }

		public void AddOnPageChangeListener (IOnPageChangeListener listener) => listeners.Add (listener);

		public void SetCurrentItem (int item, bool smoothScroll)
		{
			if (adapter == null || adapter.Count == 0)
				return;
			item = Math.Clamp (item, 0, adapter.Count - 1);
			if (item == CurrentItem)
				return;
			CurrentItem = item;
			foreach (var listener in listeners)
				listener.OnPageSelected (item);
		}

		public override int ChildCount {
			get {
				if (adapter != null && adapter.NotifiedCount != adapter.Count)
					throw new InvalidOperationException ("The application's PagerAdapter changed the adapter's contents without calling PagerAdapter#notifyDataSetChanged!");
				return adapter == null || adapter.Count == 0 ? 0 : 1;
			}
		}

		public override View GetChildAt (int index)
		{
			var fragment = ((FragmentPagerAdapter) adapter).GetItem (CurrentItem);
			return fragment.View ??= fragment.OnCreateView (((Activity) Context).LayoutInflater, this, null);
		}

		public interface IOnPageChangeListener
		{
			void OnPageSelected (int position);
		}

		public class SimpleOnPageChangeListener : IOnPageChangeListener
		{
			public virtual void OnPageSelected (int position) { }
		}
	}
}

namespace Android.Support.V7.App
{
	using Android.Support.V7.Widget;

	public class ActionBarActivity : Activity
	{
		public ActionBar SupportActionBar { get; private set; }
		public FragmentManager SupportFragmentManager { get; } = new FragmentManager ();
		public void SetSupportActionBar (Toolbar toolbar) => SupportActionBar = new ActionBar (toolbar);
	}

	/// <summary>The toolbar's action bar: its title and, in tab navigation, its tabs.</summary>
	public class ActionBar
	{
		public const int NavigationModeTabs = 2;

		readonly Toolbar toolbar;
		readonly List<Tab> tabs = new List<Tab> ();

		internal ActionBar (Toolbar toolbar) { this.toolbar = toolbar; }

		public string Title { get => toolbar.Title; set => toolbar.Title = value; }
		public int NavigationMode { get; set; }
		public int SelectedNavigationIndex { get; private set; } = -1;
		public int TabCount => tabs.Count;

		public void SetDisplayShowHomeEnabled (bool showHome) { }
		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp) { }
		public Tab NewTab () => new Tab ();
		public Tab GetTabAt (int index) => tabs [index];

		/// <summary>Adds a tab; the first one added is selected.</summary>
		public void AddTab (Tab tab)
		{
			tabs.Add (tab);
			if (tabs.Count == 1)
				SetSelectedNavigationItem (0);
		}

		/// <summary>Selects a tab; selecting the selected one fires nothing.</summary>
		public void SetSelectedNavigationItem (int position)
		{
			if (position == SelectedNavigationIndex)
				return;
			SelectedNavigationIndex = position;
			tabs [position].Select ();
		}

		public class Tab
		{
			public string Text { get; private set; }
			public event EventHandler TabSelected;

			public Tab SetText (string text)
			{
				Text = text;
				return this;
			}

			internal void Select () => TabSelected?.Invoke (this, EventArgs.Empty);
		}
	}
}

namespace Android.Support.V7.Widget
{
	public class Toolbar : ViewGroup
	{
		public string Title { get; set; }
		public void SetTitleTextColor (Color color) { }
	}
}

namespace Android.Support.Design.Widget
{
	public class TabLayout : ViewGroup { }
}

namespace Android.Gms.Ads
{
	public class AdView : ViewGroup
	{
		/// <summary>The last request loaded; no ad is fetched.</summary>
		public AdRequest Request { get; private set; }
		public void LoadAd (AdRequest request) => Request = request;
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}
}
