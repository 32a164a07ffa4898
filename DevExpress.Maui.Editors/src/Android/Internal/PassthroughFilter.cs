/*
 * Supplies a filter that filters nothing: every query reports the adapter's full item count, and
 * publishing the results does nothing. The adapter owns this filter, so the back reference is
 * weak, and a collected adapter gives a count of 0.
 */
using System;
using WeakReference = System.WeakReference;
using BaseAdapter = global::Android.Widget.BaseAdapter;
using Filter = global::Android.Widget.Filter;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class PassthroughFilter : Filter {
		WeakReference<AutoCompleteItemsSourceAdapter> adapter;
		public PassthroughFilter(AutoCompleteItemsSourceAdapter adapter) {
			this.adapter = new WeakReference<AutoCompleteItemsSourceAdapter>(adapter);
		}
		protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint) {
			AutoCompleteItemsSourceAdapter target;
			var count = adapter.TryGetTarget(out target) ? target.Count : 0;
			return new FilterResults { Count = count };
		}
		protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results) {
		}
	}
}
