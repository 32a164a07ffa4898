/*
 * Receives native check-state changes and writes them to the MAUI element's IsChecked property
 * with SetValueFromRenderer, unless the shared locker is held.
 */
using Android.Runtime;
using System;
using System.ComponentModel.Design;
using Android.Content.Res;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
	class CheckEditListenerImplementation : Java.Lang.Object, DevExpress.Android.Editors.CheckEdit.IListener {
		readonly Microsoft.Maui.Controls.Element element;
		readonly Locker locker;
		public CheckEditListenerImplementation(Microsoft.Maui.Controls.Element element, Locker locker) {
			this.element = element;
			this.locker = locker;
		}
		public void OnValueChanged(DevExpress.Android.Editors.CheckEdit edit, [GeneratedEnum] DXCheckEditValue newValue) {
			// CheckEditWrapper passes in the same Locker and wraps its own native value assignment
			// in it, so a change reported during that assignment is not written back.
			locker.DoIfNotLocked(() => element.SetValueFromRenderer(CheckEdit.IsCheckedProperty, newValue.ToNullableBool()));
		}
	}
}
