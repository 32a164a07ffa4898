/*
 * Turns a click on a native icon into a managed callback. A Func<bool> result is returned as the
 * handled flag, while a plain Action always reports not handled.
 */
using System;
using DevExpress.Android.Editors;
using View = global::Android.Views.View;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class IconClickedListener : OnClickHandledListener {
		readonly Action action;
		readonly Func<bool> handled;
		public IconClickedListener(Action action) => this.action = action;
		public IconClickedListener(Func<bool> handled) => this.handled = handled;
		public override bool OnHandledClick(View v) {
			if (handled != null)
				return handled.Invoke();
			action?.Invoke();
			return false;
		}
	}
}
