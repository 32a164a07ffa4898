/*
 * Adapts the MAUI TokenEdit to the native Android combo box. It turns on multiselection, supplies
 * TokenEditCollectionViewOwnerWrapper as the drop-down owner, and uses the element's Chips view as
 * the input area, rebuilding that view on a Chips change and on every full refresh.
 */
using AndroidX.RecyclerView.Widget;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Popupmanagers;
using DevExpress.Android.Editors.TokenEditWrapper;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Android.Content;
using Microsoft.Maui.Platform;
using Android.Text;
using Android.Views;
using Android.Provider;
using DevExpress.Maui.Controls;
namespace DevExpress.Maui.Editors.Android.Internal;
class TokenEditWrapper : ComboBoxEditBaseWrapper<TokenEdit, ITokenEditController> {
    protected override TokenEditActualAppearance ActualAppearance => (TokenEditActualAppearance)base.ActualAppearance;
    
    public override DevExpress.Android.Editors.ComboBoxEdit CreateNativeView() {
        var view = base.CreateNativeView();
        view.AllowMultiselection = true;
        return view;
    }
    protected override ICollectionViewOwner GetComboBoxCollectionViewOwnerWrapper(TokenEdit element, Context context) {
        return new TokenEditCollectionViewOwnerWrapper(element, context);
    }
    public override void UpdateValue(string property) {
        // A Chips change is handled here and not passed on to the base wrapper.
        if(property == nameof(Element.Chips)) {
            UpdateCustomInternalEditor();
            return;
        }
        base.UpdateValue(property);
    }
    public override void UpdateAll() {
        base.UpdateAll();
        UpdateCustomInternalEditor();
    }
    /// <summary>
    /// Each call wraps the current Chips view in a new native container. Setting Parent to the
    /// element puts the chips in the element's logical tree.
    /// </summary>
    void UpdateCustomInternalEditor() {
        CustomInternalEditor = Element.Chips;
        CustomInternalEditor.Parent = Element;
        NativeCustomInternalEditor = new DXViewContainer(Context, Element.Chips);
        Control.CustomInternalEditor = NativeCustomInternalEditor;
    }
}
