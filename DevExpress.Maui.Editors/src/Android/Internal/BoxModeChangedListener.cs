/*
 * Converts the native box margin, reported in pixels, into device-independent units and stores it
 * as the editor's BoxMargin. The editor and the context are held weakly, so the change is ignored
 * if either has been collected.
 */
using System;
using Microsoft.Maui;
using DevExpress.Android.Editors.Layout;
using WeakReference = System.WeakReference;
using Rect = Android.Graphics.Rect;
using Context = Android.Content.Context;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class BoxModeChangedListener : OnBoxMarginChangedListener {
		WeakReference<EditBase> weakEditor;
		WeakReference<Context> weakContext;
		public BoxModeChangedListener(WeakReference<EditBase> editor, WeakReference<Context> context) {
			this.weakEditor = editor;
			this.weakContext = context;
		}
		public override void OnChange(Rect margin) {
			EditBase editor;
			Context context;
			if (weakEditor.TryGetTarget(out editor) && weakContext.TryGetTarget(out context)) {
				// Density is pixels per device-independent unit, for example 2.0 on an xhdpi
				// screen.
				float density = context.Resources.DisplayMetrics.Density;
				// Adding 0.5 and truncating rounds to the nearest unit, e.g. 21px at density 2.0
				// gives 11 rather than 10.5.
				editor.BoxMargin = new Thickness(
					(int)(margin.Left / density + 0.5f),
					(int)(margin.Top / density + 0.5f),
					(int)(margin.Right / density + 0.5f),
					(int)(margin.Bottom / density + 0.5f));
			}
		}
	}
}
