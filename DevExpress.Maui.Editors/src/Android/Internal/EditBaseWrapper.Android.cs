/*
 * Binds a cross-platform edit element to a native Android edit control and keeps the two in step.
 * Setup builds the icon click listeners once. Connect then installs the focus, gesture and
 * editor-action listeners, subscribes to the controller's icon events, and pushes every property
 * inside a SuspendRender/ResumeRender pair; last, it copies the control's display text back to the
 * element. After that, UpdateValue maps each changed property name to one Update method, which
 * copies a value from Element or ActualAppearance onto Control, and most layout-affecting updates
 * then call PlatformSizeChanged. Disconnect detaches the listeners and event subscriptions and
 * disposes the listener objects.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
using Microsoft.Maui.Controls.Handlers.Items;
using AView = Android.Views.View;
using TextAlignment = Microsoft.Maui.TextAlignment;

namespace DevExpress.Maui.Editors.Android.Internal {
    /// <summary>
    /// TEditElement must be both an EditBase and a TController, so the single Element object serves
    /// as the view model and as the controller that receives icon clicks, focus state and
    /// completion notifications.
    /// </summary>
    abstract class EditBaseWrapper<TEditElement, TEditControl, TController> : DXViewWrapper<TEditElement, TEditControl>
        where TEditElement : EditBase, TController
        where TEditControl : DevExpress.Android.Editors.EditBase
        where TController : IEditController {

        /// <summary>
        /// The four icon listeners are created once in Setup and handed to Control only while the
        /// controller reports a handler for that icon; each lambda reads Controller at click time
        /// rather than capturing it.
        /// </summary>
        IconClickedListener? startIconClickedListener;
        IconClickedListener? endIconClickedListener;
        IconClickedListener? errorIconClickedListener;
        IconClickedListener? clearIconClickedListener;
        /// <summary>
        /// Recreated on every Connect; it holds only weak references to the element and the
        /// context.
        /// </summary>
        BoxModeChangedListener? boxModeChangedListener;
        /// <summary>
        /// Soft input mode saved when focus is gained inside a Cell, and written back when focus is
        /// lost.
        /// </summary>
        SoftInput startingInputMode;
        /// <summary>
        /// These six fields keep the control's own text, label and bottom-text style so that a
        /// return to Font.Default can restore it. A size of 0 means "not captured yet". Captured
        /// sizes are read from the control in pixels and are restored with ComplexUnitType.Px, not
        /// Sp.
        /// </summary>
        float defaultFontTextSize;
        Typeface? defaultTextTypeface;
        float defaultLabelFontTextSize;
        Typeface? defaultLabelTypeface;
        float defaultBottomFontTextSize;
        Typeface? defaultBottomTextTypeface;

        /// <summary>
        /// The cast always succeeds because of the TEditElement : TController constraint.
        /// </summary>
        protected TController Controller => (TController)Element;
        protected virtual EditBaseActualAppearance ActualAppearance => ((EditBase)Element).ActualAppearance;
        /// <summary>
        /// False unless a subclass overrides it. When true, focus changes inside a table cell
        /// switch the window's soft input mode.
        /// </summary>
        protected virtual bool RequiresInputModeChange { get; }
        internal bool IsThemeApplyingInProgress { get; set; }

        /// <summary>
        /// Turning off clipping lets child views and drawing extend beyond the control's bounds and
        /// padding. The start, end and error lambdas return nothing. The clear lambda returns
        /// whatever SendClearIconClicked returns.
        /// </summary>
        public override void Setup() {
            base.Setup();
            Control.SetClipChildren(false);
            Control.SetClipToPadding(false);
            startIconClickedListener = new IconClickedListener(() => {
                Controller.SendStartIconClicked();
                });
            endIconClickedListener = new IconClickedListener(() => {
                Controller.SendEndIconClicked();
                });
            errorIconClickedListener = new IconClickedListener(() => {
                Controller.SendErrorIconClicked();
                });
            clearIconClickedListener = new IconClickedListener(() => {
                return Controller.SendClearIconClicked();
            });
        }
        public override void Connect() {
            base.Connect();
            // Each of these listeners keeps a strong reference to this wrapper, and Disconnect
            // sets all three back to null.
            Control.OnEditActionListener = new OnEditActionListener(this);
            Control.ContainsFocusChangeListener = new OnFocusChangeListener(this);
            Control.EditorGestureListener = new EditorGestureListener(this);
            // Resetting the captured sizes to 0 makes the font updates in UpdateAll capture the
            // control's defaults again for this connection. The saved typefaces are overwritten at
            // the same time as the sizes.
            defaultFontTextSize = 0f;
            defaultBottomFontTextSize = 0f;
            defaultLabelFontTextSize = 0f;
            Controller.IconClickedHandlerChanged += IconClickedHandlerChanged;
            // The weak references keep this listener from holding the element or the Android
            // context alive.
            boxModeChangedListener = new BoxModeChangedListener(new WeakReference<EditBase>(Element), new WeakReference<Context>(Control.Context));
            Control.SetOnBoxMarginChangedListener(boxModeChangedListener);
            // Rendering is suspended so that the many property writes in UpdateAll produce one
            // redraw instead of one per property.
            Control.SuspendRender();
            UpdateAll();
            Control.ResumeRender();
            // This subscription is made only after UpdateAll, which has already started loading
            // each icon.
            Controller.IconPropertyChanged += OnIconPropertyChanged;
            // Runs last, so the element's read-only DisplayText reflects the control after every
            // property has been applied.
            SetDisplayTextFromNative();
        }
        /// <summary>
        /// The start, end and error listeners are disposed without a null check, so Setup must have
        /// run before Disconnect. The box-mode and clear listeners use ?. instead.
        /// </summary>
        public override void Disconnect() {
            base.Disconnect();
            Controller.IconClickedHandlerChanged -= IconClickedHandlerChanged;
            Controller.IconPropertyChanged -= OnIconPropertyChanged;
            Control.ContainsFocusChangeListener = null;
            Control.EditorGestureListener = null;
            Control.OnEditActionListener = null;
            startIconClickedListener.Dispose();
            endIconClickedListener.Dispose();
            errorIconClickedListener.Dispose();
            boxModeChangedListener?.Dispose();
            clearIconClickedListener?.Dispose();
        }

        /// <summary>
        /// Walks up RealParent from the element until it reaches a Page or runs out of parents. If
        /// a Cell appears on the way, the window switches to AdjustPan while the editor has focus.
        /// Example: Entry → StackLayout → ViewCell → TableView → Page finds the ViewCell, so the
        /// mode changes. Entry → Grid → Page finds none and leaves the window alone. The IsFocused
        /// report at the end happens for every control, whether or not the input mode changed.
        /// </summary>
        protected virtual void HandlePlatformFocusChange(bool hasFocus) {
            if (RequiresInputModeChange) {
                bool isInTableView = false;
                Element parent = Element.RealParent;
                // The loop stops at the first Page, so Cells outside the element's own page are
                // not counted.
                while(!(parent is Page) && parent != null) {
                    if(parent is Cell) {
                        isInTableView = true;
                        break;
                    }
                    parent = parent.RealParent;
                }
                if(isInTableView) {
                    global::Android.Views.Window window = ((Activity)Context.GetActivity()).Window;
                    if(hasFocus) {
                        // The current mode is saved before AdjustPan replaces it. The else branch
                        // restores whatever value the most recent focus gain saved.
                        startingInputMode = window.Attributes.SoftInputMode;
                        window.SetSoftInputMode(SoftInput.AdjustPan);
                    } else {
                        window.SetSoftInputMode(startingInputMode);
                    }
                }
            }
            // IsFocused is read-only on the element, so the value is set through the renderer-only
            // property key.
            Controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, hasFocus);
        }

        /// <summary>
        /// These three gesture hooks return the element's result, which the gesture listener hands
        /// back to the native control as "handled". Subclasses may override them.
        /// </summary>
        protected virtual bool OnTap() {
            return Element.RaiseTap();
        }
        protected virtual bool OnDoubleTap() {
            return Element.RaiseDoubleTap();
        }
        protected virtual bool OnLongPress() { 
            return Element.RaiseLongPress();
        }

        /// <summary>
        /// Together with AfterInvalidateView, this brackets a theme-triggered invalidation with
        /// SuspendRender/ResumeRender, so a theme change redraws once. Other invalidations render
        /// as usual.
        /// </summary>
        protected override void BeforeInvalidateView() {
            base.BeforeInvalidateView();
            if(IsUpdateOnThemeChanged) {
                Control.SuspendRender();
            }
        }
        protected override void AfterInvalidateView() {
            base.AfterInvalidateView();
            if(IsUpdateOnThemeChanged) {
                Control.ResumeRender();
            }
        }

        /// <summary>
        /// Gravity is the bitwise OR of a horizontal flag and a vertical flag, both taken from
        /// ActualAppearance. Ellipsizing is chosen from Element.TextHorizontalAlignment instead.
        /// End-aligned text is truncated at its start, so its trailing characters stay visible.
        /// Start and Center truncate at the end. Any other value leaves Ellipsize as it was.
        /// </summary>
        void UpdateTextGravity() {
            Control.TextGravity = AlignmentHelper.ToHorizontalGravityFlag(ActualAppearance.TextHorizontalAlignment) | AlignmentHelper.ToVerticalGravityFlag(ActualAppearance.TextVerticalAlignment);
            switch(Element.TextHorizontalAlignment) {
                case TextAlignment.Start:
                    Control.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                    break;
                case TextAlignment.Center:
                    Control.Ellipsize = global::Android.Text.TextUtils.TruncateAt.End;
                    break;
                case TextAlignment.End:
                    Control.Ellipsize = global::Android.Text.TextUtils.TruncateAt.Start;
                    break;
            }
        }

        /// <summary>
        /// Pushes the native control's current display text into the element through the read-only
        /// property key. Subclasses call it too.
        /// </summary>
        protected void SetDisplayTextFromNative() {
            Controller.SetValueFromRenderer(EditBase.DisplayTextPropertyKey, Control.DisplayText);
        }

        /// <summary>
        /// Virtual so that a subclass with more icons can recolor them as well. The "IconColor"
        /// property refreshes all four colors through this method.
        /// </summary>
        protected virtual void UpdateIconsColors() {
            UpdateErrorIconColor();
            UpdateClearIconColor();
            UpdateStartIconColor();
            UpdateEndIconColor();
        }
        /// <summary>
        /// All four disabled icon colors get the same ActualAppearance.DisabledIconColor value.
        /// </summary>
        protected virtual void UpdateDisabledIconsColor() {
            Control.DisabledErrorIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            Control.DisabledClearIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            Control.DisabledStartIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
            Control.DisabledEndIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }

        /// <summary>
        /// Returns at once if the control is gone. Otherwise the image conversion runs
        /// asynchronously with the element's dispatcher, and assignDrawableAction receives the
        /// drawable, possibly null, once it is ready, so the icon may appear after this method
        /// returns.
        /// </summary>
        protected void UpdateIconCore(ImageSource icon, Action<Drawable?> assignDrawableAction) {
            if (Control == null)
                return;
            ImageConverter.SetPlatformImageAsync(Element.Dispatcher, icon, assignDrawableAction).ConfigureAwait(false);
        }
        /// <summary>
        /// Both conversions start together. If both tasks are already complete, the drawables are
        /// assigned right away on the calling thread. Otherwise a continuation waits for both and
        /// dispatches the assignment back through the element's dispatcher, so both icons land in
        /// the same callback.
        /// </summary>
        protected void UpdateIconCore(ImageSource icon1, ImageSource icon2, Action<Drawable?, Drawable?> assignDrawableAction) {
            if(Control == null)
                return;
            var t1 = ImageConverter.ToPlatformImageAsync(icon1);
            var t2 = ImageConverter.ToPlatformImageAsync(icon2);
            if(t1.IsCompleted && t2.IsCompleted) {
                assignDrawableAction(t1.Result, t2.Result);
            } else { 
                Task.Factory.ContinueWhenAll( new Task<Drawable?>[] { t1, t2 }, 
                    tasks => {
                        Element.Dispatcher.Dispatch(() => {
                            // The control may have been cleared or its Java peer released while
                            // the images loaded. A zero Handle means the native object no longer
                            // exists, so the assignment is skipped.
                            if(Control != null && Control.Handle != IntPtr.Zero) {
                                assignDrawableAction(tasks[0].Result, tasks[1].Result);
                            }
                        });
                    }
                ).ConfigureAwait(false);
            }
        }

        void UpdateErrorIconColor() {
            Control.ErrorIconColor = (int)ActualAppearance.ErrorIconColor.ToAndroidIconColorDX();
        }
        void UpdateClearIconColor() {
            Control.ClearIconColor = (int)ActualAppearance.ClearIconColor.ToAndroidIconColorDX();
        }
        void UpdateStartIconColor() {
            Control.StartIconColor = (int)ActualAppearance.StartIconColor.ToAndroidIconColorDX();
        }
        void UpdateEndIconColor() {
            Control.EndIconColor = (int)ActualAppearance.EndIconColor.ToAndroidIconColorDX();
        }
        /// <summary>
        /// Box height is given in device-independent pixels. PlatformSizeChanged tells the element
        /// that its measured size may now differ.
        /// </summary>
        void UpdateBoxHeight() {
            Control.SetBoxHeight((float)Element.BoxHeight, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateIsLabelFloating() {
            Control.LabelFloating = Element.IsLabelFloating;
        }
        /// <summary>
        /// The label takes its font family and attributes from the Text* properties and only its
        /// size from LabelFontSize, so a family change must update both the text font and the label
        /// font.
        /// </summary>
        void UpdateLabelFont() {
            var font = FontBuilder.CreateFont(
                Element.TextFontAttributes,
                Element.TextFontFamily,
                ActualAppearance.LabelFontSize);
            // Returns without touching the control while the font is default and nothing has been
            // captured, so the control keeps its own label style.
            if(font == Microsoft.Maui.Font.Default && defaultLabelFontTextSize == 0f) {
                return;
            }
            // The control's original label typeface and size are captured the first time a
            // non-default font is applied. Later they can be restored when the font returns to the
            // default.
            if(defaultLabelFontTextSize == 0f) {
                defaultLabelTypeface = Control.LabelTypeface;
                defaultLabelFontTextSize = Control.LabelTextSize;
            }
            // Example: the first non-default call (LabelFontSize 20) captures the control's
            // typeface and, say, 42 px, then sets 20 sp. A later default font restores 42 px and
            // the captured typeface.
            if(font == Microsoft.Maui.Font.Default) {
                Control.LabelTypeface = defaultLabelTypeface;
                Control.SetLabelTextSize(ComplexUnitType.Px, defaultLabelFontTextSize);
            } else {
                Control.LabelTypeface = font.ConvertToTypeface(Element);
                Control.SetLabelTextSize(ComplexUnitType.Sp, font.GetSize());
            }
        }
        void UpdateCharacterCasing() {
            Control.CharacterCasing = ToNativeConverters.ToAndroid(Element.CharacterCasing);
        }
        void UpdateReadOnly() {
            Control.ReadOnly = Element.IsReadOnly;
        }
        /// <summary>
        /// Same capture-and-restore scheme as the label font, driven by the BottomText* properties.
        /// The early return for an untouched default font also skips PlatformSizeChanged.
        /// </summary>
        void UpdateBottomFont() {
            var font = FontBuilder.CreateFont(
                Element.BottomTextFontAttributes,
                Element.BottomTextFontFamily,
                ActualAppearance.BottomTextFontSize);
            if(font == Microsoft.Maui.Font.Default && defaultBottomFontTextSize == 0f) {
                return;
            }
            if(defaultBottomFontTextSize == 0f) {
                defaultBottomTextTypeface = Control.BottomTextTypeface;
                defaultBottomFontTextSize = Control.BottomTextSize;
            }
            if(font == Microsoft.Maui.Font.Default) {
                Control.BottomTextTypeface = defaultBottomTextTypeface;
                Control.SetBottomTextSize(ComplexUnitType.Px, defaultBottomFontTextSize);
            } else {
                Control.BottomTextTypeface = font.ConvertToTypeface(Element);
                Control.SetBottomTextSize(ComplexUnitType.Sp, font.GetSize());
            }
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Same capture-and-restore scheme for the main text, using the Text* properties and
        /// ActualAppearance.TextFontSize. Non-default sizes are applied in sp.
        /// </summary>
        void UpdateTextFont() {
            var font = FontBuilder.CreateFont(
                Element.TextFontAttributes,
                Element.TextFontFamily,
                ActualAppearance.TextFontSize);
            if(font == Microsoft.Maui.Font.Default && defaultFontTextSize == 0f) {
                return;
            }
            if(defaultFontTextSize == 0f) {
                defaultTextTypeface = Control.TextTypeface;
                defaultFontTextSize = Control.TextSize;
            }
            if(font == Microsoft.Maui.Font.Default) {
                Control.TextTypeface = defaultTextTypeface;
                Control.SetTextSize(ComplexUnitType.Px, defaultFontTextSize);
            } else {
                Control.TextTypeface = font.ConvertToTypeface(Element);
                Control.SetTextSize(ComplexUnitType.Sp, font.GetSize());
            }
            Element.PlatformSizeChanged();
        }
        void UpdateEndIconVisibility() {
            Control.EndIconVisible = Element.IsEndIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateStartIconVisibility() {
            Control.StartIconVisible = Element.IsStartIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateErrorIconVisibility() {
            Control.ErrorIconVisible = Element.IsErrorIconVisible;
            Element.PlatformSizeChanged();
        }
        void UpdateReserveBottomTextLine() {
            Control.ReserveBottomTextLine = Element.ReserveBottomTextLine;
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// A dimension fills its parent when its alignment is Fill or an explicit size was
        /// requested. Otherwise it wraps its content. Example: HorizontalOptions Start with
        /// WidthRequest -1 gives WrapContent, and the same options with WidthRequest 200 give
        /// MatchParent.
        /// </summary>
        void UpdateLayoutParams() {
            int width = ActualAppearance.HorizontalOptions.Alignment == LayoutAlignment.Fill ||
                Element.WidthRequest > 0
                ? ViewGroup.LayoutParams.MatchParent
                : ViewGroup.LayoutParams.WrapContent;
            int height = ActualAppearance.VerticalOptions.Alignment == LayoutAlignment.Fill ||
                Element.HeightRequest > 0
                ? ViewGroup.LayoutParams.MatchParent
                : ViewGroup.LayoutParams.WrapContent;
            // New layout parameters are created only when none are assigned. Otherwise the
            // existing object is changed in place, keeping any subclass type it has.
            if(Control.LayoutParameters == null) {
                Control.LayoutParameters = new ViewGroup.LayoutParams(width, height);
            } else {
                Control.LayoutParameters.Width = width;
                Control.LayoutParameters.Height = height;
            }
            Element.PlatformSizeChanged();
        }
        void UpdateAllowAnimation() {
            Control.AllowAnimations = Element.AllowAnimation;
        }
        void UpdateLabelText() {
            Control.LabelText = Element.LabelText;
        }
        void UpdatePlaceholderText() {
            Control.Placeholder = Element.PlaceholderText;
            Element.PlatformSizeChanged();
        }
        void UpdateHelpText() {
            Control.HelpText = Element.HelpText;
            Element.PlatformSizeChanged();
        }
        void UpdateErrorText() {
            Control.ErrorText = Element.ErrorText;
            Element.PlatformSizeChanged();
        }
        void UpdateClearIconVisibility() {
            Control.ClearIconVisibility = ActualAppearance.ClearIconVisibility.ToAndroid();
            Element.PlatformSizeChanged();
        }
        void UpdateHasError() {
            Control.HasError = Element.HasError;
            Element.PlatformSizeChanged();
        }
        void UpdateMinBoxHeight() {
            Control.SetMinBoxHeight((float)ActualAppearance.BoxMinHeight, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateMinBoxWidth() {
            Control.SetMinBoxWidth((float)Element.BoxMinWidth, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Only Outlined and Filled are accepted; any other BoxMode throws
        /// InvalidEnumArgumentException. After the border mode switches, padding, background and
        /// disabled border thickness are pushed again so the control holds them under the new mode.
        /// All of this happens within one suspended render.
        /// </summary>
        void UpdateBoxMode() {
            Control.SuspendRender();
            switch(Element.BoxMode) {
                case BoxMode.Outlined:
                    Control.BorderMode = DXBorderMode.Outlined;
                    break;
                case BoxMode.Filled:
                    Control.BorderMode = DXBorderMode.Filled;
                    break;
                default:
                    throw new InvalidEnumArgumentException();
            }
            UpdateBoxPadding();
            UpdateBoxBackgroundColor();
            UpdateDisabledBoxBackgroundColor();
            UpdateDisabledBorderThickness();
            Control.ResumeRender();
            Element.PlatformSizeChanged();
        }
        void UpdateCornerMode() {
            Control.CornerMode = Element.CornerMode.ToAndroid();
        }
        /// <summary>
        /// The four corner radii are set one by one, each in dip.
        /// </summary>
        void UpdateCornerRadius() {
            CornerRadius cornerRadius = ActualAppearance.CornerRadius;
            Control.SetTopLeftCornerRadius((float)cornerRadius.TopLeft, ComplexUnitType.Dip);
            Control.SetTopRightCornerRadius((float)cornerRadius.TopRight, ComplexUnitType.Dip);
            Control.SetBottomLeftCornerRadius((float)cornerRadius.BottomLeft, ComplexUnitType.Dip);
            Control.SetBottomRightCornerRadius((float)cornerRadius.BottomRight, ComplexUnitType.Dip);
        }
        void UpdateBoxBackgroundColor() {
            Control.BoxBackgroundColor = (int)ActualAppearance.BackgroundColor.ToAndroid();
        }
        void UpdateTextColor() {
            Control.TextColor = (int)ActualAppearance.TextColor.ToAndroid();
        }
        void UpdateLabelColor() {
            Control.LabelColor = (int)ActualAppearance.LabelColor.ToAndroid();
        }
        void UpdatePlaceholderColor() {
            Control.PlaceholderColor = (int)ActualAppearance.PlaceholderColor.ToAndroid();
        }
        void UpdateHelpTextColor() {
            Control.HelpTextColor = (int)ActualAppearance.HelpTextColor.ToAndroid();
        }
        void UpdateErrorColor() {
            Control.ErrorColor = (int)ActualAppearance.ErrorColor.ToAndroid();
        }
        void UpdateBorderColor() {
            Control.BorderColor = (int)ActualAppearance.BorderColor.ToAndroid();
        }
        void UpdateFocusedLabelColor() {
            Control.FocusedLabelColor = (int)ActualAppearance.FocusedLabelColor.ToAndroid();
        }
        void UpdateFocusedBorderColor() {
            Control.FocusedBorderColor = (int)ActualAppearance.FocusedBorderColor.ToAndroid();
        }
        void UpdateDisabledBoxBackgroundColor() {
            Control.DisabledBoxBackgroundColor = (int)ActualAppearance.DisabledBackgroundColor.ToAndroid();
        }
        void UpdateDisabledTextColor() {
            Control.DisabledTextColor = (int)ActualAppearance.DisabledTextColor.ToAndroid();
        }
        void UpdateDisabledLabelColor() {
            Control.DisabledLabelColor = (int)ActualAppearance.DisabledLabelColor.ToAndroid();
        }
        void UpdateDisabledHelpTextColor() {
            Control.DisabledHelpTextColor = (int)ActualAppearance.DisabledHelpTextColor.ToAndroid();
        }
        void UpdateDisabledBorderColor() {
            Control.DisabledBorderColor = (int)ActualAppearance.DisabledBorderColor.ToAndroid();
        }
        void UpdateCursorColor() {
            Control.CursorColor = (int)ActualAppearance.CursorColor.ToAndroid();
        }
        void UpdateBorderThickness() {
            Control.SetBorderThickness((float)ActualAppearance.BorderThickness, ComplexUnitType.Dip);
        }
        void UpdateFocusedBorderThickness() {
            Control.SetFocusedBorderThickness((float)ActualAppearance.FocusedBorderThickness, ComplexUnitType.Dip);
        }
        void UpdateDisabledBorderThickness() {
            Control.SetDisabledBorderThickness((float)ActualAppearance.DisabledBorderThickness, ComplexUnitType.Dip);
        }

        void UpdateErrorIcon() {
            UpdateIconCore(Element.ErrorIcon, d => {
                Control.ErrorIcon = d;
                UpdateErrorIconVisibility();
            });
        }
        void UpdateClearIcon() {
            UpdateIconCore(Element.ClearIcon, d => {
                Control.ClearIcon = d;
                UpdateClearIconVisibility();
            });
        }
        void UpdateStartIcon() {
            UpdateIconCore(Element.StartIcon, d => {
                Control.StartIcon = d;
                UpdateStartIconVisibility();
            });
        }
        void UpdateEndIcon() {
            UpdateIconCore(Element.EndIcon, d => {
                Control.EndIcon = d;
                UpdateEndIconVisibility();
            });
        }
        /// <summary>
        /// Any NaN side means "use the control's default", and the whole padding is reset. Example:
        /// Thickness(NaN, 4, NaN, 4) resets all four sides, while Thickness(8, 4, 8, 4) sets
        /// exactly those dip values.
        /// </summary>
        void UpdateBoxPadding() {
            Thickness padding = ActualAppearance.BoxPadding;
            if(double.IsNaN(padding.Left) || double.IsNaN(padding.Top) || double.IsNaN(padding.Right) || double.IsNaN(padding.Bottom))
                Control.ResetBoxPadding();
            else
                Control.SetBoxPadding(ComplexUnitType.Dip, (float)padding.Left, (float)padding.Top, (float)padding.Right, (float)padding.Bottom);
            Element.PlatformSizeChanged();
        }
        void UpdateBottomTextTopIndent() {
            Control.SetBottomTextTopIndent((float)ActualAppearance.BottomTextTopIndent, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// The start and end icons share the element's single IconVerticalAlignment, which is read
        /// from Element rather than ActualAppearance.
        /// </summary>
        void UpdateIconVerticalAlignment() {
            Control.StartIconVerticalGravity = AlignmentHelper.ToGravity(((EditBase)Element).IconVerticalAlignment);
            Control.EndIconVerticalGravity = AlignmentHelper.ToGravity(((EditBase)Element).IconVerticalAlignment);
        }
        void UpdateIconIndent() {
            Control.SetIconIndent((float)ActualAppearance.IconIndent, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        void UpdateIconSpacing() {
            Control.SetIconSpacing((float)ActualAppearance.IconSpacing, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }
        /// <summary>
        /// Default maps to DefaultImeOptions, which is Done unless a subclass overrides it. Every
        /// other ReturnType is converted to its Android IME action.
        /// </summary>
        protected void UpdateReturnType() {
            ReturnType returnType = ((EditBase)Element).ReturnType;
            if(returnType == ReturnType.Default) {
                Control.ImeActionOptions = DefaultImeOptions;
            } else {
                Control.ImeActionOptions = returnType.ToAndroidImeAction();
            }
        }
        /// <summary>
        /// Passing null removes any click listener, so an icon reacts to taps only while the
        /// controller has a handler for it. The other three methods follow the same rule.
        /// </summary>
        void UpdateStartIconClickListener() {
            var listener = Controller.HasStartIconClickedHandler ? startIconClickedListener : null;
            Control.SetStartIconClickedListener(listener);
        }
        void UpdateEndIconClickListener() {
            var listener = Controller.HasEndIconClickedHandler ? endIconClickedListener : null;
            Control.SetEndIconClickedListener(listener);
        }
        void UpdateErrorIconClickListener() {
            var listener = Controller.HasErrorIconClickedHandler ? errorIconClickedListener : null;
            Control.SetErrorIconClickedListener(listener);
        }
        void UpdateClearIconClickListener() {
            var listener = Controller.HasClearIconClickedHandler ? clearIconClickedListener : null;
            Control.SetClearIconClickedListener(listener);
        }

        /// <summary>
        /// Maps a changed property name to the update that copies it to the control. Several names
        /// share one update, and names not listed go to the base wrapper.
        /// </summary>
        public override void UpdateValue(string property) {
            switch(property) {
                // The four layout-related names all go to one recalculation, because width and
                // height each depend on both an alignment and a size request.
                case "VerticalOptions":
                case "HorizontalOptions":
                case "WidthRequest":
                case "HeightRequest":
                    UpdateLayoutParams();
                    break;
                case "AllowAnimation":
                    UpdateAllowAnimation();
                    break;
                case "HasError":
                    UpdateHasError();
                    break;
                case "IsLabelFloating":
                    UpdateIsLabelFloating();
                    break;
                case "IsStartIconVisible":
                    UpdateStartIconVisibility();
                    break;
                case "IsEndIconVisible":
                    UpdateEndIconVisibility();
                    break;
                case "IsErrorIconVisible":
                    UpdateErrorIconVisibility();
                    break;
                case "ClearIconVisibility":
                    UpdateClearIconVisibility();
                    break;
                case "ReturnType":
                    UpdateReturnType();
                    break;
                case "StartIconCommand":
                    UpdateStartIconClickListener();
                    break;
                case "EndIconCommand":
                    UpdateEndIconClickListener();
                    break;
                case "ClearIconCommand":
                    UpdateClearIconClickListener();
                    break;
                case "LabelText":
                    UpdateLabelText();
                    break;
                case "PlaceholderText":
                    UpdatePlaceholderText();
                    break;
                case "HelpText":
                    UpdateHelpText();
                    break;
                case "ErrorText":
                    UpdateErrorText();
                    break;
                case "StartIcon":
                    UpdateStartIcon();
                    break;
                case "EndIcon":
                    UpdateEndIcon();
                    break;
                case "ErrorIcon":
                    UpdateErrorIcon();
                    break;
                case "ClearIcon":
                    UpdateClearIcon();
                    break;
                case "BoxHeight":
                    UpdateBoxHeight();
                    break;
                case "BoxMinHeight":
                    UpdateMinBoxHeight();
                    break;
                case "BoxMinWidth":
                    UpdateMinBoxWidth();
                    break;
                case "BoxPadding":
                    UpdateBoxPadding();
                    break;
                case "IconIndent":
                    UpdateIconIndent();
                    break;
                case "IconSpacing":
                    UpdateIconSpacing();
                    break;
                case "BottomTextTopIndent":
                    UpdateBottomTextTopIndent();
                    break;
                case "IconVerticalAlignment":
                    UpdateIconVerticalAlignment();
                    break;
                // Both alignment names share one method, which recomputes the combined gravity and
                // the ellipsize position.
                case "TextVerticalAlignment":
                    UpdateTextGravity();
                    break;
                case "TextHorizontalAlignment":
                    UpdateTextGravity();
                    break;
                case "ReserveBottomTextLine":
                    UpdateReserveBottomTextLine();
                    break;
                case "BoxMode":
                    UpdateBoxMode();
                    break;
                case "CornerMode":
                    UpdateCornerMode();
                    break;
                // TextFontSize affects only the main text, because the label has its own
                // LabelFontSize.
                case "TextFontSize":
                    UpdateTextFont();
                    break;
                case "LabelFontSize":
                    UpdateLabelFont();
                    break;
                case "CharacterCasing":
                    UpdateCharacterCasing();
                    break;
                case "IsReadOnly":
                    UpdateReadOnly();
                    break;
                // Family and attributes are shared by the text and the label, so both fonts are
                // rebuilt.
                case "TextFontAttributes":
                case "TextFontFamily":
                    UpdateTextFont();
                    UpdateLabelFont();
                    break;
                case "BottomTextFontAttributes":
                case "BottomTextFontSize":
                case "BottomTextFontFamily":
                    UpdateBottomFont();
                    break;
                case "CornerRadius":
                    UpdateCornerRadius();
                    break;
                case "BackgroundColor":
                    UpdateBoxBackgroundColor();
                    break;
                case "TextColor":
                    UpdateTextColor();
                    break;
                case "LabelColor":
                    UpdateLabelColor();
                    break;
                case "PlaceholderColor":
                    UpdatePlaceholderColor();
                    break;
                case "HelpTextColor":
                    UpdateHelpTextColor();
                    break;
                case "BorderColor":
                    UpdateBorderColor();
                    break;
                // The error icon is recolored together with the error text color.
                case "ErrorColor":
                    UpdateErrorColor();
                    UpdateErrorIconColor();
                    break;
                case "IconColor":
                    UpdateIconsColors();
                    break;
                case "DisabledIconColor":
                    UpdateDisabledIconsColor();
                    break;
                case "ErrorIconColor":
                    UpdateErrorIconColor();
                    break;
                case "ClearIconColor":
                    UpdateClearIconColor();
                    break;
                case "StartIconColor":
                    UpdateStartIconColor();
                    break;
                case "EndIconColor":
                    UpdateEndIconColor();
                    break;
                case "FocusedLabelColor":
                    UpdateFocusedLabelColor();
                    break;
                case "FocusedBorderColor":
                    UpdateFocusedBorderColor();
                    break;
                case "DisabledBackgroundColor":
                    UpdateDisabledBoxBackgroundColor();
                    break;
                case "DisabledTextColor":
                    UpdateDisabledTextColor();
                    break;
                case "DisabledLabelColor":
                    UpdateDisabledLabelColor();
                    break;
                case "DisabledHelpTextColor":
                    UpdateDisabledHelpTextColor();
                    break;
                case "DisabledBorderColor":
                    UpdateDisabledBorderColor();
                    break;
                case "BorderThickness":
                    UpdateBorderThickness();
                    break;
                case "FocusedBorderThickness":
                    UpdateFocusedBorderThickness();
                    break;
                case "DisabledBorderThickness":
                    UpdateDisabledBorderThickness();
                    break;
                case "CursorColor":
                    UpdateCursorColor();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }
        /// <summary>
        /// Pushes every property once, in an order where box mode is set before the padding,
        /// dimensions, colors and fonts, and click listeners are attached last. Connect calls it
        /// within a suspended render.
        /// </summary>
        public override void UpdateAll() {
            UpdateLayoutParams();
            UpdateBoxBackgroundColor();
            UpdateAllowAnimation();
            UpdateHasError();
            UpdateIsLabelFloating();
            UpdateReturnType();
            UpdateCharacterCasing();
            UpdateReadOnly();
            // When an icon source is set, its visibility is first forced off so that an empty slot
            // does not show before the drawable loads. The load callback in UpdateStartIcon and
            // the others then applies the real visibility. When there is no source, visibility is
            // applied directly. The same rule covers all four icons.
            if(Element.StartIcon != null) {
                Control.StartIconVisible = false;
            } else {
                UpdateStartIconVisibility();
            }
            if(Element.EndIcon != null) {
                Control.EndIconVisible = false;
            } else {
                UpdateEndIconVisibility();
            }
            if(Element.ErrorIcon != null) {
                Control.ErrorIconVisible = false;
            } else {
                UpdateErrorIconVisibility();
            }
            if(Element.ClearIcon != null) {
                Control.ClearIconVisibility = DXIconVisibility.Never;
            } else {
                UpdateClearIconVisibility();
            }
            // These loads may finish after UpdateAll returns. Their callbacks set the drawable and
            // then the visibility.
            UpdateStartIcon();
            UpdateEndIcon();
            UpdateErrorIcon();
            UpdateClearIcon();
            UpdateLabelText();
            UpdatePlaceholderText();
            UpdateHelpText();
            UpdateErrorText();
            UpdateBoxMode();
            UpdateCornerMode();
            UpdateMinBoxHeight();
            UpdateMinBoxWidth();
            UpdateBoxHeight();
            UpdateBoxPadding();
            UpdateIconIndent();
            UpdateIconSpacing();
            UpdateBottomTextTopIndent();
            UpdateIconVerticalAlignment();
            UpdateTextGravity();
            UpdateBorderThickness();
            UpdateFocusedBorderThickness();
            UpdateDisabledBorderThickness();
            UpdateReserveBottomTextLine();
            UpdateTextFont();
            UpdateBottomFont();
            UpdateLabelFont();
            UpdateCornerRadius();
            UpdateBoxBackgroundColor();
            UpdateTextColor();
            UpdateLabelColor();
            UpdatePlaceholderColor();
            UpdateHelpTextColor();
            UpdateErrorColor();
            UpdateBorderColor();
            UpdateIconsColors();
            UpdateDisabledIconsColor();
            UpdateFocusedLabelColor();
            UpdateFocusedBorderColor();
            UpdateDisabledBoxBackgroundColor();
            UpdateDisabledTextColor();
            UpdateDisabledLabelColor();
            UpdateDisabledHelpTextColor();
            UpdateDisabledBorderColor();
            UpdateCursorColor();
            // Listeners are attached according to whether the controller has a handler at this
            // moment. Later changes arrive through IconClickedHandlerChanged.
            UpdateStartIconClickListener();
            UpdateEndIconClickListener();
            UpdateErrorIconClickListener();
            UpdateClearIconClickListener();

        }

        /// <summary>
        /// Re-evaluates the click listener for the single icon whose handler was added or removed.
        /// Icon types not listed are ignored.
        /// </summary>
        protected virtual void IconClickedHandlerChanged(object sender, IconClickedEventArgs e) {
            switch(e.IconType) {
                case IconType.Start:
                    UpdateStartIconClickListener();
                    break;
                case IconType.End:
                    UpdateEndIconClickListener();
                    break;
                case IconType.Clear:
                    UpdateClearIconClickListener();
                    break;
                case IconType.Error:
                    UpdateErrorIconClickListener();
                    break;
            }
        
        }
        /// <summary>
        /// Reloads the drawable for the one icon whose image property changed. Its visibility is
        /// reapplied when the load completes.
        /// </summary>
        protected virtual void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            switch(e.IconType) {
                case IconType.Start:
                    UpdateStartIcon();
                    break;
                case IconType.End:
                    UpdateEndIcon();
                    break;
                case IconType.Clear:
                    UpdateClearIcon();
                    break;
                case IconType.Error:
                    UpdateErrorIcon();
                    break;
            }
        }

        /// <summary>
        /// Used as the IME action when ReturnType is Default.
        /// </summary>
        protected virtual ImeAction DefaultImeOptions { get; } = ImeAction.Done;

        /// <summary>
        /// For Next, climbs to the topmost ViewGroup ancestor so that FocusFinder searches the
        /// whole hierarchy forward from the internal editor. If it finds a view, focus moves there,
        /// and the keyboard is hidden when that view is not a text editor. If it finds none, focus
        /// is cleared and the keyboard hidden. In both cases Completed is sent and true is
        /// returned. Any other action hides the keyboard, sends Completed and returns false.
        /// </summary>
        protected virtual bool HandleOnEditorAction([GeneratedEnum] ImeAction actionId) {
            if(actionId == ImeAction.Next) {
                // Control.Parent is cast directly, so the control must be attached to a ViewGroup
                // when Next is pressed.
                ViewGroup parentLayout = (ViewGroup)Control.Parent;
                while(parentLayout.Parent is ViewGroup parentGroup) {
                    parentLayout = parentGroup;
                }
                AView? nextView = FocusFinder.Instance.FindNextFocus(parentLayout, Control.InternalEditor, FocusSearchDirection.Forward);
                if(nextView != null) {
                    nextView.RequestFocus();
                    if(!nextView.OnCheckIsTextEditor()) {
                        KeyboardManager.HideKeyboard(Control);
                    }
                } else {
                    Control.ClearFocus();
                    KeyboardManager.HideKeyboard(Control);
                }
                Controller.SendCompleted();
                return true;
            } else {
                KeyboardManager.HideKeyboard(Control);
                Controller.SendCompleted();
                return false;
            }
        }

        /// <summary>
        /// The three nested listeners derive from Java.Lang.Object so they can be passed to the
        /// native control. Each holds a strong reference to its wrapper and only forwards the call
        /// to it.
        /// </summary>
        class OnFocusChangeListener : Java.Lang.Object, AView.IOnFocusChangeListener {

            readonly EditBaseWrapper<TEditElement, TEditControl, TController> wrapper;
            public OnFocusChangeListener(EditBaseWrapper<TEditElement, TEditControl, TController> wrapper) {
                this.wrapper = wrapper;
            }

            /// <summary>
            /// The view argument is ignored. Only the focus flag is forwarded.
            /// </summary>
            public void OnFocusChange(AView? v, bool hasFocus) {
                wrapper.HandlePlatformFocusChange(hasFocus);
            }
        }

        class EditorGestureListener : Java.Lang.Object, IEditorGestureListener {

            readonly EditBaseWrapper<TEditElement, TEditControl, TController> wrapper;
            public EditorGestureListener(EditBaseWrapper<TEditElement, TEditControl, TController> wrapper) {
                this.wrapper = wrapper;
            }

            /// <summary>
            /// Each gesture callback returns the element's handled result back to the native
            /// control.
            /// </summary>
            public bool OnDoubleTap() {
                return wrapper.OnDoubleTap();
            }
            public bool OnLongPress() {
                return wrapper.OnLongPress();
            }
            public bool OnSingleTapUp() {
                return wrapper.OnTap();
            }
        }
        class OnEditActionListener : Java.Lang.Object, IOnEditActionListener {

            readonly EditBaseWrapper<TEditElement, TEditControl, TController> wrapper;
            public OnEditActionListener(EditBaseWrapper<TEditElement, TEditControl, TController> wrapper) {
                this.wrapper = wrapper;
            }

            /// <summary>
            /// The IME action id is forwarded unchanged, and the wrapper's result goes back to the
            /// native control.
            /// </summary>
            public bool OnEditorAction([GeneratedEnum] ImeAction actionId) {
                return wrapper.HandleOnEditorAction(actionId);
            }
        }

    }
}
