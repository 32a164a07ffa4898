/*
 * An adapter variant whose rows are views made by a TemplatedViewProvider for each item instead of
 * formatted text, so no formatter is passed to the base. GetView ignores convertView: on each call
 * it requests and enables a view, then gives it the item background.
 */
using DevExpress.Maui.Core.Internal;
using Context = global::Android.Content.Context;
using View = global::Android.Views.View;
using ViewGroup = global::Android.Views.ViewGroup;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class TemplatedAutoCompleteItemsSourceAdapter : AutoCompleteItemsSourceAdapter {
		TemplatedViewProvider provider;
		public TemplatedAutoCompleteItemsSourceAdapter(Context context, CollectionWrapper collectionWrapper, TemplatedViewProvider provider) : base(context, collectionWrapper, null) {
			this.provider = provider;
		}
		public override View GetView(int position, View convertView, ViewGroup parent) {
			var view = provider.RequestView(CollectionWrapper[position]);
			provider.EnableView(view);
			view.Background = CreateItemBackground();
			return view;
		}
		protected override void Dispose(bool disposing) {
			if (!disposing)
				return;
			provider = null;
			base.Dispose(disposing);
		}
	}
}
