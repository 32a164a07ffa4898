/*
 * Binds a MAUI chip group element to the Android native ChipGroup. Setup builds a CGViewProvider
 * and listens for its ViewChanged event, which asks the native control to refresh its items.
 * Connect then attaches that provider to the native control and pushes every property. Later
 * changes arrive by name through UpdateValue and are routed by ApplyPropertyChange to the matching
 * native setter. Spacing and padding are converted from device-independent units to pixels and
 * truncated to int. Setup must run before Connect and Disconnect, because both dereference
 * viewProvider with the null-forgiving operator.
 */
using System.Reflection;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace DevExpress.Maui.Editors.Internal {
	public class BaseChipGroupWrapper<T> : DXViewWrapper<T, DevExpress.Android.Editors.ChipGroup> where T : ChipGroup {
		protected virtual ChipGroupActualAppearance ActualAppearance => Element.ActualAppearance;
		/// <summary>
		/// Null until Setup runs; calling Connect or Disconnect earlier throws a
		/// NullReferenceException.
		/// </summary>
		internal CGViewProvider<T>? viewProvider;
		public override void Connect() {
			base.Connect();
			viewProvider!.Connect();
			// The comparison is by reference, so a reconnect that keeps the same provider leaves
			// the native Provider property untouched.
			if(Control!.Provider != viewProvider)
				Control.Provider = viewProvider;
			AssignProperties();
		}
		public override void Disconnect() {
			base.Disconnect();
			viewProvider!.Disconnect();
		}
		public override DevExpress.Android.Editors.ChipGroup CreateNativeView() {
			var chipGroupAction = new ChipGroupActionImplementation(Element);
			return new DevExpress.Android.Editors.ChipGroup(Context) {ChipGroupAction = chipGroupAction};
		}
		public override void Setup() {
			base.Setup();
			viewProvider = CreateViewProvider(Context);
			viewProvider.ViewChanged += OnViewProviderViewChanged;
		}
		public override void UpdateAll() {
			base.UpdateAll();
			AssignProperties();
		}
		internal virtual CGViewProvider<T>? CreateViewProvider(global::Android.Content.Context? context) {
			return new CGViewProvider<T>(this, context);
		}
		void OnViewProviderViewChanged(object? sender, System.EventArgs e) {
			Control?.UpdateItems();
		}
		public override void UpdateValue(string property) {
			base.UpdateValue(property);
			ApplyPropertyChange(property);
		}
		void AssignProperties() {
			// Reflection walks every public instance property of T, including ones declared by
			// derived chip group types. ApplyPropertyChange ignores names it does not match, so an
			// override in a subclass also receives each of its own property names here.
			foreach (var propertyInfo in typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)) {
				ApplyPropertyChange(propertyInfo.Name);
			}
		}
		/// <summary>
		/// Virtual so derived wrappers can handle extra property names; overrides should keep
		/// calling this version for the six names handled below.
		/// </summary>
		protected virtual void ApplyPropertyChange(string propertyName) {
			switch(propertyName) {
				case nameof(ChipGroup.BackgroundColor):
					AssignBackgroundColor();
					break;
				case nameof(ChipGroup.IsMultiline):
					AssignLayoutMode();
					break;
				case nameof(ChipGroup.Padding):
					AssignPadding();
					break;
				case nameof(ChipGroup.HorizontalSpacing):
					AssignHorizontalSpacing();
					break;
				case nameof(ChipGroup.VerticalSpacing):
					AssignVerticalSpacing();
					break;
				case nameof(ChipGroup.IsScrollBarVisible):
					AssignScrollBarVisible();
					break;
			}
		}
		void AssignBackgroundColor() {
			Control.SetBackgroundColor(ActualAppearance.BackgroundColor.ToAndroid());
		}
		void AssignVerticalSpacing() {
			// The cast truncates rather than rounds; for example, a converted spacing of 2.75 px
			// becomes 2.
			Control.VerticalItemSpacing = (int)ContextUtils.DXToPixels(Context, ActualAppearance.VerticalSpacing);
		}
		void AssignHorizontalSpacing() {
			Control.HorizontalItemSpacing = (int)ContextUtils.DXToPixels(Context, ActualAppearance.HorizontalSpacing);
		}
		void AssignPadding() {
			var padding = ActualAppearance.Padding;
			Control.SetPadding(
				(int)ContextUtils.DXToPixels(Context, padding.Left),
				(int)ContextUtils.DXToPixels(Context, padding.Top),
				(int)ContextUtils.DXToPixels(Context, padding.Right),
				(int)ContextUtils.DXToPixels(Context, padding.Bottom));
		}
		void AssignLayoutMode() {
			Control.Multiline = ActualAppearance.IsMultiline;
		}
		void AssignScrollBarVisible() {
			// Unlike the other setters, this one reads the element itself rather than
			// ActualAppearance.
			Control.ScrollBarVisible = Element.IsScrollBarVisible;
		}
	}
}
