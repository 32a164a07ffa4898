/*
 * Connects a MAUI password editor to the native Android password control, adding the
 * visibility-toggle icon and autofill on top of the shared text-edit behavior. The show and hide
 * icons are resolved together into one native drawable. Changes to either icon property, and
 * icon-change events for the password types, rebuild that drawable. Every rebuild ends by
 * reapplying the element's icon visibility, which also tells the element that its platform size
 * may have changed. Names not handled here fall through to the base wrapper.
 */
using Android.Content;
using Android.Graphics.Drawables;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Internal;
using Android.OS;
using Microsoft.Maui.Platform;


namespace DevExpress.Maui.Editors.Android.Internal {
    
    internal class PasswordEditWrapper : TextEditBaseWrapper<PasswordEdit, DevExpress.Android.Editors.PasswordEdit, IEditController> {
        protected override PasswordEditActualAppearance ActualAppearance => (PasswordEditActualAppearance)base.ActualAppearance;

        public override DevExpress.Android.Editors.PasswordEdit CreateNativeView() => new DevExpress.Android.Editors.PasswordEdit(Context);

        /// <summary>
        /// Both icon properties feed the same native drawable, so a change to either one rebuilds
        /// it from both.
        /// </summary>
        public override void UpdateValue(string property) {
            switch(property) {
                case nameof(PasswordEdit.ShowPasswordIcon):
                case nameof(PasswordEdit.HidePasswordIcon):
                UpdatePasswordIcon();
                    break;
                case nameof(PasswordEdit.PasswordIconVisibility):
                    UpdatePasswordIconVisibility();
                    break;
                case nameof(PasswordEdit.PasswordIconColor):
                    UpdatePasswordIconColor();
                    break;
                case nameof(PasswordEdit.AutofillContentType):
                    UpdateAutofillHints();
                    break;
                default:
                    base.UpdateValue(property);
                    break;
            }
        }

        /// <summary>
        /// Icon-change notifications for the password and password-visibility types rebuild the
        /// toggle icon. All other icon types are left to the base wrapper.
        /// </summary>
        protected override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
            switch(e.IconType) {
                case IconType.Password:
                case IconType.PasswordVisibility:
                    UpdatePasswordIcon();
                    break;
                default:
                    base.OnIconPropertyChanged(sender, e);
                    break;
            }
        }

        public override void UpdateAll() {
            base.UpdateAll();
            // With a custom show icon, native visibility is held at Never at first. The callback
            // in UpdatePasswordIcon then applies the element's visibility once the drawable has
            // been assigned.
            if(Element.ShowPasswordIcon != null)
                Control.PasswordIconVisibility = DXIconVisibility.Never;
            else
                UpdatePasswordIconVisibility();
            UpdatePasswordIcon();
            if(Element.IsSet(PasswordEdit.AutofillContentTypeProperty))
                UpdateAutofillHints();
        }

        protected override void UpdateIconsColors() {
            base.UpdateIconsColors();
            UpdatePasswordIconColor();
        }

        protected override void UpdateDisabledIconsColor() {
            base.UpdateDisabledIconsColor();
            // The disabled color comes from the resolved appearance, not from the element, so
            // theme values are honored.
            Control.DisabledPasswordIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
        }

        void UpdatePasswordIcon() {
            // UpdateIconCore resolves both icons and hands over the drawables as d1 (show) and d2
            // (hide). When only one of them exists, that one is used for both states. When neither
            // exists, the native icon is cleared.
            UpdateIconCore(Element.ShowPasswordIcon, Element.HidePasswordIcon, (d1, d2) => {
                if(d1 == null && d2 == null) {
                    Control.PasswordVisibilityIcon = null;
                    UpdatePasswordIconVisibility();
                }
                else if(d1 == null) {
                    Control.PasswordVisibilityIcon = d2;
                    UpdatePasswordIconVisibility();
                }
                else if(d2 == null) {
                    Control.PasswordVisibilityIcon = d1;
                    UpdatePasswordIconVisibility();
                }
                else {
                    // States are tested in the order they are added, so the checked entry is added
                    // before the default one and shows the hide icon while the toggle is checked.
                    var stateDrawable = new StateListDrawable();
                    stateDrawable.AddState(Constants.CheckedState, d2);
                    stateDrawable.AddState(Constants.DefaultState, d1);
                    Control.PasswordVisibilityIcon = stateDrawable;
                    UpdatePasswordIconVisibility();
                }
            });
        }

        void UpdatePasswordIconVisibility() {
            // The icon takes up room inside the editor, so the element is told its platform size
            // may have changed.
            Control.PasswordIconVisibility = Element.PasswordIconVisibility.ToAndroid();
            Element.PlatformSizeChanged();
        }

        void UpdatePasswordIconColor() {
            Control.PasswordIconColor = (int)ActualAppearance.PasswordIconColor.ToAndroidIconColorDX();
        }

        /// <summary>
        /// Same guard as in the multiline wrapper: autofill hints need Android O or later and a
        /// created control. An empty hint string makes the view not important for autofill.
        /// </summary>
        void UpdateAutofillHints() {
            if(Control == null || Build.VERSION.SdkInt < BuildVersionCodes.O)
                return;
            string autofillType = Element.AutofillContentType.ToAutofillHints();
            Control.SetAutofillHints(new string[] { autofillType });
            Control.ImportantForAutofill = string.IsNullOrEmpty(autofillType) ? global::Android.Views.ImportantForAutofill.No : global::Android.Views.ImportantForAutofill.Yes;
        }
    }
}
