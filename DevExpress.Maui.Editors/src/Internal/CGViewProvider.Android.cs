/*
 * Supplies one native view per chip to the Android chip group and caches each in a dictionary
 * keyed by the chip. Connect binds to the wrapper's element and subscribes to its four
 * chip-collection events. Each event raises ViewChanged, which the wrapper turns into a native
 * item refresh. Removal, reset and replacement also prune cached containers whose chip has left
 * the collection. GetViewByIndex creates a container lazily the first time a chip is requested,
 * and UpdateView only toggles its visibility.
 */
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls.Compatibility.Platform.Android;

namespace DevExpress.Maui.Editors.Internal {
  class CGViewProvider<T> : Java.Lang.Object, IChipItemViewProvider where T : ChipGroup {
    /// <summary>
    /// Counts only non-null chips, and returns 0 before InitView has set ChipGroup.
    /// </summary>
    public virtual int ItemCount => ChipGroup?.Chips.Where(it => it != null).Count() ?? 0;

    /// <summary>
    /// Holds one container per chip that has been requested through GetViewByIndex; entries are
    /// removed only by RemoveUnusedContainers.
    /// </summary>
    readonly Dictionary<Chip, DXViewContainer?> chipViews;
    readonly BaseChipGroupWrapper<T> wrapper;

    protected T? ChipGroup;
    protected readonly Context? context;

    public CGViewProvider(BaseChipGroupWrapper<T> wrapper, Context? context) {
      this.context = context;
      this.wrapper = wrapper;
      chipViews = new Dictionary<Chip, DXViewContainer?>();
    }

    internal event EventHandler? ViewChanged;

    public void Connect() {
      InitView(wrapper.Element);
    }
    public void Disconnect() {
      UnsubscribeFromCGEvents(wrapper.Element);
    }
    internal virtual void InitView(T chipGroup) {
      ChipGroup = chipGroup;
      SubscribeOnCGEvents(ChipGroup);
    }
    DXViewContainer? GetContainerForChip(Chip chip) {
      var container = new DXViewContainer(context, chip, null, null);
      var viewGroup = container.PlatformView as ViewGroup;
      // Clipping is turned off on both the platform view group and the container, so chip content
      // that extends past its bounds is not cut off.
      viewGroup!.SetClipChildren(false);
      viewGroup.SetClipToPadding(false);
      container.SetClipChildren(false);
      container.SetClipToPadding(false);
      // Makes the chip group the chip's logical parent once it is hosted in a native container.
      chip.Parent = ChipGroup;
      return container;
    }
    /// <summary>
    /// An added chip needs no pruning; its container is created when the native control first asks
    /// for it.
    /// </summary>
    void OnChipAdded(object? sender, InternalChipChangedEventArgs e) {
      ViewChanged?.Invoke(this, EventArgs.Empty);
    }
    void SubscribeOnCGEvents(T chipGroup) {
      chipGroup.ChipAdded += OnChipAdded;
      chipGroup.ChipRemoved += OnChipRemoved;
      chipGroup.ChipsReset += OnChipsReset;
      chipGroup.ChipReplaced += OnChipReplaced;
    }
    void OnChipReplaced(object? sender, InternalChipChangedEventArgs e) {
      ViewChanged?.Invoke(this, EventArgs.Empty);
      // Replaced, removed and reset chips leave cached containers, which are disposed here.
      RemoveUnusedContainers();
    }
    void UnsubscribeFromCGEvents(T chipGroup) {
      chipGroup.ChipAdded -= OnChipAdded;
      chipGroup.ChipRemoved -= OnChipRemoved;
      chipGroup.ChipsReset -= OnChipsReset;
      chipGroup.ChipReplaced -= OnChipReplaced;
    }
    void OnChipsReset(object? sender, EventArgs e) {
      ViewChanged?.Invoke(this, EventArgs.Empty);
      RemoveUnusedContainers();
    }
    void OnChipRemoved(object? sender, InternalChipChangedEventArgs e) {
      ViewChanged?.Invoke(this, EventArgs.Empty);
      RemoveUnusedContainers();
    }
    void RemoveUnusedContainers() {
      // The keys are copied with ToList first, because removing entries while enumerating the live
      // Keys collection would throw. For example, a cache of {A, B, C} with chips now {A, C}
      // removes and disposes B's container only.
      foreach(Chip chip in chipViews.Keys.Where(it => !ChipGroup!.Chips.Contains(it)).ToList()) {
        var viewContainer = chipViews[chip];
        chipViews.Remove(chip);
        viewContainer?.Dispose();
      }
    }
    /// <summary>
    /// The index is used directly against Chips, so it must be in range; a chip seen for the first
    /// time gets a new container that is cached for later calls.
    /// </summary>
    public virtual View? GetViewByIndex(int index) {
      var chip = ChipGroup!.Chips[index];
      if(!chipViews.TryGetValue(chip, out var view)) {
        view = GetContainerForChip(chip);
        chipViews.Add(chip, view);
      }
      return view;
    }
    public virtual void UpdateView(View? view, int index) {
      // A hidden chip maps to Gone rather than Invisible, so it takes no space in the layout.
      view!.Visibility = ConvertToVisibility(ChipGroup!.Chips[index].IsVisible);
    }
    public virtual ChipItemsProviderViewType GetViewTypeByIndex(int index) {
      return ChipItemsProviderViewType.Chip;
    }
    /// <summary>
    /// Nothing is released here; containers stay cached until their chip leaves the collection.
    /// </summary>
    public void RecycleView(View? view, int index, int viewType) { }
    protected ViewStates ConvertToVisibility(bool isVisible) {
      if(!isVisible)
        return ViewStates.Gone;
      return ViewStates.Visible;
    }
  }
}
