/*
 * Adds item-list behavior on top of the edit wrapper. UpdateValue routes item template changes,
 * while KeepFocusOnItemSelection and Keyboard are copied to the native control both when they
 * change and in UpdateAll.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Android.Editors;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal abstract class ItemsEditBaseWrapper<TEditElement, TEditControl, TController> : EditBaseWrapper<TEditElement, TEditControl, TController>
		where TEditElement : ItemsEditBase, TController
		where TEditControl : global::DevExpress.Android.Editors.ItemsEditBase
		where TController : IEditController {
		protected VisualElement CustomInternalEditor { get; set; }
		protected global::Android.Views.View NativeCustomInternalEditor { get; set; }
		public override void UpdateValue(string property) {
			switch (property) {
				case nameof(ItemsEditBase.ItemTemplate):
					OnItemTemplateChanged();
					break;
				case nameof(ItemsEditBase.KeepFocusOnItemSelection):
					UpdateKeepFocusOnItemSelection();
					break;
				case nameof(ItemsEditBase.Keyboard):
					UpdateKeyboard();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		public override void UpdateAll() {
			base.UpdateAll();
			UpdateKeyboard();
			UpdateKeepFocusOnItemSelection();
		}
		protected override ItemsEditBaseActualAppearance ActualAppearance => (ItemsEditBaseActualAppearance)base.ActualAppearance;
		/// <summary>
		/// Rebuilds the collection view's item template. AutoCompleteEditWrapper overrides this to
		/// apply item appearance again afterwards.
		/// </summary>
		protected virtual void OnItemTemplateChanged() => Element.UpdateCollectionViewItemTemplate(false);
		void UpdateKeepFocusOnItemSelection() => Control.KeepFocusOnItemSelection = Element.KeepFocusOnItemSelection;
		/// <summary>
		/// Converts the MAUI keyboard into the native InputType.
		/// </summary>
		void UpdateKeyboard() => Control.InputType = Element.Keyboard.ToInputType();
	}
}
