/*
 * Keeps ViewPager pages and action-bar tabs in step in both directions. The listener selects the
 * navigation item matching a newly shown page. The extension creates a tab that moves the pager to
 * the bar's selected index.
 */
using Android.Support.V7.App;
using Android.Support.V4.View;
using Android.Views;
using Android.Runtime;

namespace ChampionsLeagueResults19552015.Droid
{
	public class ViewPageListenerForActionBar : ViewPager.SimpleOnPageChangeListener
	{
		ActionBar _bar;
		public ViewPageListenerForActionBar (ActionBar bar)
		{
			_bar = bar;
		}
		public override void OnPageSelected(int position)
		{
			_bar.SetSelectedNavigationItem (position);
		}
	}

	public static class ViewPagerExtensions
	{
		public static ActionBar.Tab GetViewPageTab(this ViewPager viewPager, ActionBar actionBar, string name)
		{
			var newTab = 
				actionBar
					.NewTab()
						.SetText (name);

			newTab.TabSelected += (o, e) => {
				// It reads the bar's selected index rather than this tab, so tab order must match
				// page order; false skips the scroll animation.
				viewPager.SetCurrentItem (actionBar.SelectedNavigationIndex, false);
			};

			return newTab;
		}
	}
}
