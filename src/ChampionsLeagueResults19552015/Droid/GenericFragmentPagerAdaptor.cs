using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Fragment = Android.Support.V4.App.Fragment;

namespace ChampionsLeagueResults19552015.Droid
{
	/// <summary>
	/// Holds the pages of one round. AddViewPage puts them into the pager after the pages already
	/// there, with one tab each, so that tab i is page i.
	/// </summary>
	public class GenericFragmentPagerAdaptor : FragmentPagerAdapter
	{
		List<Fragment> _fragmentList = new List<Fragment> ();

		public GenericFragmentPagerAdaptor (FragmentManager fm, params Fragment[] fragments) : base (fm)
		{
			_fragmentList.AddRange (fragments);
		}

		public override int Count {
			get { return _fragmentList.Count; }
		}

		public override Fragment GetItem (int position)
		{
			return _fragmentList [position];
		}

		public void AddViewPage (ViewPager viewPager, ActionBar actionBar, string name)
		{
			var adaptor = viewPager.Adapter as GenericFragmentPagerAdaptor;
			if (adaptor == null) {
				viewPager.Adapter = this;
				actionBar.NavigationMode = ActionBar.NavigationModeTabs;
				viewPager.AddOnPageChangeListener (new ViewPageListenerForActionBar (actionBar));
			} else {
				adaptor._fragmentList.AddRange (_fragmentList);
				adaptor.NotifyDataSetChanged ();
			}
			foreach (var fragment in _fragmentList)
				actionBar.AddTab (viewPager.GetViewPageTab (actionBar, name));
		}
	}
}
