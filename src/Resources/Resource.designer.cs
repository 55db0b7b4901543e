#pragma warning disable 1591
// Xamarin.Android's build writes this file from Resources/; here it is kept in step with
// Resources/ by hand.

[assembly: global::Android.Runtime.ResourceDesignerAttribute("ChampionsLeagueResults19552015.Resource", IsApplication=true)]

namespace ChampionsLeagueResults19552015
{
	public partial class Resource
	{
		public partial class Drawable
		{
			public const int barcelona = 2130837504;
			public const int icon = 2130837505;
			public const int img4848 = 2130837506;
			public const int real_madrid = 2130837507;
		}
		public partial class Id
		{
			public const int acsquadra1 = 2131427328;
			public const int acsquadra2 = 2131427329;
			public const int adView = 2131427330;
			public const int button1 = 2131427331;
			public const int da_anno = 2131427332;
			public const int gf1Text = 2131427333;
			public const int gf2Text = 2131427334;
			public const int gs1Text = 2131427335;
			public const int gs2Text = 2131427336;
			public const int listView_edizioni = 2131427337;
			public const int logo = 2131427338;
			public const int myButton = 2131427339;
			public const int my_toolbar = 2131427340;
			public const int n1Text = 2131427341;
			public const int n2Text = 2131427342;
			public const int num = 2131427343;
			public const int p1Text = 2131427344;
			public const int p2Text = 2131427345;
			public const int search = 2131427346;
			public const int searchListView = 2131427347;
			public const int sliding_tabs = 2131427348;
			public const int sq1Text = 2131427349;
			public const int sq2Text = 2131427350;
			public const int tblGF = 2131427351;
			public const int tblGS = 2131427352;
			public const int tblN = 2131427353;
			public const int tblP = 2131427354;
			public const int tblPti = 2131427355;
			public const int tblSq = 2131427356;
			public const int tblV = 2131427357;
			public const int txtAnno = 2131427358;
			public const int txtRisultato = 2131427359;
			public const int txtSqC = 2131427360;
			public const int txtSqF = 2131427361;
			public const int TxtTurno = 2131427362;
			public const int v1Text = 2131427363;
			public const int v2Text = 2131427364;
			public const int viewpager = 2131427365;
			public const int vincitore = 2131427366;
			public const int riga = 2131427367;
			public const int listView1 = 2131427436;
			public const int listView2 = 2131427437;
		}
		public partial class Layout
		{
			public const int EdizioniView = 2130903040;
			public const int Main = 2130903041;
			public const int play1 = 2130903042;
			public const int riga = 2130903043;
			public const int ScontriDiretti = 2130903044;
			public const int Standings = 2130903045;
			public const int TurniView = 2130903046;
			public const int layout_1X3 = 2130903047;
			public const int layout_2X10 = 2130903048;
			public const int layout_2X3 = 2130903049;
			public const int layout_1X4 = 2130903093;
		}
		public partial class Menu
		{
			public const int main_menu = 2131623936;
		}
	}
}
