/*
 * A fragment whose view comes from a delegate given to its constructor. OnCreateView calls the
 * base, then hands the inflater, container and saved state to the delegate and returns the view it
 * builds.
 */
using System;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Fragment = Android.Support.V4.App.Fragment;

namespace ChampionsLeagueResults19552015.Droid
{
	public class GenericViewPagerFragment : Fragment
	{
		Func<LayoutInflater, ViewGroup, Bundle, View> _view;
		public GenericViewPagerFragment(Func<LayoutInflater, ViewGroup, Bundle, View> view) : base(){
			_view = view;
		}
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			base.OnCreateView (inflater, container, savedInstanceState);

			// The base call's return value is discarded; only the delegate's view is used.
			return _view.Invoke (inflater, container, savedInstanceState);
		}
	}
}
