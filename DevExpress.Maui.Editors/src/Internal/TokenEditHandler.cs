/*
 * Android handler for TokenEdit, backed by a native ComboBoxEdit through TokenEditWrapper.
 */
namespace DevExpress.Maui.Editors.Internal {
	public class TokenEditHandler : EditorsHandler<TokenEdit, DevExpress.Android.Editors.ComboBoxEdit> {
		public TokenEditHandler() : base(new Android.Internal.TokenEditWrapper()) {
		}
	}
}
