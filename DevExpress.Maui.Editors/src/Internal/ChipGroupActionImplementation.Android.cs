/*
 * Supplies the native chip-group action callback for a MAUI chip group; BaseChipGroupWrapper
 * creates one per native control, and its layout-change callback has an empty body.
 */
using System;
using System.Dynamic;
using Android.Runtime;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
	class ChipGroupActionImplementation : Java.Lang.Object, IChipGroupAction {
		readonly ChipGroup chipGroup;
		Locker LayoutLocker { get; set; } = new Locker();
		public ChipGroupActionImplementation(ChipGroup chipGroup) {
			this.chipGroup = chipGroup;
		}
		public void OnLayoutChanged() {
		}
	}
}
