/*
 * Feeds a CollectionWrapper to the native combo-box adapter. Items are handed out wrapped in
 * CSObjectWrapper, positions are found by unwrapping them, and display text comes from the
 * ItemFormatter. Filtering is left to PassthroughFilter. Any collection change calls
 * NotifyDataSetChanged so the native list redraws.
 */
using System;
using System.Collections.Specialized;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using CollectionWrapper = DevExpress.Maui.Core.Internal.CollectionWrapper;
using Context = global::Android.Content.Context;
using BaseAdapter = global::Android.Widget.BaseAdapter;
using View = global::Android.Views.View;
using ViewGroup = global::Android.Views.ViewGroup;
using IFilterable = global::Android.Widget.IFilterable;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class AutoCompleteItemsSourceAdapter : SimpleComboBoxAdapter, IFilterable {
		protected CollectionWrapper CollectionWrapper { get; private set; }
		ItemFormatter formatter;
		public override int Count => CollectionWrapper.Count;
		public PassthroughFilter ItemsFilter { get; }
		public global::Android.Widget.Filter Filter => ItemsFilter;
		public AutoCompleteItemsSourceAdapter(Context context, CollectionWrapper collectionWrapper, ItemFormatter formatter) : base(context) {
			ItemsFilter = new PassthroughFilter(this);
			CollectionWrapper = collectionWrapper;
			this.formatter = formatter;
			CollectionWrapper.CollectionChanged += OnCollectionChanged;
		}
		public override int GetPosition(Java.Lang.Object obj) => GetSourcePosition(obj);
		/// <summary>
		/// Any object that is not a CSObjectWrapper maps to -1; a wrapped item is found with
		/// IndexOf on the underlying item.
		/// </summary>
		public override int GetSourcePosition(Java.Lang.Object obj) {
			var wrapper = obj as CSObjectWrapper;
			if (wrapper == null)
				return -1;
			return CollectionWrapper.IndexOf(wrapper.Item);
		}
		public override Java.Lang.Object GetItem(int position) => GetSourceItem(position);
		public override Java.Lang.Object GetSourceItem(int position) => CSObjectWrapper.Wrap(CollectionWrapper[position]);
		public override Java.Lang.ICharSequence GetTextFormatted(int position) => new Java.Lang.String(formatter.Format(CollectionWrapper[position]));
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();
		protected override void Dispose(bool disposing) {
			// Through the handler subscribed in the constructor, the collection keeps a reference
			// to this adapter. Disposing removes the handler and drops both references, and a call
			// from the finalizer path returns early.
			if (!disposing)
				return;
			CollectionWrapper.CollectionChanged -= OnCollectionChanged;
			CollectionWrapper = null;
			formatter = null;
			base.Dispose(disposing);
		}
	}
}
