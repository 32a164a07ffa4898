/*
 * Produces the display text for a numeric editor on Android. The raw text is parsed with the edit
 * manager, and the value is formatted with the given format string. Null text gives an empty Java
 * string, and a null manager passes a null value to the formatter.
 */
using Java.Lang;

namespace DevExpress.Maui.Editors.Android.Internal {
    public class DisplayTextNumericProvider : DisplayTextProvider {
        Editors.Internal.NumericEditManager manager;
        internal DisplayTextNumericProvider(Editors.Internal.NumericEditManager manager) {
            this.manager = manager;
        }

        public override ICharSequence FormatFormatted(ICharSequence format, ICharSequence text) {
            string result = string.Empty;
            if (text != null)
                result = Editors.Internal.NumericEditFormatter.GetDisplayText(manager?.ParseValue(text.ToString()), -1, format.ToString());
            return new Java.Lang.String(result);
        }
    }
}
