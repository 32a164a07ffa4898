/*
 * Provides the ICollectionViewOwner objects that the native Android editors query for the
 * drop-down collection view, the text of the selected item, whether a value exists, and how to
 * clear it. A generic base resolves the native collection view. One subclass branch serves
 * single-selection editors, which format the selected item, and the other serves multi-selection
 * editors, which report selected items or typed chip text. The file also holds the autocomplete
 * token editor wrapper, which turns on native multiselection and uses the element's chips view as
 * the editor's input area, and the formatter adapter that unwraps CSObjectWrapper items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
using DevExpress.Maui.Core;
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
/// <summary>
/// Native autocomplete editor set up for multiple selection, with the element's Chips view shown in
/// place of the plain text input.
/// </summary>
class AutoCompleteTokenEditWrapper : AutoCompleteEditBaseWrapper<AutoCompleteTokenEdit, IAutoCompleteEditController> {
    public override DevExpress.Android.Editors.AutoCompleteEdit CreateNativeView() {
        var view = base.CreateNativeView();
        view.AllowMultiselection = true;
        // The submit icon is never shown for the token variant.
        view.SubmitIconVisibility = DXIconVisibility.Never;
        return view;
    }
    public override void UpdateValue(string property) {
        // A Chips change only rebuilds the native custom editor and is not passed on to the base
        // wrapper.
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
    protected override ICollectionViewOwner GetAutoCompleateCollectionViewOwnerWrapper(AutoCompleteTokenEdit element, Context context) {
        return new AutoCompleteTokenEditCollectionViewOwnerWrapper(element, context);
    }
    /// <summary>
    /// Each call creates a new native container around the current Chips view. Setting Parent to
    /// the element puts the chips in the element's logical tree.
    /// </summary>
    void UpdateCustomInternalEditor() {
        CustomInternalEditor = Element.Chips;
        CustomInternalEditor.Parent = Element;
        NativeCustomInternalEditor = new DXViewContainer(Context, Element.Chips);
        Control.CustomInternalEditor = NativeCustomInternalEditor;
    }
}
abstract class CollectionViewOwnerWrapper<TItemsEditBase> : Java.Lang.Object, ICollectionViewOwner
    where TItemsEditBase : ItemsEditBase {
    public abstract bool HasValue { get; }
    public abstract void ClearValue();
    public CollectionViewOwnerWrapper(TItemsEditBase element, Context context) {
        Element = element;
    }
    /// <summary>
    /// True when the element's collection wrapper holds zero items.
    /// </summary>
    public bool IsDataSourceEmpty => Element.CollectionWrapper.Count == 0;
    /// <summary>
    /// Creates the collection view on demand. It prefers the native view of an existing
    /// DXCollectionViewHandler and otherwise converts the MAUI view with ToPlatform, which needs
    /// the element's handler to be set.
    /// </summary>
    public global::Android.Views.View CollectionView {
        get {
            Element.EnsureCollectionView();
            var collectionView = Element.CollectionView;
            var handler = collectionView.Handler as DXCollectionViewHandler;
            if(handler != null) {
                return handler.PlatformView;
            }
            return collectionView.ToPlatform(Element.Handler.MauiContext);
        }
    }
    protected TItemsEditBase Element { get; }
    public void EnsureSelectionVisible() {
        Element.EnsureSelectionVisible();
    }
    public ICharSequence SelectedItemTextFormatted => GetSelectedItemText();
    protected abstract Java.Lang.ICharSequence GetSelectedItemText();
    /// <summary>
    /// Only explicit disposal disconnects the collection view's handler; during finalization
    /// nothing beyond the base runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
        base.Dispose(disposing);
        if(!disposing)
            return;
        var editBase = Element;
        if(editBase == null)
            return;
        editBase.CollectionView?.Handler?.DisconnectHandler();
    }
}
abstract class SingleSelectionCollectionViewOwnerWrapper<TSingleSelectionEdit> : CollectionViewOwnerWrapper<TSingleSelectionEdit>
    where TSingleSelectionEdit : ItemsEditBase {
    /// <summary>
    /// The selected item is formatted with the element's ItemFormatter and returned as a Java
    /// string.
    /// </summary>
    protected override ICharSequence GetSelectedItemText() {
        return new Java.Lang.String(Element.ItemFormatter.Format(SelectedItem));
    }
    protected abstract object SelectedItem { get; }
    protected SingleSelectionCollectionViewOwnerWrapper(TSingleSelectionEdit element, Context context) : base(element, context) { }
}
class ComboBoxCollectionViewOwnerWrapper : SingleSelectionCollectionViewOwnerWrapper<Editors.ComboBoxEdit> {
    public ComboBoxCollectionViewOwnerWrapper(Editors.ComboBoxEdit element, Context context) : base(element, context) { }
    /// <summary>
    /// A value exists only when SelectedItem is non-null, and clearing sets it back to null.
    /// </summary>
    public override bool HasValue => SelectedItem != null;
    protected override object SelectedItem => Element.SelectedItem;
    public override void ClearValue() {
        Element.SelectedItem = null;
    }
}
class AutoCompleateCollectionViewOwnerWrapper : SingleSelectionCollectionViewOwnerWrapper<Editors.AutoCompleteEdit> {
    public AutoCompleateCollectionViewOwnerWrapper(AutoCompleteEdit element, Context context) : base(element, context) { }
    public override bool HasValue => Element.SelectedItem != null;
    protected override object SelectedItem => Element.SelectedItem;
    public override void ClearValue() {
    }
}
abstract class MultipleSelectionCollectionViewOwnerWrapper<TMultipleSelectionEdit> : CollectionViewOwnerWrapper<TMultipleSelectionEdit>
    where TMultipleSelectionEdit : ItemsEditBase {
    protected MultipleSelectionCollectionViewOwnerWrapper(TMultipleSelectionEdit element, Context context) : base(element, context) { }
    /// <summary>
    /// True when any item is selected or chip text has been typed; for example, zero selected items
    /// with "ab" in the chip editor still counts as having a value.
    /// </summary>
    public override bool HasValue => HasItems() || HasText();
    bool HasItems() {
        return SelectedItems != null && SelectedItems.Count > 0;
    }
    /// <summary>
    /// Multi-selection editors have no single selected-item text, so null is returned.
    /// </summary>
    protected override ICharSequence GetSelectedItemText() {
        return null;
    }
    /// <summary>
    /// Clearing empties the selected-items list only; text typed into the chip editor is left as it
    /// is.
    /// </summary>
    public override void ClearValue() {
        this.SelectedItems.Clear();
    }
    protected abstract IList SelectedItems { get; }
    protected abstract bool HasText();
}
class TokenEditCollectionViewOwnerWrapper : MultipleSelectionCollectionViewOwnerWrapper<Editors.TokenEdit> {
    public TokenEditCollectionViewOwnerWrapper(Editors.TokenEdit element, Context context) : base(element, context) { }
    protected override IList SelectedItems => Element.SelectedItems;
    protected override bool HasText() {
        // If Chips is not an InputChipGroup, the check reports no text.
        var chips = Element.Chips as InputChipGroup;
        return chips != null && !string.IsNullOrEmpty(chips.InnerEditor.Text);
    }
}
class AutoCompleteTokenEditCollectionViewOwnerWrapper : MultipleSelectionCollectionViewOwnerWrapper<AutoCompleteTokenEdit> {
    public AutoCompleteTokenEditCollectionViewOwnerWrapper(Editors.AutoCompleteTokenEdit element, Context context) : base(element, context) { }
    protected override IList SelectedItems => Element.SelectedItems;
    protected override bool HasText() {
        return !string.IsNullOrEmpty(Element.Chips.InnerEditor.Text);
    }
}
/// <summary>
/// Adapts the managed ItemFormatter to the native formatter interface. Items that are not
/// CSObjectWrapper instances, including null, give null text.
/// </summary>
class ItemFormatterWrapper : Java.Lang.Object, DevExpress.Android.Editors.ComboBoxEdit.IFormatter {
    readonly ItemFormatter formatter;
    public ItemFormatterWrapper(ItemFormatter formatter) {
        this.formatter = formatter;
    }
    public string Format(Java.Lang.Object jitem) {
        CSObjectWrapper item = jitem as CSObjectWrapper;
        if(item == null)
            return null;
        return formatter.Format(item.Item);
    }
}
