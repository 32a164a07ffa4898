/*
 * Supplies calendar cell views to the native picker, either as templated MAUI content wrapped in
 * DXViewContainer or as native CalendarCellView instances. Recycled views are reused from a
 * per-template pool or a native pool before new ones are created. Subclasses supply the template,
 * the view info that styles native cells, and whether cells are circles.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.Pickers;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using View = Android.Views.View;
namespace DevExpress.Maui.Editors.Internal {
	abstract class CellViewProvider<CellViewInfoType, CellDataContextType> : Java.Lang.Object where CellViewInfoType : CellViewInfo where CellDataContextType : DisplayData {
		protected Context context;
		protected abstract DataTemplate DataTemplate { get; }
		protected abstract CellViewInfoType GetCellViewInfo(CellDataContextType cellDataContext);
		protected DXCalendar Calendar { get; private set; }
		protected virtual bool IsCircle => false;
		/// <summary>
		/// Recycled templated views keyed by their template, so a view is reused only for a cell
		/// that resolves to the same template.
		/// </summary>
		readonly IDictionary<DataTemplate, IList<DXViewContainer>> templatedViewsCache = new Dictionary<DataTemplate, IList<DXViewContainer>>();
		/// <summary>
		/// Recycled native views; Recycle inserts at the front and reuse takes from the front.
		/// </summary>
		readonly List<CalendarCellView> nativeViewsCache = new List<CalendarCellView>();
		public CellViewProvider(Context context, DXCalendar calendar) {
			this.context = context;
			Calendar = calendar;
		}
		/// <summary>
		/// A native view is accepted as is; a templated view fits only if the template now picked
		/// for this cell's data is the one that built it, so a selector change forces a new view.
		/// </summary>
		protected bool CheckViewCore(View view, Func<object> getBindingContext) {
			if(view is CalendarCellView) return true;
			DXViewContainer? viewContainer = view as DXViewContainer;
			return viewContainer != null && viewContainer.Template == GetTemplate(getBindingContext);
		}
		protected View? RequestCore(CellDataContextType bindingContext) {
			// With no template, cells take the native view path below.
			if(DataTemplate != null) {
				DataTemplate dataTemplate = GetTemplate(() => bindingContext);
				// Takes the most recently recycled container for this template from the list's end
				// and only rebinds its data.
				if(templatedViewsCache.TryGetValue(dataTemplate, out IList<DXViewContainer>? cellContaners) && cellContaners.Count > 0) {
					DXViewContainer? cellContaner = cellContaners[cellContaners.Count - 1];
					cellContaners.RemoveAt(cellContaners.Count - 1);
					cellContaner.Element.BindingContext = bindingContext;
					return cellContaner;
				}
				VisualElement dataTemplateContent = (VisualElement)dataTemplate.CreateContent()!;
				dataTemplateContent.BindingContext = bindingContext;
				dataTemplateContent.Parent = Calendar;
				return new DXViewContainer(context!, dataTemplateContent, dataTemplate, null);
			}
			CalendarCellView? calendarCellView = GetNativeViewFromCacheOrCreateNew();
			UpdateNativeView(calendarCellView, bindingContext);
			return calendarCellView;
		}
		/// <summary>
		/// Templated views only get new binding data; native views are restyled; any other view is
		/// left unchanged.
		/// </summary>
		protected void UpdateCore(View view, CellDataContextType bindingContext) {
			DXViewContainer? containerView = view as DXViewContainer;
			if(containerView != null) {
				containerView.Element.BindingContext = bindingContext;
				return;
			}
			CalendarCellView? calendarCellView = view as CalendarCellView;
			if(calendarCellView != null) UpdateNativeView(calendarCellView, bindingContext);
		}
		public void Recycle(View view) {
			DXViewContainer? viewContainer = view as DXViewContainer;
			if(viewContainer != null) {
				// The pool for a template is created on first use.
				if(!templatedViewsCache.ContainsKey(viewContainer.Template))
					templatedViewsCache.Add(viewContainer.Template, new List<DXViewContainer>());
				templatedViewsCache[viewContainer.Template].Add(viewContainer);
				return;
			}
			CalendarCellView? calendarCellView = view as CalendarCellView;
			if(calendarCellView != null) {
				calendarCellView.OnRecycle();
				nativeViewsCache.Insert(0, calendarCellView);
			}
		}
		CalendarCellView GetNativeViewFromCacheOrCreateNew() {
			if(nativeViewsCache.Count > 0) {
				CalendarCellView cachedView = nativeViewsCache[0];
				nativeViewsCache.RemoveAt(0);
				return cachedView;
			}
			return new CalendarCellView(context);
		}
		/// <summary>
		/// Styles a native cell from the subclass's view info: font, colors, text, padding
		/// converted to pixels, circle shape and marks.
		/// </summary>
		void UpdateNativeView(CalendarCellView calendarCellView, CellDataContextType bindingContext) {
			CellViewInfoType viewInfo = GetCellViewInfo(bindingContext);
			Microsoft.Maui.Font font = FontBuilder.CreateFont(viewInfo.FontAttributes, viewInfo.FontFamily, viewInfo.FontSize);
			calendarCellView.Typeface = font.ConvertToTypeface(Calendar);
			calendarCellView.TextSize = font.GetSize();
			calendarCellView.SetBackgroundColor(viewInfo.BackgroundColor.ToAndroidColor());
			calendarCellView.TextColor = (int)viewInfo.TextColor.ToAndroidColor();
			calendarCellView.Text = viewInfo.DisplayText;
			calendarCellView.Circle = IsCircle;
			Microsoft.Maui.Thickness padding = viewInfo.Padding;
			calendarCellView.SetPadding(
				(int)context.DXToPixels(padding.Left),
				(int)context.DXToPixels(padding.Top),
				(int)context.DXToPixels(padding.Right),
				(int)context.DXToPixels(padding.Bottom));
			calendarCellView.PressedMarkColor = (int)Calendar.ActualAppearance.PressedItemColor.ToAndroidColor();
			// Only visible cells with selectable info get the ellipse color; any other cell gets a
			// transparent mark.
			if(IsViewVisible(bindingContext) && viewInfo is SelectableCellViewInfo viewInfoWithMark)
				calendarCellView.MarkColor = (int)viewInfoWithMark.EllipseBackgroundColor.ToAndroidColor();
			else
				calendarCellView.MarkColor = (int)DXColor.Transparent.ToAndroidColor();
			calendarCellView.Enabled = !bindingContext.IsDisabled;
			calendarCellView.OnUpdate();
		}
		protected virtual bool IsViewVisible(CellDataContextType cellDataContext) => true;
		protected override void Dispose(bool disposing) {
			if(disposing) {
				foreach(var viewsPair in templatedViewsCache) {
					foreach(DXViewContainer viewContainer in viewsPair.Value)
						viewContainer.Dispose();
					viewsPair.Value.Clear();
				}
				templatedViewsCache.Clear();
				nativeViewsCache.Clear();
				// After disposal Calendar is null, so no member that reads it may be called.
				Calendar = null!;
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// A DataTemplateSelector picks the template per cell from its data, with the calendar as
		/// container; the delegate builds the data only in that case, so Check skips building it
		/// otherwise.
		/// </summary>
		DataTemplate GetTemplate(Func<object> getBindingContext) {
			DataTemplateSelector? selector = DataTemplate as DataTemplateSelector;
			if(selector != null) {
				object bindingContext = getBindingContext();
				return selector.SelectTemplate(bindingContext, Calendar);
			}
			return DataTemplate;
		}
	}
}
