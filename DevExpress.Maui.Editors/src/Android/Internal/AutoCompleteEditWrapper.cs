/*
 * Extends the shared auto-complete connection with the parts specific to AutoCompleteEdit: a
 * submit icon, prefix and suffix affixes, item text tinting, an item formatter and two-way cursor
 * and selection sync. Connect installs the formatter and hooks native selection changes and the
 * element's SelectedItemChanged, which is passed on to the control's HandleItemSelected. Cursor
 * and selection values go from the element through UpdateCursorPosition and UpdateSelection, and
 * come back through OnControlSelectionChanged. Two pending flags stop native reports from
 * overwriting element values that have not been applied yet.
 */
using System;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.ComboBoxEdit;
using DevExpress.Android.Editors.Popupmanagers;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Platform;
using View = global::Android.Views.View;
using Rect = global::Android.Graphics.Rect;
using Typeface = global::Android.Graphics.Typeface;
using Color = global::Android.Graphics.Color;
using Drawable = global::Android.Graphics.Drawables.Drawable;
using ColorStateList = global::Android.Content.Res.ColorStateList;
using ImeAction = global::Android.Views.InputMethods.ImeAction;

namespace DevExpress.Maui.Editors.Android.Internal {
	internal class AutoCompleteEditWrapper : AutoCompleteEditBaseWrapper<AutoCompleteEdit, IAutoCompleteEditController> {
		/// <summary>
		/// Set in UpdateAll when the element has an explicit CursorPosition, and cleared once
		/// UpdateCursorPosition's action runs. While it is true, native selection events do not
		/// write CursorPosition back.
		/// </summary>
		bool cursorPositionChangePending;
		/// <summary>
		/// Plays the same role as the cursor flag, for SelectionStart and SelectionLength.
		/// </summary>
		bool selectionChangePending;
		/// <summary>
		/// Cached native affix size and typeface, taken the first time a custom affix font is
		/// applied. A size of 0 means nothing is cached yet, and the pair restores the defaults
		/// when the font goes back to Font.Default.
		/// </summary>
		float defaultAffixFontTextSize;
		Typeface defaultAffixTextTypeface;
		protected override bool RequiresInputModeChange => true;
		protected override ImeAction DefaultImeOptions => ImeAction.Search;
		protected override AutoCompleteEditActualAppearance ActualAppearance => (AutoCompleteEditActualAppearance)base.ActualAppearance;
		public override void Connect() {
			base.Connect();
			Control.Formatter = new ItemFormatterWrapper(Element.ItemFormatter);
			Control.SelectionChanged += OnControlSelectionChanged;
			Element.SelectedItemChanged += OnElementCommitSuggetion;
		}
		public override void Disconnect() {
			base.Disconnect();
			Control.SelectionChanged -= OnControlSelectionChanged;
			Control.CollectionViewOwner = null;
			Element.SelectedItemChanged -= OnElementCommitSuggetion;
		}
		public override void UpdateValue(string property) {
			switch (property) {
				case nameof(AutoCompleteEditBase.DropDownItemTextColor):
				case nameof(AutoCompleteEditBase.DropDownSelectedItemTextColor):
					UpdateItemTextTint();
					break;
				case nameof(AutoCompleteEdit.SubmitIcon):
					UpdateSubmitIcon();
					break;
				case nameof(AutoCompleteEdit.SubmitIconVisibility):
					UpdateSubmitIconVisibility();
					break;
				case nameof(AutoCompleteEdit.SubmitIconColor):
					UpdateSubmitIconColor();
					break;
				case nameof(AutoCompleteEdit.CursorPosition):
					UpdateCursorPosition();
					break;
				case nameof(AutoCompleteEdit.SelectionStart):
				case nameof(AutoCompleteEdit.SelectionLength):
					UpdateSelection();
					break;
				case nameof(AutoCompleteEdit.Prefix):
					UpdatePrefix();
					break;
				case nameof(AutoCompleteEdit.Suffix):
					UpdateSuffix();
					break;
				case nameof(AutoCompleteEdit.AffixIndent):
					UpdateAffixIndent();
					break;
				case nameof(AutoCompleteEdit.AffixColor):
					UpdateAffixColor();
					break;
				case nameof(AutoCompleteEdit.DisabledAffixColor):
					UpdateDisabledAffixColor();
					break;
				case nameof(AutoCompleteEdit.AffixFontAttributes):
				case nameof(AutoCompleteEdit.AffixFontSize):
				case nameof(AutoCompleteEdit.AffixFontFamily):
					UpdateAffixFont();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		public override void UpdateAll() {
			base.UpdateAll();
			// With a custom submit icon, visibility starts at Never. It is set from the element
			// again only inside UpdateSubmitIcon's callback, after the drawable has been assigned.
			if (Element.SubmitIcon != null)
				Control.SubmitIconVisibility = global::DevExpress.Android.Editors.DXIconVisibility.Never;
			else
				UpdateSubmitIconVisibility();
			UpdateSubmitIcon();
			// The pending flags are raised before the updates run, so a selection event raised
			// while focus and selection are being applied cannot replace the element's values with
			// the native ones.
			cursorPositionChangePending = Element.IsSet(AutoCompleteEdit.CursorPositionProperty);
			if (cursorPositionChangePending)
				UpdateCursorPosition();
			selectionChangePending = Element.IsSet(AutoCompleteEdit.SelectionStartProperty) || Element.IsSet(AutoCompleteEdit.SelectionLengthProperty);
			if (selectionChangePending)
				UpdateSelection();
			UpdatePrefix();
			UpdateSuffix();
			UpdateAffixFont();
			UpdateAffixIndent();
			UpdateAffixColor();
			UpdateDisabledAffixColor();
		}
		protected override void UpdateIconsColors() {
			base.UpdateIconsColors();
			UpdateSubmitIconColor();
		}
		protected override void UpdateDisabledIconsColor() {
			base.UpdateDisabledIconsColor();
			Control.DisabledSubmitIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
		}
		protected override void OnItemTemplateChanged() {
			base.OnItemTemplateChanged();
			UpdateAppearance();
		}
		protected override ICollectionViewOwner GetAutoCompleateCollectionViewOwnerWrapper(AutoCompleteEdit element, global::Android.Content.Context context) {
			return new AutoCompleateCollectionViewOwnerWrapper(element, context);
		}
		protected override void UpdateAppearance() {
			base.UpdateAppearance();
			UpdateItemTextTint();
		}
		protected override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
			// The submit icon is handled completely here; every other icon type goes to the base
			// wrapper.
			if (e.IconType == IconType.Submit) {
				UpdateSubmitIcon();
				return;
			}
			base.OnIconPropertyChanged(sender, e);
		}
		void UpdateAffixColor() => Control.AffixColor = ((Color)ActualAppearance.AffixColor.ToPlatform());
		void UpdateAffixFont() {
			var newFont = FontBuilder.CreateFont(Element.AffixFontAttributes, Element.AffixFontFamily, ActualAppearance.AffixFontSize);
			// When the font is default and no custom font was ever applied, there is nothing to
			// restore, so the native defaults stay untouched.
			if (newFont == Font.Default && defaultAffixFontTextSize == 0)
				return;
			if (defaultAffixFontTextSize == 0) {
				this.defaultAffixTextTypeface = Control.AffixTypeface;
				this.defaultAffixFontTextSize = Control.AffixTextSize;
			}
			// Restoring applies the cached size again in pixels, while a custom size is applied in
			// Sp. Either way the element is then told its platform size changed.
			if (Font.Default == newFont) {
				Control.AffixTypeface = defaultAffixTextTypeface;
				Control.SetAffixTextSize(global::Android.Util.ComplexUnitType.Px, defaultAffixFontTextSize);
			}
			else {
				Control.AffixTypeface = newFont.ConvertToTypeface(Element);
				Control.SetAffixTextSize(global::Android.Util.ComplexUnitType.Sp, newFont.GetSize());
			}
			Element.PlatformSizeChanged();
		}
		void UpdateAffixIndent() {
			Control.SetAffixIndent((float)ActualAppearance.AffixIndent, global::Android.Util.ComplexUnitType.Dip);
			Element.PlatformSizeChanged();
		}
		void UpdateDisabledAffixColor() => Control.DisabledAffixColor = (int)ActualAppearance.DisabledAffixColor.ToPlatform();
		void OnControlSelectionChanged(object sender, global::DevExpress.Android.Editors.SelectionChangedEventArgs e) {
			Locker.DoLockedAction(() => {
				int cursorPosition = Element.CursorPosition;
				int selStart = e.SelStart;
				int selEnd = e.SelEnd;
				int selLengthInternal;
				// Normalizes a backward selection: SelStart 7 and SelEnd 3 give start 3 and length
				// 4. A plain caret gives length 0.
				if (selEnd < selStart) {
					selLengthInternal = selStart - selEnd;
					selStart = selEnd;
				}
				else {
					selLengthInternal = selEnd - selStart;
				}
				// Each property is written back only when it differs and its pending flag is
				// clear, so element values still waiting to be applied are kept.
				if (!cursorPositionChangePending && selStart != cursorPosition) {
					Controller.SetValueFromRenderer(AutoCompleteEdit.CursorPositionProperty, selStart);
				}
				if (!selectionChangePending) {
					if (selStart != Element.SelectionStart) {
						Controller.SetValueFromRenderer(AutoCompleteEdit.SelectionStartProperty, selStart);
					}
					if (selLengthInternal != Element.SelectionLength) {
						Controller.SetValueFromRenderer(AutoCompleteEdit.SelectionLengthProperty, selLengthInternal);
					}
				}
			});
		}
		void UpdateCursorPosition() {
			Locker.DoIfNotLocked(() => {
				try {
					// The cursor moves only if the control takes focus. The finally block clears
					// the pending flag even when the move is skipped or throws.
					if (Element != null && Control.RequestFocus()) {
						var newCursorPosition = Element.CursorPosition;
						Control.SetSelection(newCursorPosition);
					}
				}
				finally {
					cursorPositionChangePending = false;
				}
			});
		}
		void UpdateSelection() {
			Locker.DoIfNotLocked(() => {
				try {
					SetSelection(Element.SelectionStart, Element.SelectionLength);
				}
				finally {
					selectionChangePending = false;
				}
			});
		}
		void SetSelection(int start, int length) {
			// A length of int.MaxValue means no explicit end and becomes -1; otherwise start 2
			// with length 3 gives end 5. A read-only editor keeps its native selection unchanged.
			var selEnd = length != int.MaxValue ? start + length : -1;
			if (!Element.IsReadOnly)
				Control.SetSelection(start, selEnd);
		}
		void UpdateItemTextTint() {
			// Android uses the first state set that matches, so the activated entry, which carries
			// the selected-item color, must come before the default entry.
			var dropDownItemTextColor = new ColorStateList(new int[][] {
				Constants.ActivatedState,
				Constants.DefaultState
			}, new int[] {
				(int)ActualAppearance.DropDownSelectedItemTextColor.ToAndroid(),
				(int)ActualAppearance.DropDownItemTextColor.ToAndroid()
			});
			Control.NoResultsFoundTextTint = dropDownItemTextColor;
		}
		void UpdateSubmitIcon() {
			UpdateIconCore(Element.SubmitIcon, (Drawable icon) => {
				Control.SubmitIcon = icon;
				UpdateSubmitIconVisibility();
			});
		}
		void OnElementCommitSuggetion(object sender, EventArgs e) {
			Control.HandleItemSelected();
		}
		void UpdateSubmitIconVisibility() {
			Control.SubmitIconVisibility = Element.SubmitIconVisibility.ToAndroid();
			Element.PlatformSizeChanged();
		}
		void UpdateSubmitIconColor() => Control.SubmitIconColor = (int)ActualAppearance.SubmitIconColor.ToAndroidIconColorDX();
		void UpdatePrefix() {
			Control.Prefix = Element.Prefix;
			Element.PlatformSizeChanged();
		}
		void UpdateSuffix() {
			Control.Suffix = Element.Suffix;
			Element.PlatformSizeChanged();
		}
	}
}
