// Stand-in for the Android host: views, layout and menu inflation, widgets and adapters, graphics.
// Not Android; only what the app calls, doing the work for real on plain objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;

namespace Android.Views
{
	public class View
	{
		public int Id { get; set; } = -1;
		public Context Context { get; internal set; }
		public event EventHandler Click;

		public bool PerformClick ()
		{
			Click?.Invoke (this, EventArgs.Empty);
			return Click != null;
		}

		public View FindViewById (int id)
		{
			// A view with no id has -1 here, so asking for -1 returns the first such view; Android
			// returns null for NO_ID, which is -1.
			if (Id == id)
				return this;
			var group = this as ViewGroup;
			for (int i = 0; i < (group?.ChildCount ?? 0); i++) {
				var found = group.GetChildAt (i).FindViewById (id);
				if (found != null)
					return found;
			}
			return null;
		}

		public T FindViewById<T> (int id) where T : View => (T) FindViewById (id);
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View> ();

		public virtual int ChildCount => children.Count;
		public virtual View GetChildAt (int index) => children [index];
		public void AddView (View child) => children.Add (child);
		public void RemoveView (View child) => children.Remove (child);
	}

	/// <summary>Builds views from Resources/layout/&lt;name&gt;.axml, one per element.</summary>
	public class LayoutInflater
	{
		readonly Context context;

		internal LayoutInflater (Context context) { this.context = context; }

		public View Inflate (int resource, ViewGroup root) => Inflate (resource, root, root != null);

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var view = Create (XElement.Load (Host.File ("Resources", "layout", Host.Name ("Layout", resource) + ".axml")));
			if (root == null || !attachToRoot)
				return view;
			root.AddView (view);
			return root;
		}

		View Create (XElement element)
		{
			var name = element.Name.LocalName.Split ('.').Last ();
			// An element naming no view class here becomes a ViewGroup if it has child elements,
			// else a plain View; Android throws an InflateException for a class it cannot load.
			var type = typeof (View).Assembly.GetTypes ().FirstOrDefault (t => t.Name == name && typeof (View).IsAssignableFrom (t))
				?? (element.HasElements ? typeof (ViewGroup) : typeof (View));
			var view = (View) Activator.CreateInstance (type);
			view.Context = context;
			view.Id = Host.ViewId (element);
			if (view is TextView text)
				text.Text = (string) element.Attribute (Host.Android + "text") ?? "";
			foreach (var child in element.Elements ())
				((ViewGroup) view).AddView (Create (child));
			return view;
		}
	}

	/// <summary>Reads Resources/menu/&lt;name&gt;.xml into a menu.</summary>
	public class MenuInflater
	{
		public void Inflate (int menuRes, IMenu menu)
		{
			foreach (var item in XElement.Load (Host.File ("Resources", "menu", Host.Name ("Menu", menuRes) + ".xml")).Elements ("item"))
				menu.Add (0, Host.ViewId (item), menu.Size (), (string) item.Attribute (Host.Android + "title"));
		}
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
		IMenuItem GetItem (int index);
		int Size ();
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		string Title { get; }
	}

	class Menu : IMenu
	{
		readonly List<IMenuItem> items = new List<IMenuItem> ();

		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem { ItemId = itemId, Title = title };
			items.Insert (Math.Min (order, items.Count), item);
			return item;
		}

		public IMenuItem GetItem (int index) => items [index];
		public int Size () => items.Count;

		class MenuItem : IMenuItem
		{
			public int ItemId { get; set; }
			public string Title { get; set; }
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class TextView : View
	{
		public string Text { get; set; } = "";
	}

	public class Button : TextView { }

	public class AutoCompleteTextView : TextView
	{
		public BaseAdapter Adapter { get; set; }
	}

	public class ImageView : View
	{
		public Drawable Drawable { get; private set; }
		public void SetImageDrawable (Drawable drawable) => Drawable = drawable;
	}

	public class AdapterView : ViewGroup
	{
		public BaseAdapter Adapter { get; set; }
		public event EventHandler<ItemClickEventArgs> ItemClick;

		public bool PerformItemClick (View view, int position, long id)
		{
			ItemClick?.Invoke (this, new ItemClickEventArgs (position));
			return ItemClick != null;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	public class ListView : AdapterView { }

	public abstract class BaseAdapter
	{
		public abstract int Count { get; }
		public abstract object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public abstract T this [int position] { get; }
		public override object GetItem (int position) => this [position];
	}

	public class ArrayAdapter : BaseAdapter
	{
		readonly object[] objects;

		public ArrayAdapter (Context context, int textViewResourceId, object[] objects) { this.objects = objects; }

		public override int Count => objects.Length;
		public override object GetItem (int position) => objects [position];
		public override long GetItemId (int position) => position;
		public override View GetView (int position, View convertView, ViewGroup parent) =>
			new TextView { Text = objects [position].ToString () };
	}
}

namespace Android
{
	public class Resource
	{
		public class Layout
		{
			public const int SimpleDropDownItem1Line = 17367050;
		}
	}
}

namespace Android.Graphics
{
	public struct Color
	{
		public static Color White => new Color ();
	}
}

namespace Android.Graphics.Drawables
{
	/// <summary>A drawable resource, known by its name.</summary>
	public class Drawable
	{
		readonly string name;
		internal Drawable (string name) { this.name = name; }
		public override string ToString () => name;
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	public class Shape { }
}
