/*
 * Shared Android wrapper for text editors that keeps text, cursor position and selection in step
 * between the MAUI element and the native control. Element changes flow through UpdateValue and
 * UpdateAll into the control. Native text and selection changes flow back through the text
 * listener and SelectionChanged, using Controller.SetValueFromRenderer. Two pending flags protect
 * cursor and selection values that were set explicitly but not yet applied, so that native
 * selection events do not overwrite them. A third flag stops values written back from native being
 * pushed straight back to the control. Connect wires the handlers before base.Connect, and
 * Disconnect removes them after base.Disconnect.
 */
using System;
using Android.OS;
using DevExpress.Android.Editors;
using DevExpress.Maui.Editors.Internal;
using ContentView = DevExpress.Maui.Core.Internal.PlatformAdaptedView;
using Android.Util;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Android.Internal {
    internal abstract class TextEditBaseWrapper<TEditElement, TEditControl, TController> : EditBaseWrapper<TEditElement, TEditControl, TController> 
        where TEditElement : TextEditBase, TController
        where TEditControl : DevExpress.Android.Editors.TextEditBase
        where TController : IEditController {

        /// <summary>
        /// Set in UpdateAll when CursorPosition was set on the element, and cleared once
        /// UpdateCursorPosition runs. While it is true, native selection events do not write the
        /// cursor position back.
        /// </summary>
        bool cursorPositionChangePending;
        /// <summary>
        /// Works like cursorPositionChangePending, but for SelectionStart and SelectionLength.
        /// </summary>
        bool selectionChangePending;
        /// <summary>
        /// True only while OnSelectionChanged runs. It makes UpdateCursorPosition and SetSelection
        /// return early, so values echoed back from native do not reset the control's selection.
        /// </summary>
        bool isSelectionSettingFromNative;

        protected override bool RequiresInputModeChange => true;
        protected override TextEditBaseActualAppearance ActualAppearance => (TextEditBaseActualAppearance)base.ActualAppearance;

        public override void Connect() {
            Control.OnTextChangedListener = new OnTextChangedListener(this);
            Control.SelectionChanged += OnSelectionChanged;
            Controller.IconClickedHandlerChanged += IconClickedHandlerChanged;
            Element.SelectionSet += OnSelectionSet;
            base.Connect();
        }

        public override void Disconnect() {
            base.Disconnect();
            Control.SelectionChanged -= OnSelectionChanged;
            Control.OnEditActionListener = null;
            Control.OnTextChangedListener = null;
            Controller.IconClickedHandlerChanged -= IconClickedHandlerChanged;
            Element.SelectionSet -= OnSelectionSet;
        }

        /// <summary>
        /// base.UpdateValue runs for every name before this switch, so the names handled here are
        /// also seen by the base wrapper.
        /// </summary>
        public override void UpdateValue(string property) {
            base.UpdateValue(property);
            switch(property) {
                case nameof(TextEditBase.Keyboard):
                    UpdateKeyboard();
                    break;
                case nameof(TextEditBase.MaxCharacterCountOverflowMode):
                    UpdateLimitTextByMaxCharacterCount();
                    break;
                case nameof(TextEditBase.Text):
                    UpdateText();
                    break;
                case nameof(TextEditBase.CursorPosition):
                    UpdateCursorPosition();
                    break;
                case nameof(TextEditBase.SelectionStart):
                case nameof(TextEditBase.SelectionLength):
                    UpdateSelection();
                    break;
                case nameof(TextEditBase.MaxCharacterCount):
                    UpdateMaxCharacterCount();
                    break;
                case nameof(TextEditBase.CharacterCounterIndent):
                    UpdateCharacterCounterIndent();
                    break;
            }
        }

        void UpdateText() {
            // A null Text is shown as an empty string.
            Control.Text = Element.Text == null ? string.Empty : Element.Text;
            Element.PlatformSizeChanged();
        }

        void UpdateMaxCharacterCount() {
            Control.CharactersCount = Element.MaxCharacterCount;
            Element.PlatformSizeChanged();
        }

        void UpdateLimitTextByMaxCharacterCount() {
            Control.LimitTextByCharactersCount = Element.MaxCharacterCountOverflowMode == OverflowMode.LimitInput;
        }

        void UpdateCursorPosition() {
            // Ignores changes that came from OnSelectionChanged, because the control already holds
            // that cursor position. In that case the pending flag stays as it is.
            if(isSelectionSettingFromNative) return;
            try {
                if(Element != null && !Element.IsReadOnly) {
                    // With SelectionOnFocus, the cursor moves only if focus is granted. Without
                    // it, the cursor moves without taking focus.
                    var requestFocusResult = Element.SelectionOnFocus ? Control.RequestFocus() : true;
                    if(requestFocusResult) {
                        int value = Element.CursorPosition;
                        Control.SetSelection(value, value);
                    }
                }
            } finally {
                // The finally block clears the flag even when focusing or SetSelection throws, so
                // later native selection events can update the element again.
                cursorPositionChangePending = false;
            }
        }

        void UpdateSelection() {
            try {
                SetSelection(Element.SelectionStart, Element.SelectionLength);
            } finally {
                selectionChangePending = false;
            }
        }

        void UpdateCharacterCounterIndent() {
            Control.SetCharacterCounterStartIndent((float)ActualAppearance.CharacterCounterIndent, ComplexUnitType.Dip);
            Element.PlatformSizeChanged();
        }

        public override void UpdateAll() {
            base.UpdateAll();
            UpdateText();
            UpdateKeyboard();
            UpdateLimitTextByMaxCharacterCount();
            // When a theme is being applied, the update is deferred but the flag stays set. Native
            // selection events then cannot overwrite the explicit value before it is applied.
            cursorPositionChangePending = Element.IsSet(TextEditBase.CursorPositionProperty);
            if(cursorPositionChangePending && !IsThemeApplyingInProgress)
                UpdateCursorPosition();
            selectionChangePending = Element.IsSet(TextEditBase.SelectionStartProperty) || Element.IsSet(TextEditBase.SelectionLengthProperty);
            if(selectionChangePending && !IsThemeApplyingInProgress)
                UpdateSelection();
            UpdateMaxCharacterCount();
            UpdateCharacterCounterIndent();
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
            isSelectionSettingFromNative = true;
            try {
                int selectionStart = e.SelStart;
                // For example, SelStart 3 and SelEnd 7 give a length of 4, and a plain caret gives
                // 0.
                int selectionLength = e.SelEnd - selectionStart;
                // Read-only editors never report a cursor position back, and an unchanged position
                // is not re-set.
                if(!cursorPositionChangePending && !Element.IsReadOnly && selectionStart != Element.CursorPosition) {
                    Controller.SetValueFromRenderer(TextEditBase.CursorPositionProperty, selectionStart);
                }
                if(!selectionChangePending) {
                    // In a read-only editor only non-empty selections are reported, so a collapsed
                    // caret there does not overwrite the element's selection.
                    if(!Element.IsReadOnly || selectionLength > 0) {
                        if(selectionStart != Element.SelectionStart)
                            Controller.SetValueFromRenderer(TextEditBase.SelectionStartProperty, selectionStart);
                        if(selectionLength != Element.SelectionLength)
                            Controller.SetValueFromRenderer(TextEditBase.SelectionLengthProperty, selectionLength);
                    }
                }
            }
            finally {
                isSelectionSettingFromNative = false;
            }
        }

        void OnSelectionSet(object sender, SelectionSetEventArgs e) {
            SetSelection(e.SelectionStart, e.SelectionLength);
        }

        void SetSelection(int start, int length) {
            if(isSelectionSettingFromNative)
                return;
            // A length of int.MaxValue gives an end of -1 instead of start + length, which would
            // overflow for any positive start. For example, start 2 and length 5 give end 7.
            int end = length != int.MaxValue ? start + length : -1;
            // When the control already has this range, only focus is requested (if
            // SelectionOnFocus is set) and the selection is not set again.
            if(Control.SelectionStart == start && Control.SelectionEnd == end) {
                if(Element.SelectionOnFocus)
                    Control.RequestFocus();
                return;
            }

            if(!Element.IsReadOnly) {
                var requestFocusResult = Element.SelectionOnFocus ? Control.RequestFocus() : true;
                if(requestFocusResult)
                    Control.SetSelection(start, end);
            }
        }

        protected virtual void UpdateKeyboard() {
            Control.InputType = Element.Keyboard.ToInputType();
        }

        /// <summary>
        /// Java-side callback that keeps a reference to its wrapper. On each text change it
        /// refreshes the size, then the display text, and then pushes the new Text to the element.
        /// </summary>
        class OnTextChangedListener : Java.Lang.Object, IOnTextChangedListener {
            readonly TextEditBaseWrapper<TEditElement, TEditControl, TController> wrapper;

            public OnTextChangedListener(TextEditBaseWrapper<TEditElement, TEditControl, TController> wrapper) {
                this.wrapper = wrapper;
            }

            public void OnTextChanged(DevExpress.Android.Editors.TextEditBase edit, Java.Lang.ICharSequence text) {
                wrapper.Element.PlatformSizeChanged();
                wrapper.SetDisplayTextFromNative();
                wrapper.Controller.SetValueFromRenderer(TextEditBase.TextProperty, text.ToString());
            }
        }
    }
}
