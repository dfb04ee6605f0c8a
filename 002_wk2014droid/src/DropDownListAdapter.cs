/*
 * Backs a drop-down with a list of Competition objects: each row is one TextView showing the
 * competition's Klasse in the supplied typeface, and an item's id is simply its position in the
 * list.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;
using Android.App;
using Android.Views;
using Android.Graphics;
using WK2014.BL;
using WK2014.DAL;
using Java;

namespace wk2014.droid
{
    public class DropDownListAdapter : BaseAdapter<Competition>
    {
        protected Activity context;
        protected IList<Competition> items;
        protected Typeface typeface;
        public DropDownListAdapter(Activity context, IList<Competition> items, Typeface typeface): base()
        {
            this.context = context;
            this.items = items;
            this.typeface = typeface;
        }
        public override Competition this[int position]
        {
            get { return items[position]; }
        }
        public override int Count
        {
            get { return items.Count; }
        }
        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused as it is; only when none is given is dropdownlistitem
            // inflated, and the result is cast with as to TextView, so a layout whose root is not
            // a TextView leaves view null.
            var view = (convertView ?? context.LayoutInflater.Inflate(Resource.Layout.dropdownlistitem, parent, false)) as TextView;
            TextView name = view.FindViewById<TextView>(Resource.Id.dropdown_text);
            name.Text = items[position].Klasse;
            name.SetTypeface(typeface, TypefaceStyle.Normal);
            return view;
        }
    }
}
