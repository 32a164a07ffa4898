/*
 * Connects an auto-complete element to the native Android AutoCompleteEdit in both directions.
 * Connect subscribes to the native text, drop-down, item-selection and query events and to the
 * element's collection, and Disconnect removes the same handlers. UpdateValue applies changed
 * properties by name, and UpdateAll pushes every value at once. Native text changes are written
 * back to the element and raised as TextChanged with a mapped reason. Both directions go through
 * the element's property locker. The drop-down item font and padding settings are applied here to
 * the no-results text.
 */
using System.Collections.Specialized;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Popupmanagers;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Context = global::Android.Content.Context;
using InputMethodManager = global::Android.Views.InputMethods.InputMethodManager;
using Typeface = global::Android.Graphics.Typeface;
using View = global::Android.Views.View;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal abstract class AutoCompleteEditBaseWrapper<TEditElement, TController> : ItemsEditBaseWrapper<TEditElement, global::DevExpress.Android.Editors.AutoCompleteEdit, TController>
		where TEditElement : AutoCompleteEditBase, TController
		where TController : IAutoCompleteEditController {
		/// <summary>
		/// Supplies the native control's collection view owner; Connect assigns its result after
		/// all the handlers are attached.
		/// </summary>
		protected abstract ICollectionViewOwner GetAutoCompleateCollectionViewOwnerWrapper(TEditElement element, Context context);
		protected override AutoCompleteEditBaseActualAppearance ActualAppearance => (AutoCompleteEditBaseActualAppearance)base.ActualAppearance;
		protected Locker Locker => Element.PropertyLocker;
		public override global::DevExpress.Android.Editors.AutoCompleteEdit CreateNativeView() => new global::DevExpress.Android.Editors.AutoCompleteEdit(Context);
		public override void Connect() {
			base.Connect();
			Control.FilterTextChanged += OnControlTextChanged;
			Control.DropDownStateChanged += OnControlDropDownStateChanged;
			Control.ItemSelected += OnControlItemSelected;
			Control.QuerySubmitted += OnControlQuerySubmitted;
			Element.CollectionWrapper.CollectionChanged += OnCollectionChanged;
			Control.CollectionViewOwner = GetAutoCompleateCollectionViewOwnerWrapper(Element, Context);
		}
		public override void Disconnect() {
			base.Disconnect();
			Control.FilterTextChanged -= OnControlTextChanged;
			Control.ItemSelected -= OnControlItemSelected;
			Control.QuerySubmitted -= OnControlQuerySubmitted;
			Control.DropDownStateChanged -= OnControlDropDownStateChanged;
			Element.CollectionWrapper.CollectionChanged -= OnCollectionChanged;
			Control.CollectionViewOwner = null;
		}
		/// <summary>
		/// Property names not matched here fall through to the base wrapper, so each override
		/// handles only its own properties. The three drop-down font properties share one rebuild
		/// because the font is built from all three at once.
		/// </summary>
		public override void UpdateValue(string property) {
			switch (property) {
				case nameof(AutoCompleteEditBase.DropDownBackgroundColor):
					UpdateDropDownBackgroundColor();
					break;
				case nameof(AutoCompleteEditBase.Text):
					UpdateText();
					break;
				case nameof(AutoCompleteEditBase.NoResultsFoundText):
					UpdateNoResultsFoundText();
					break;
				case nameof(AutoCompleteEditBase.IsLoadingInProgress):
					UpdateIsLoadingInProcess();
					break;
				case nameof(AutoCompleteEditBase.WaitIndicatorColor):
					UpdateWaitIndicatorColor();
					break;
				case nameof(AutoCompleteEditBase.IsDropDownOpen):
					UpdateIsDropDownOpen();
					break;
				case nameof(AutoCompleteEditBase.LoadingProgressMode):
					UpdateLoadingProgressMode();
					break;
				case nameof(AutoCompleteEditBase.DropDownItemFontSize):
				case nameof(AutoCompleteEditBase.DropDownItemFontAttributes):
				case nameof(AutoCompleteEditBase.DropDownItemFontFamily):
					UpdateDropDownItemFont();
					break;
				case nameof(AutoCompleteEditBase.DropDownItemPadding):
					UpdateDropDownItemPadding();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		/// <summary>
		/// Unlike UpdateValue, this pushes every property whether or not it changed, after the base
		/// wrapper has applied its own values.
		/// </summary>
		public override void UpdateAll() {
			base.UpdateAll();
			UpdateText();
			UpdateNoResultsFoundText();
			UpdateAppearance();
			UpdateDropDownBackgroundColor();
			UpdateIsLoadingInProcess();
			UpdateIsDropDownOpen();
			UpdateLoadingProgressMode();
			UpdateWaitIndicatorColor();
		}
		protected virtual void UpdateAppearance() { 
			UpdateDropDownItemFont();
			UpdateDropDownItemPadding();
		}
		void OnControlTextChanged(object sender, global::DevExpress.Android.Editors.AutoCompleteEdit.TextChangedEventArgs e) {
			SetDisplayTextFromNative();
			// Text and display text are copied to the element only when the locker is free.
			// UpdateText writes Control.Text under the same locker, so a change that starts from
			// the element is not echoed back to it.
			Locker.DoLockedActionIfNotLocked(() => {
				Controller.SetValueFromRenderer(AutoCompleteEditBase.TextProperty, Control.Text);
				Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, Control.DisplayText);
			});
			// Maps the native reason to the element's enum. User input and programmatic changes
			// clear SelectedItem because the text no longer comes from a chosen item, while an
			// item selection keeps it. A reason not matched below is reported as UserInput and
			// does not clear the selection.
			var reason = global::DevExpress.Maui.Editors.AutoCompleteEditTextChangeReason.UserInput;
			if (e.Reason == global::DevExpress.Android.Editors.DXAutoCompleteTextChangeReason.UserInput) {
				reason = global::DevExpress.Maui.Editors.AutoCompleteEditTextChangeReason.UserInput;
				Controller.SetValueFromRenderer(global::DevExpress.Maui.Editors.AutoCompleteEdit.SelectedItemProperty, null);
			}
			else if (e.Reason == global::DevExpress.Android.Editors.DXAutoCompleteTextChangeReason.ItemSelected) {
				reason = global::DevExpress.Maui.Editors.AutoCompleteEditTextChangeReason.ItemSelected;
			}
			else if (e.Reason == global::DevExpress.Android.Editors.DXAutoCompleteTextChangeReason.ProgrammaticChange) {
				reason = global::DevExpress.Maui.Editors.AutoCompleteEditTextChangeReason.ProgrammaticChange;
				Controller.SetValueFromRenderer(global::DevExpress.Maui.Editors.AutoCompleteEdit.SelectedItemProperty, null);
			}
			Controller.SendTextChanged(reason);
		}
		void OnControlDropDownStateChanged(object sender, global::DevExpress.Android.Editors.DropDownStateChangedEventArgs e) {
			Locker.DoLockedAction(() => {
				Controller.SetValueFromRenderer(ItemsEditBase.IsDropDownOpenProperty, e.IsDropDownOpened);
			});
		}
		void OnControlItemSelected(object sender, global::DevExpress.Android.Editors.AutoCompleteEdit.ItemSelectedEventArgs e) {
			// Unless the element asks to keep focus, picking an item takes focus from the inner
			// editor and hides the soft keyboard. If the system service is not an
			// InputMethodManager, the hide step is skipped.
			if (!Element.KeepFocusOnItemSelection) {
				Control.InternalEditor.ClearFocus();
				(Context.GetSystemService(Context.InputMethodService) as InputMethodManager)?.HideSoftInputFromWindow(Control.WindowToken, global::Android.Views.InputMethods.HideSoftInputFlags.None);
			}
		}
		void OnControlQuerySubmitted(object sender, global::DevExpress.Android.Editors.AutoCompleteEdit.QuerySubmittedEventArgs e) {
			// A null or empty query, such as submitting an empty box, raises nothing.
			if (e.QueryText == null || string.IsNullOrEmpty(e.QueryText.ToString()))
				return;
			Controller.SendQuerySubmited();
		}
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			// In automatic loading mode, any change to the item collection ends the load and turns
			// the native wait indicator off.
			if (Control.ManageLoadingAutomatically)
				Control.LoadingInProcess = false;
		}
		void UpdateText() => Locker.DoLockedActionIfNotLocked(() => {
			Control.Text = Element.Text;
		});
		void UpdateNoResultsFoundText() => Control.NoResultsFoundText = Element.NoResultsFoundText;
		void UpdateIsLoadingInProcess() {
			ThreadUtils.RunSafe(() => Control.LoadingInProcess = Element.IsLoadingInProgress);
		}
		void UpdateIsDropDownOpen() {
			if (Element.IsDropDownOpen)
				Control.ShowDropDown();
			else
				Control.DismissDropDown();
		}
		void UpdateWaitIndicatorColor() => Control.WaitIndicatorColor = (int)ActualAppearance.WaitIndicatorColor.ToPlatform();
		/// <summary>
		/// Auto mode lets the collection handler above end loading; in any other mode
		/// LoadingInProcess follows IsLoadingInProgress.
		/// </summary>
		void UpdateLoadingProgressMode() => Control.ManageLoadingAutomatically = Element.LoadingProgressMode == LoadingProgressMode.Auto;
		void UpdateDropDownBackgroundColor() => Control.DropDownBackgroundColor = (int)ActualAppearance.DropDownBackgroundColor.ToPlatform();
		void UpdateDropDownItemFont() {
			var newFont = FontBuilder.CreateFont(Element.DropDownItemFontAttributes, Element.DropDownItemFontFamily, ActualAppearance.DropDownItemFontSize);
			// Font.Default means no drop-down font property adds anything, so the no-results size
			// and typeface overrides are cleared. Otherwise the size is applied in scaled pixels
			// (Sp).
			if (newFont == Font.Default) {
				Control.NoResultsFoundTextSize = null;
				Control.NoResultsFoundTextTypeface = null;
			}
			else {
				var typeface = newFont.ConvertToTypeface(Element);
				Control.NoResultsFoundTextTypeface = typeface;
				var size = newFont.GetSize();
				Control.SetNoResultsFoundTextSize(global::Android.Util.ComplexUnitType.Sp, size);
			}
		}
		void UpdateDropDownItemPadding() {
			// Padding is pushed in device-independent units only when the element reports it as
			// set. Otherwise the no-results text goes back to the control's reset padding.
			if (Controller.IsDropDownItemPaddingSet()) {
				var padding = Element.DropDownItemPadding;
				Control.SetNoResultsFoundTextPaddingRelative(global::Android.Util.ComplexUnitType.Dip, (float)padding.Left, (float)padding.Top,
					(float)padding.Right, (float)padding.Bottom);
			}
			else {
				Control.ResetNoResultsFoundTextPadding();
			}
		}
	}
}
