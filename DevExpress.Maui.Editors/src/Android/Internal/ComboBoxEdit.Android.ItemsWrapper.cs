/*
 * Connects a shared MAUI combo-box-style editor element to the native Android ComboBoxEdit control
 * and keeps the two in sync in both directions. Setup wires the native control's formatter,
 * drop-down and filter events, and the collection-view owner supplied by a subclass; Connect
 * subscribes to element events, and Disconnect detaches both sides and releases native resources.
 * Property changes arrive through UpdateValue, and UpdateAll pushes every managed setting at once.
 * The drop-down open state flows both ways through one shared locker, and filter text typed
 * natively is pushed into the element's data provider and its FilterText property. CSObjectWrapper
 * lets managed items travel through Java-typed APIs.
 */
using System;
using System.Reflection.Metadata.Ecma335;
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
abstract class ComboBoxEditBaseWrapper<TEditElement, TController> : ItemsEditBaseWrapper<TEditElement, DevExpress.Android.Editors.ComboBoxEdit, TController>
    where TEditElement : ComboBoxEditBase, TController
    where TController : IEditController {
    /// <summary>
    /// Shared by UpdateDropDownOpen and OnDropDownStateChange, which both run their work through
    /// DoLockedActionIfNotLocked. A drop-down change that starts on one side is therefore not
    /// applied again when the other side reports it back while the first action is still running.
    /// </summary>
    Locker DropDownPropertyLocker { get; } = new Locker();
    /// <summary>
    /// The cast requires the base appearance object to be a ComboBoxEditBaseActualAppearance;
    /// subclasses narrow it further in the same way.
    /// </summary>
    protected override ComboBoxEditBaseActualAppearance ActualAppearance => (ComboBoxEditBaseActualAppearance)base.ActualAppearance;
    public override void Setup() {
        base.Setup();
        // The native control formats items through this adapter, which unwraps CSObjectWrapper
        // items and passes them to the element's ItemFormatter.
        Control.Formatter = new ItemFormatterWrapper(Element.ItemFormatter);
        Control.DropDownStateChange += OnDropDownStateChange;
        Control.FilterTextChanged += OnFilterTextChanged;
        // The subclass supplies the owner object that the native control queries for its
        // collection view, the selected item text and whether a value is set.
        Control.CollectionViewOwner = GetComboBoxCollectionViewOwnerWrapper(Element, Context);
    }
    public override void Connect() {
        base.Connect();
        Element.ItemFormatterChanged += OnElementItemFormatterChanged;
        Element.SelectionChanged += VirtualViewSelectionChanged;
    }
    /// <summary>
    /// Null checks are needed because Disconnect can run when the native control or the element is
    /// already gone. The collection-view owner is detached before the native resources are
    /// released.
    /// </summary>
    public override void Disconnect() {
        base.Disconnect();
        if(Control != null) {
            Control.DropDownStateChange -= OnDropDownStateChange;
            Control.FilterTextChanged -= OnFilterTextChanged;
            Control.CollectionViewOwner = null;
            Control.ReleaseResources();
        }
        if(Element != null) {
            Element.ItemFormatterChanged -= OnElementItemFormatterChanged;
            Element.SelectionChanged -= VirtualViewSelectionChanged;
        }
    }
    public override DevExpress.Android.Editors.ComboBoxEdit CreateNativeView() {
        return new DevExpress.Android.Editors.ComboBoxEdit(Context);
    }
    public override void UpdateValue(string property) {
        switch(property) {
            case nameof(ComboBoxEdit.IsFilterEnabled):
                UpdateFilterEnabled();
                break;
            case nameof(ComboBoxEdit.IsDropDownIconVisible):
                UpdateIsDropDownIconVisible();
                break;
            case nameof(ComboBoxEdit.DropDownIcon):
                UpdateDropDownIcon();
                break;
            case nameof(ComboBoxEdit.DropDownIconColor):
                UpdateDropDownIconColor();
                break;
            case nameof(ComboBoxEdit.DropDownBackgroundColor):
                UpdateDropDownBackgroundColor();
                break;
            default:
                base.UpdateValue(property);
                break;
        }
    }
    /// <summary>
    /// The drop-down icon update runs last, so its callback can set the final icon visibility.
    /// </summary>
    public override void UpdateAll() {
        base.UpdateAll();
        UpdateFilterEnabled();
        // When a custom drop-down icon is set, the built-in icon is hidden first. The callback in
        // UpdateDropDownIcon then applies IsDropDownIconVisible again when it assigns the icon.
        if(Element.DropDownIcon != null)
            Control.DropDownIconVisible = false;
        else
            UpdateIsDropDownIconVisible();
        UpdateDropDownBackgroundColor();
        UpdateDropDownIcon();
    }
    /// <summary>
    /// Only drop-down icon changes are handled here; all other icon types go to the base wrapper.
    /// </summary>
    protected override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
        if(e.IconType == IconType.DropDown)
            UpdateDropDownIcon();
        else
            base.OnIconPropertyChanged(sender, e);
    }
    protected override void UpdateIconsColors() {
        base.UpdateIconsColors();
        UpdateDropDownIconColor();
    }
    /// <summary>
    /// Closing first restores the unfiltered item list and then dismisses the native drop-down, so
    /// a reopened list does not start filtered.
    /// </summary>
    protected void UpdateDropDownOpen() {
        DropDownPropertyLocker.DoLockedActionIfNotLocked(() => {
            if(Element.IsDropDownOpen)
                Control.ShowDropDown();
            else {
                ClearTextFilter();
                Control.DismissDropDown();
            }
        });
    }
    protected abstract ICollectionViewOwner GetComboBoxCollectionViewOwnerWrapper(TEditElement element, Context context);
    /// <summary>
    /// The filter is applied to the data provider first, and the FilterText property is then
    /// written from the renderer side so the element reflects what the native editor typed.
    /// </summary>
    protected void PerformFiltering(string constraint) {
        Element.DataProvider.ApplyFilterText(constraint);
        Controller.SetValueFromRenderer(ComboBoxEditBase.FilterTextProperty, constraint);
    }
    void UpdateIsDropDownIconVisible() {
        Control.DropDownIconVisible = Element.IsDropDownIconVisible;
        // Showing or hiding the icon changes the editor's measured size, so the element is told to
        // re-measure.
        Element.PlatformSizeChanged();
    }
    void UpdateDropDownIcon() {
        UpdateIconCore(Element.DropDownIcon, icon => { Control.DropDownIcon = icon; UpdateIsDropDownIconVisible(); });
    }
    void UpdateDropDownIconColor() {
        Control.DropDownIconColor = (int)ActualAppearance.DropDownIconColor.ToAndroidIconColorDX();
    }
    void UpdateFilterEnabled() {
        // Turning filtering off first pushes a null filter, so text typed earlier does not keep
        // the list narrowed.
        if(!Element.IsFilterEnabled)
            PerformFiltering(null);
        Control.FilterEnabled = Element.IsFilterEnabled;
    }
    void OnDropDownStateChange(object sender, DropDownStateChangedEventArgs e) {
        // Native open and close events are written into IsDropDownOpen; the locker keeps this
        // write from calling ShowDropDown or DismissDropDown again.
        DropDownPropertyLocker.DoLockedActionIfNotLocked(() => Controller.SetValueFromRenderer(ComboBoxEdit.IsDropDownOpenProperty, e.IsDropDownOpened));
    }
    void ClearTextFilter() {
        // If no collection view has been created yet, there is no filtered source to reset.
        var collectionView = Element.CollectionView;
        if(collectionView == null)
            return;
        collectionView.ItemsSource = Element.CollectionWrapper.Collection;
    }
    protected void OnFilterTextChanged(object sender, DevExpress.Android.Editors.ComboBoxEdit.FilterTextChangedEventArgs e) {
        // A null native filter text stays null through the conditional ToString.
        PerformFiltering(e.FilterText?.ToString());
    }
    void OnElementItemFormatterChanged(object sender, EventArgs e) {
        // The native control re-formats its text with the current formatter first, and the result
        // is then copied back to the element.
        Control.RefreshDisplayText();
        SetDisplayTextFromNative();
    }
    void UpdateDropDownBackgroundColor() {
        Control.DropDownBackgroundColor = (int)ActualAppearance.DropDownBackgroundColor.ToPlatform();
    }
    void VirtualViewSelectionChanged(object sender, EventArgs e) {
        Control.HandleSelectionChanged();
    }
}
/// <summary>
/// Wraps any managed object as a Java object so it can pass through native APIs and be recovered
/// later, for example by ItemFormatterWrapper.Format.
/// </summary>
class CSObjectWrapper : Java.Lang.Object {
    public object Item { get; private set; }
    CSObjectWrapper(object item) {
        this.Item = item;
    }
    public static CSObjectWrapper Wrap(object value) {
        return new CSObjectWrapper(value);
    }
    /// <summary>
    /// On explicit disposal the managed reference is dropped; the finalizer path leaves it to the
    /// base.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if(disposing)
            Item = null;
        base.Dispose(disposing);
    }
    public override string ToString() {
        // Returns null when the wrapped item is null.
        return Item?.ToString();
    }
}
