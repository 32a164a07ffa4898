/*
 * Connects a MAUI multiline text editor to the native Android multiline control. Property changes
 * arrive by name in UpdateValue: line counts and autofill are mapped here, and every other name
 * goes to the base wrapper. UpdateAll lets the base push the shared state first, then applies this
 * editor's own settings. The keyboard input type always carries the multiline flag. Editor actions
 * of None or Unspecified are stopped before they reach the base handler.
 */
using Android.App;
using Android.Content;
using DevExpress.Android.Editors;
using DevExpress.Maui.Editors.Internal;
using Android.OS;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Android.Internal {
    internal class MultilineEditWrapper : TextEditBaseWrapper<MultilineEdit, DevExpress.Android.Editors.MultilineEdit, IEditController> {

        /// <summary>
        /// The mask keeps only the class bits, so flags such as the multiline flag added in
        /// UpdateKeyboard do not affect this check. A numeric or phone class gives Done, and plain
        /// text gives None.
        /// </summary>
        protected override global::Android.Views.InputMethods.ImeAction DefaultImeOptions {
            get {
                if((((DevExpress.Android.Editors.EditBase)Control).InputType & global::Android.Text.InputTypes.MaskClass) != global::Android.Text.InputTypes.ClassText)
                    return global::Android.Views.InputMethods.ImeAction.Done;
                return global::Android.Views.InputMethods.ImeAction.None;
            }
        }

        public override DevExpress.Android.Editors.MultilineEdit CreateNativeView() => new DevExpress.Android.Editors.MultilineEdit(Context);

        public override void UpdateValue(string property) {
            switch(property) {
                case nameof(MultilineEdit.MinLineCount):
                    UpdateMinLineCount();
                    break;
                case nameof(MultilineEdit.MaxLineCount):
                    UpdateMaxLineCount();
                    break;
                case nameof(MultilineEdit.AutofillContentType):
                    UpdateAutofillHints();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        public override void UpdateAll() {
            base.UpdateAll();
            UpdateMinLineCount();
            UpdateMaxLineCount();
            // Autofill hints are pushed only when the property was set on the element, so an unset
            // property leaves the native control's own autofill state alone.
            if(Element.IsSet(MultilineEdit.AutofillContentTypeProperty))
                UpdateAutofillHints();
        }

        void UpdateMinLineCount() {
            Control.MinLineCount = Element.MinLineCount;
        }

        void UpdateMaxLineCount() {
            Control.MaxLineCount = Element.MaxLineCount;
        }

        void UpdateAutofillHints() {
            // Autofill hints and ImportantForAutofill exist only from Android O (API 26), so older
            // devices skip them entirely.
            if(Control == null || Build.VERSION.SdkInt < BuildVersionCodes.O)
                return;
            string autofillType = Element.AutofillContentType.ToAutofillHints();
            Control.SetAutofillHints(new string[] { autofillType });
            // An empty hint string marks the view as not important for autofill, so it is excluded
            // instead of being offered with a blank hint.
            Control.ImportantForAutofill = string.IsNullOrEmpty(autofillType) ? global::Android.Views.ImportantForAutofill.No : global::Android.Views.ImportantForAutofill.Yes;
        }

        protected override void UpdateKeyboard() {
            // UpdateReturnType must run after InputType is set, because DefaultImeOptions reads
            // the input class of the new value.
            Control.InputType = Element.Keyboard.ToInputType() | global::Android.Text.InputTypes.TextFlagMultiLine;
            UpdateReturnType();
        }

        /// <summary>
        /// Returns false for None and Unspecified without asking the base handler. Any other action
        /// is left to the base.
        /// </summary>
        protected override bool HandleOnEditorAction([global::Android.Runtime.GeneratedEnum] global::Android.Views.InputMethods.ImeAction actionId) {
            return actionId != global::Android.Views.InputMethods.ImeAction.None && 
                   actionId != global::Android.Views.InputMethods.ImeAction.Unspecified && 
                   base.HandleOnEditorAction(actionId);
        }
    }
}
