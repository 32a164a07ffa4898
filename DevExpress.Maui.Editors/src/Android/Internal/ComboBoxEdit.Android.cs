/*
 * Drives the single-selection ComboBoxEdit on Android. The selected item can be shown through a
 * template-built custom editor view whose binding context is the selected item, and that view is
 * rebuilt when the template or the data it depends on changes. A SelectedItem change rebinds or
 * rebuilds that view and then refreshes the display text from the native control.
 * TemplatedViewProvider turns DataTemplate content into native views by wrapping each one in a
 * DXViewContainer.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.VectorDrawable.Graphics.Drawable;
using DevExpress.Android.CollectionView;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Popupmanagers;
using DevExpress.Android.Editors.TokenEditWrapper;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.CollectionView.Internal;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Java.Lang;
using Java.Util.Concurrent.Atomic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using Microsoft.Maui.Platform;
using Color = Microsoft.Maui.Graphics.Color;
namespace DevExpress.Maui.Editors.Android.Internal;
class ComboBoxEditWrapper : ComboBoxEditBaseWrapper<ComboBoxEdit, IComboBoxEditController> {
    protected override ComboBoxEditActualAppearance ActualAppearance => (ComboBoxEditActualAppearance)base.ActualAppearance;
    protected override bool RequiresInputModeChange => true;
    public override void UpdateValue(string property) {
        switch(property) {
            // The existing custom editor is rebound to the new item first. It is rebuilt only when
            // its template depends on the data, and the native display text is refreshed last.
            case nameof(ComboBoxEdit.SelectedItem):
                UpdateCustomInternalEditorBindingContext();
                if(Element.IsCustomEditorTemplateDependentOnData())
                    UpdateCustomInternalEditor();
                UpdateDisplayText();
                break;
            case nameof(Element.IsDropDownOpen):
                UpdateDropDownOpen();
                break;
            case nameof(ComboBoxEdit.DisplayItemTemplate):
            case nameof(ComboBoxEdit.UseItemTemplateAsDisplayItemTemplate):
                UpdateCustomInternalEditor();
                break;
            default:
                base.UpdateValue(property);
                break;
        }
    }
    public override void UpdateAll() {
        base.UpdateAll();
        UpdateCustomInternalEditor();
        UpdateDisplayText();
        // The drop-down state is pushed only when IsDropDownOpen was set explicitly, so the
        // default value does not dismiss or open the native drop-down on a full refresh.
        if(Element.IsSet(ComboBoxEdit.IsDropDownOpenProperty))
            UpdateDropDownOpen();
    }
    protected override void UpdateDisabledIconsColor() {
        base.UpdateDisabledIconsColor();
        Control.DisabledDropDownIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
    }
    object GetBindingContextForCustomEditor() {
        return Element.SelectedItem;
    }
    /// <summary>
    /// Builds the custom editor from the template that applies, with SelectedItem as binding
    /// context; when there is no template, both views are cleared. The native control is updated
    /// and the size re-measured only when the native view actually changed.
    /// </summary>
    void UpdateCustomInternalEditor() {
        var template = Element.GetActualCustomInternalEditorTemplate();
        if(template != null) {
            var templatedViewProvider = new TemplatedViewProvider(Element, template, true, Context);
            NativeCustomInternalEditor = templatedViewProvider.RequestView(GetBindingContextForCustomEditor());
            templatedViewProvider.EnableView(NativeCustomInternalEditor);
            CustomInternalEditor = templatedViewProvider.GetXamarinViewByNative(NativeCustomInternalEditor);
        } else {
            NativeCustomInternalEditor = null;
            CustomInternalEditor = null;
        }
        if(Control.CustomInternalEditor != NativeCustomInternalEditor) {
            Control.CustomInternalEditor = NativeCustomInternalEditor;
            Element.PlatformSizeChanged();
        }
    }
    void UpdateDisplayText() {
        // The native control is told about the new selection before its display text is copied
        // back to the element.
        Control.SelectedItemUpdated();
        SetDisplayTextFromNative();
    }
    void UpdateCustomInternalEditorBindingContext() {
        if(CustomInternalEditor != null) {
            CustomInternalEditor.BindingContext = GetBindingContextForCustomEditor();
        }
    }
    protected override ICollectionViewOwner GetComboBoxCollectionViewOwnerWrapper(ComboBoxEdit element, Context context) {
        return new ComboBoxCollectionViewOwnerWrapper(element, context);
    }
}
/// <summary>
/// Creates native views for templated content by hosting each MAUI view in a DXViewContainer with
/// the given Android context.
/// </summary>
class TemplatedViewProvider : TemplatedViewProviderBase<global::Android.Views.View> {
    readonly Context context;
    public TemplatedViewProvider(Element parent, DataTemplate template, bool isContent, Context context) : base(parent, template, isContent) {
        this.context = context;
    }
    protected override global::Android.Views.View GetNativeView(VisualElement view) {
        return new DXViewContainer(context, view, null, null);
    }
}
