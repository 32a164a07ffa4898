/*
 * Maps a MAUI CheckEdit onto the Android native check edit. Connect installs a listener that
 * shares this wrapper's locker, subscribes to icon changes, and pushes all properties through
 * AssignProperties between BeginInit and EndInit. Later changes arrive by name through
 * UpdateValue. Most setters call PlatformSizeChanged after changing something that may alter the
 * measured size. Checkbox images load asynchronously: each request cancels the previous one, and a
 * result is applied on the element's dispatcher only if it is still current. Disconnect cancels
 * any pending load and detaches the listener and the event.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using DevExpress.Maui.Controls.Android.Internal;
using Microsoft.Maui.Controls.Compatibility;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using ColorExtensions = Microsoft.Maui.Controls.Compatibility.Platform.Android.ColorExtensions;

namespace DevExpress.Maui.Editors.Internal {
	class CheckEditWrapper : DXViewWrapper<CheckEdit, DevExpress.Android.Editors.CheckEdit> {
		Typeface? defaultLabelTypeface;
		/// <summary>
		/// Zero means the native default label font has not been captured yet; Setup resets it for
		/// each new native view.
		/// </summary>
		float defaultLabelTextSize;
		/// <summary>
		/// Belongs to the pending checkbox image load; null when no load is pending.
		/// </summary>
		CancellationTokenSource? cancellationTokenSource;
		CheckEditActualAppearance ActualAppearance => Element.ActualAppearance;
		/// <summary>
		/// Shared with CheckEditListenerImplementation so that native callbacks caused by
		/// AssignValue are not echoed back to the element.
		/// </summary>
		Locker locker = new Locker();
		protected void AssignProperties() {
			var element = Element;
			var control = Control;
			// All initial values are applied as one batch between BeginInit and EndInit.
			control.BeginInit();
			AssignValue();
			AssignLabelText();
			AssignIsIntermediateValueUserInputted();
			AssignCheckBoxPositionSettings();
			AssignLabelPositionSettings();
			AssignCheckBoxIndent();
			// Custom images are loaded only if at least one was set, so a plain check edit keeps
			// the native drawable and starts no background work.
			if(element.IsSet(CheckEdit.CheckedCheckBoxImageProperty) || element.IsSet(CheckEdit.UncheckedCheckBoxImageProperty) || element.IsSet(CheckEdit.IndeterminateCheckBoxImageProperty))
				AssignCheckBoxDrawable();
			AssignCheckBoxColor();
			AssignCheckedCheckBoxColor();
			AssignDisabledCheckBoxColor();
			AssignDisabledCheckedCheckBoxColor();
			AssignLabelColor();
			AssignDisabledLabelColor();
			AssignLabelFontSettings();
			// Decorations and padding are pushed only when set explicitly; later changes still
			// reach them through UpdateValue.
			if(Element.IsSet(CheckEdit.LabelTextDecorationsProperty))
				AssignLabelTextDecorations();
			if(Element.IsSet(CheckEdit.PaddingProperty))
				AssignPadding();
			control.EndInit();
		}
		void OnIconPropertyChanged(object? sender, CheckEditIconPropertyChangedEventArgs e) {
			AssignCheckBoxDrawable();
		}
		void AssignValue() {
			// Runs under the locker so the listener ignores the callback triggered by this native
			// assignment.
			locker.DoLockedActionIfNotLocked(() => Control.SetValue(Element.IsChecked.ToCheckEditValue(), false));
		}
		void AssignLabelText() {
			Control.Label = Element.Label;
			Element.PlatformSizeChanged();
		}
		void AssignIsIntermediateValueUserInputted() {
			Control.IntermediateValueUserInputted = Element.AllowIndeterminateInput;
		}
		void AssignCheckBoxPositionSettings() {
			var element = Element;
			var position = element.CheckBoxPosition;
			Control.CheckboxPosition = position.ToNative();
			Control.CheckboxGravity = ValueConverters.GetCheckboxGravity(position, element.CheckBoxAlignment);
			Element.PlatformSizeChanged();
		}
		void AssignLabelPositionSettings() {
			var element = Element;
			Control.LabelGravity = ValueConverters.GetGravity(element.LabelHorizontalAlignment, element.LabelVerticalAlignment);
			Element.PlatformSizeChanged();
		}
		void AssignCheckBoxIndent() {
			// The indent is passed in dip, so the native control applies the density conversion
			// itself.
			Control.SetCheckboxIndent(ComplexUnitType.Dip, (float)Element.ActualAppearance.CheckBoxIntent);
			Element.PlatformSizeChanged();
		}
		void AssignCheckBoxDrawable() {
			CancelDrawableUpdate();
			cancellationTokenSource = new CancellationTokenSource();
			var token = cancellationTokenSource.Token;
			// The load runs as a thread-pool task and is not awaited; only the token ties it to
			// this request, so a newer call cancels it.
			Task.Factory.StartNew(async () => await UpdateCheckboxDrawableAsync(token)).ConfigureAwait(false);
		}
		void AssignCheckBoxColor() {
			Control.CheckBoxColor = (int)ActualAppearance.CheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignCheckedCheckBoxColor() {
			Control.CheckedCheckBoxColor = (int)ActualAppearance.CheckedCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignDisabledCheckBoxColor() {
			Control.DisabledCheckBoxColor = (int)ActualAppearance.DisabledCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignDisabledCheckedCheckBoxColor() {
			Control.DisabledCheckedCheckBoxColor = (int)ActualAppearance.DisabledCheckedCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignLabelColor() {
			Control.LabelTextColor = (int)ActualAppearance.LabelColor.ToAndroidIconColorDX();
		}
		void AssignDisabledLabelColor() {
			Control.DisabledLabelTextColor = (int)ActualAppearance.DisabledLabelColor.ToAndroidIconColorDX();
		}
		void AssignLabelFontSettings() {
			var element = Element;
			var font = Core.Internal.FontBuilder.CreateFont(element.LabelFontAttributes, element.ActualAppearance.LabelFontFamily, element.ActualAppearance.LabelFontSize);
			// If the font is default and no native defaults have been captured, nothing was ever
			// overridden, so the method returns without capturing anything.
			if(font == global::Microsoft.Maui.Font.Default && defaultLabelTextSize == 0)
				return;
			// Before the first override, the native typeface and size are stored so that a later
			// return to the default font can restore them. For example, setting size 18 captures
			// the defaults; clearing it back to Default then reapplies the stored pair.
			if(defaultLabelTextSize == 0) {
				defaultLabelTypeface = Control.LabelTypeface;
				defaultLabelTextSize = Control.LabelTextSize;
			}
			if(font == global::Microsoft.Maui.Font.Default) {
				Control.LabelTypeface = defaultLabelTypeface;
				Control.LabelTextSize = defaultLabelTextSize;
			}
			else {
				var typeface = font.ConvertToTypeface(Element);
				Control.LabelTypeface = typeface;
				// A custom size is applied in sp, so it follows the user's text scaling.
				Control.SetLabelTextSize(ComplexUnitType.Sp, font.GetSize());
			}
			Element.PlatformSizeChanged();
		}
		void AssignLabelTextDecorations() {
			var decorations = Element.LabelTextDecorations;
			// Each flag is set or cleared on its own, and other paint flags are kept. For example,
			// Underline alone clears strike-through and sets underline.
			if((decorations & Microsoft.Maui.TextDecorations.Strikethrough) == 0)
				Control.LabelPaintFlags &= ~PaintFlags.StrikeThruText;
			else
				Control.LabelPaintFlags |= PaintFlags.StrikeThruText;
			if((decorations & Microsoft.Maui.TextDecorations.Underline) == 0) {
				Control.LabelPaintFlags &= ~PaintFlags.UnderlineText;
				return;
			}
			Control.LabelPaintFlags |= PaintFlags.UnderlineText;
		}
		void AssignPadding() {
			var padding = ActualAppearance.Padding;
			// Padding is converted from dip to pixels with the display density and then truncated.
			// For example, at density 2, a left padding of 8 becomes 16 px.
			var metrics = Control.Context.Resources!.DisplayMetrics!;
			Control.SetPadding(
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)padding.Left, metrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)padding.Top, metrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)padding.Right, metrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)padding.Bottom, metrics));
			Element.PlatformSizeChanged();
		}
		/// <summary>
		/// Cancels and disposes the pending load's source and clears the field; a second call
		/// returns at once because the field is null.
		/// </summary>
		protected void CancelDrawableUpdate() {
			if(cancellationTokenSource == null)
				return;
			cancellationTokenSource.Cancel();
			cancellationTokenSource.Dispose();
			cancellationTokenSource = null;
		}
		async Task UpdateCheckboxDrawableAsync(CancellationToken token) {
			var element = Element;
			var checkedImage = element.CheckedCheckBoxImage;
			var uncheckedImage = element.UncheckedCheckBoxImage;
			var indeterminateImage = element.IndeterminateCheckBoxImage;
			Drawable? checkboxDrawable = null;
			// When all three images are null, checkboxDrawable stays null, and null is assigned to
			// the control.
			if(checkedImage != null || uncheckedImage != null || indeterminateImage != null) {
				var stateListDrawable = new StateListDrawable();
				// Missing images are filled with the native defaults, so a partial set still
				// covers every state.
				var indeterminateDrawable = indeterminateImage == null ? DevExpress.Android.Editors.CheckEdit.GetDefaultIndeterminateCheckboxDrawable(Context) : await indeterminateImage.ToPlatformImageAsync();
				var checkedDrawable = checkedImage == null ? DevExpress.Android.Editors.CheckEdit.GetDefaultCheckedCheckboxDrawable(Context) : await checkedImage.ToPlatformImageAsync();
				var uncheckedDrawable = uncheckedImage == null ? DevExpress.Android.Editors.CheckEdit.GetDefaultUncheckedCheckboxDrawable(Context) : await uncheckedImage.ToPlatformImageAsync();
				// A StateListDrawable uses the first entry whose states match, so indeterminate
				// and checked are added before the default entry, which acts as the fallback.
				stateListDrawable.AddState(Constants.IndeterminateState.ToArray(), indeterminateDrawable);
				stateListDrawable.AddState(Constants.CheckedState.ToArray(), checkedDrawable);
				stateListDrawable.AddState(Constants.DefaultState.ToArray(), uncheckedDrawable);
				checkboxDrawable = stateListDrawable;
			}
			// Checked twice: once after loading, and again on the dispatcher, because a newer
			// request may cancel this one between dispatch and execution.
			if(token.IsCancellationRequested)
				return;
			element.Dispatcher.Dispatch(() => {
				if(token.IsCancellationRequested)
					return;
				Control.CheckboxDrawable = checkboxDrawable;
				Element.PlatformSizeChanged();
			});
		}
		public override void Setup() {
			base.Setup();
			// Forces the default label font to be captured again from this newly created native
			// view.
			defaultLabelTextSize = 0;
			Control.SetClipToPadding(false);
			Control.SetClipChildren(false);
		}
		public override DevExpress.Android.Editors.CheckEdit CreateNativeView() {
			return new DevExpress.Android.Editors.CheckEdit(Context);
		}
		public override void Connect() {
			base.Connect();
			// The listener gets the same locker that AssignValue uses.
			Control.OnActionListener = new CheckEditListenerImplementation(Element, locker);
			Element.IconPropertyChanged += OnIconPropertyChanged;
			// Pushes every property once the listener and event subscription are in place.
			UpdateAll();
		}
		public override void Disconnect() {
			base.Disconnect();
			CancelDrawableUpdate();
			Control.OnActionListener = null;
			Element.IconPropertyChanged -= OnIconPropertyChanged;
		}
		/// <summary>
		/// Names are matched as string literals; any name not listed falls through to the base
		/// wrapper.
		/// </summary>
		public override void UpdateValue(string property) {
			switch(property) {
				case "IsChecked":
					AssignValue();
					break;
				case "Label":
					AssignLabelText();
					break;
				case "AllowIndeterminateInput":
					AssignIsIntermediateValueUserInputted();
					break;
				case "CheckBoxPosition":
				case "CheckBoxAlignment":
					AssignCheckBoxPositionSettings();
					break;
				case "LabelHorizontalAlignment":
				case "LabelVerticalAlignment":
					AssignLabelPositionSettings();
					break;
				case "CheckBoxIndent":
					AssignCheckBoxIndent();
					break;
				case "CheckedCheckBoxImage":
				case "UncheckedCheckBoxImage":
				case "IndeterminateCheckBoxImage":
					AssignCheckBoxDrawable();
					break;
				case "CheckBoxColor":
					AssignCheckBoxColor();
					break;
				case "CheckedCheckBoxColor":
					AssignCheckedCheckBoxColor();
					break;
				case "DisabledCheckBoxColor":
					AssignDisabledCheckBoxColor();
					break;
				case "DisabledCheckedCheckBoxColor":
					AssignDisabledCheckedCheckBoxColor();
					break;
				case "LabelColor":
					AssignLabelColor();
					break;
				case "DisabledLabelColor":
					AssignDisabledLabelColor();
					break;
				case "LabelFontAttributes":
				case "LabelFontFamily":
				case "LabelFontSize":
					AssignLabelFontSettings();
					break;
				case "LabelTextDecorations":
					AssignLabelTextDecorations();
					break;
				case "Padding":
					AssignPadding();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		/// <summary>
		/// Applies only this wrapper's properties through AssignProperties; the base UpdateAll is
		/// not called.
		/// </summary>
		public override void UpdateAll() {
			AssignProperties();
		}
	}
}
