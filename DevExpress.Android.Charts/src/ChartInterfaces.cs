/*
 * Declares C# counterparts of Java interfaces in the com/devexpress/dxcharts package, so managed
 * code can implement chart callbacks, data sources, text providers and colorizers, or call Java
 * objects through them. Each interface's Register attribute pairs a Java type name with a managed
 * invoker type. Each member's Register attribute pairs a Java method name and its JNI signature
 * with a connector string of the form handler:invoker-type, assembly. The runtime uses these
 * strings to route calls between a Java peer and the matching C# member. The interfaces share no
 * state and impose no call order on one another; the Java side decides when each callback fires.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Util.Functions;
using Java.Lang;
using Java.Lang.Invoke;
using Java.Interop;
using Android.Graphics;
using Java.Nio;
using Java.Lang.Reflect;
using Java.Lang.Annotation;
using Java.Util;
using Exception = System.Exception;

namespace DevExpress.Android.Charts
{
	/// <summary>
	/// The third Register argument names the invoker type used when a Java object implementing
	/// Drawable reaches managed code. A C# class implementing this interface, like any IJavaObject
	/// implementor, should derive from Java.Lang.Object so it has a Java peer and a Handle.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/Drawable", "", "DevExpress.Android.Charts.IDrawableInvoker")]
	public interface IDrawable : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// The JNI signature (Landroid/graphics/Canvas;)V means one android.graphics.Canvas
		/// argument and a void result. If the Java name, the signature and the C# parameter type
		/// fall out of step, the Java call no longer matches this member.
		/// </summary>
		[global::Android.Runtime.Register ("onDraw", "(Landroid/graphics/Canvas;)V", "GetOnDraw_Landroid_graphics_Canvas_Handler:DevExpress.Android.Charts.IDrawableInvoker, DevExpress.Android.Charts")]
		void OnDraw (global::Android.Graphics.Canvas p0);

	}

	/// <summary>
	/// Two argument-less callbacks, so an implementation learns only that drawing started or
	/// finished. Any order between them is set by the caller.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/DrawingListener", "", "DevExpress.Android.Charts.IDrawingListenerInvoker")]
	public interface IDrawingListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Signature ()V: no arguments, void result. The handler half of the connector is the part
		/// before the colon; the invoker type and assembly follow it.
		/// </summary>
		[global::Android.Runtime.Register ("onDrawingFinished", "()V", "GetOnDrawingFinishedHandler:DevExpress.Android.Charts.IDrawingListenerInvoker, DevExpress.Android.Charts")]
		void OnDrawingFinished ();

		[global::Android.Runtime.Register ("onDrawingStarted", "()V", "GetOnDrawingStartedHandler:DevExpress.Android.Charts.IDrawingListenerInvoker, DevExpress.Android.Charts")]
		void OnDrawingStarted ();

	}

	/// <summary>
	/// The only member takes raw buffers instead of per-point getters like the series data
	/// interfaces below. It extends IJavaObject directly, not IXYSeriesData.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/FastXYData", "", "DevExpress.Android.Charts.IFastXYDataInvoker")]
	public interface IFastXYData : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("load", "(Ljava/nio/ByteBuffer;Ljava/nio/ByteBuffer;I)V", "GetLoad_Ljava_nio_ByteBuffer_Ljava_nio_ByteBuffer_IHandler:DevExpress.Android.Charts.IFastXYDataInvoker, DevExpress.Android.Charts")]
		void Load (global::Java.Nio.ByteBuffer p0, global::Java.Nio.ByteBuffer p1, int p2);

	}

	/// <summary>
	/// Extends IXYSeriesData and adds a count plus five per-call getters: one Date argument and
	/// four double prices. Implementations answer each getter from the int they receive.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/FinancialSeriesData", "", "DevExpress.Android.Charts.IFinancialSeriesDataInvoker")]
	public interface IFinancialSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		/// <summary>
		/// A Java no-argument getter returning int, signature ()I, surfaces as a read-only
		/// property. The Register attribute sits on the get accessor because that accessor is what
		/// maps to getDataCount.
		/// </summary>
		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (I)Ljava/util/Date;: an int in and a java.util.Date out. The result type is
		/// Java.Util.Date, not System.DateTime, so managed date arithmetic needs an explicit
		/// conversion.
		/// </summary>
		[global::Android.Runtime.Register ("getArgument", "(I)Ljava/util/Date;", "GetGetArgument_IHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")]
		global::Java.Util.Date GetArgument (int p0);

		/// <summary>
		/// The four price getters share the signature (I)D: a Java int in and a Java double out,
		/// mapped to C# int and double with no object wrapping.
		/// </summary>
		[global::Android.Runtime.Register ("getCloseValue", "(I)D", "GetGetCloseValue_IHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetCloseValue (int p0);

		[global::Android.Runtime.Register ("getHighValue", "(I)D", "GetGetHighValue_IHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetHighValue (int p0);

		[global::Android.Runtime.Register ("getLowValue", "(I)D", "GetGetLowValue_IHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetLowValue (int p0);

		[global::Android.Runtime.Register ("getOpenValue", "(I)D", "GetGetOpenValue_IHandler:DevExpress.Android.Charts.IFinancialSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetOpenValue (int p0);

	}

	/// <summary>
	/// Two callbacks bracket a hint's visibility: onShow carries details and onHide carries none.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/HintListener", "", "DevExpress.Android.Charts.IHintListenerInvoker")]
	public interface IHintListener : global::Android.Runtime.IJavaObject {

		[global::Android.Runtime.Register ("onHide", "()V", "GetOnHideHandler:DevExpress.Android.Charts.IHintListenerInvoker, DevExpress.Android.Charts")]
		void OnHide ();

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/HintInfo;)V: the argument is a Java HintInfo object,
		/// received here as the managed HintInfo wrapper type.
		/// </summary>
		[global::Android.Runtime.Register ("onShow", "(Lcom/devexpress/dxcharts/HintInfo;)V", "GetOnShow_Lcom_devexpress_dxcharts_HintInfo_Handler:DevExpress.Android.Charts.IHintListenerInvoker, DevExpress.Android.Charts")]
		void OnShow (global::DevExpress.Android.Charts.HintInfo p0);

	}

	/// <summary>
	/// Inherits four colorizer interfaces at once, so one implementation can be used wherever any
	/// of them is expected. Its GetColor takes a plain int, unlike the range, stacked and weighted
	/// custom colorizers below, whose GetColor takes a point-info object.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/IndexBasedCustomPointColorizer", "", "DevExpress.Android.Charts.IIndexBasedCustomPointColorizerInvoker")]
	public interface IIndexBasedCustomPointColorizer : global::DevExpress.Android.Charts.IPointColorizer, global::DevExpress.Android.Charts.IRangePointColorizer, global::DevExpress.Android.Charts.IStackedPointColorizer, global::DevExpress.Android.Charts.IWeightedPointColorizer {

		/// <summary>
		/// Returns the provider whose count and items are read through ILegendItemProvider. The
		/// same getter, with its own connector, appears in each custom colorizer interface in this
		/// namespace.
		/// </summary>
		global::DevExpress.Android.Charts.ILegendItemProvider LegendItemProvider {
			[global::Android.Runtime.Register ("getLegendItemProvider", "()Lcom/devexpress/dxcharts/LegendItemProvider;", "GetGetLegendItemProviderHandler:DevExpress.Android.Charts.IIndexBasedCustomPointColorizerInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (I)I: an int in and an int out. Other interfaces here also declare a Java
		/// method named getColor, with object arguments instead. JNI tells them apart by signature,
		/// so each signature string must keep matching its C# parameter type.
		/// </summary>
		[global::Android.Runtime.Register ("getColor", "(I)I", "GetGetColor_IHandler:DevExpress.Android.Charts.IIndexBasedCustomPointColorizerInvoker, DevExpress.Android.Charts")]
		int GetColor (int p0);

	}

	/// <summary>
	/// A count getter and an indexed-style getter declared together. The attribute fixes only their
	/// Java names and signatures, not which int values the caller may pass.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/LegendItemProvider", "", "DevExpress.Android.Charts.ILegendItemProviderInvoker")]
	public interface ILegendItemProvider : global::Android.Runtime.IJavaObject {

		int LegendItemCount {
			[global::Android.Runtime.Register ("getLegendItemCount", "()I", "GetGetLegendItemCountHandler:DevExpress.Android.Charts.ILegendItemProviderInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (I)Lcom/devexpress/dxcharts/CustomLegendItem;: an int in, and a Java
		/// CustomLegendItem out, returned as its managed wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("getLegendItem", "(I)Lcom/devexpress/dxcharts/CustomLegendItem;", "GetGetLegendItem_IHandler:DevExpress.Android.Charts.ILegendItemProviderInvoker, DevExpress.Android.Charts")]
		global::DevExpress.Android.Charts.CustomLegendItem GetLegendItem (int p0);

	}

	/// <summary>
	/// The numeric series variant: both argument and value are doubles. The date-time and
	/// qualitative variants differ only in the argument's Java type.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/NumericSeriesData", "", "DevExpress.Android.Charts.INumericSeriesDataInvoker")]
	public interface INumericSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.INumericSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Compare the three argument getters. Here (I)D returns double, the financial and range
		/// date-time versions use (I)Ljava/util/Date;, and the qualitative versions use
		/// (I)Ljava/lang/String;.
		/// </summary>
		[global::Android.Runtime.Register ("getArgument", "(I)D", "GetGetArgument_IHandler:DevExpress.Android.Charts.INumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetArgument (int p0);

		[global::Android.Runtime.Register ("getValue", "(I)D", "GetGetValue_IHandler:DevExpress.Android.Charts.INumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue (int p0);

	}

	/// <summary>
	/// Unlike the other series data interfaces here, this one extends IJavaObject directly, not
	/// IXYSeriesData. It pairs a string label with a double value.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/PieSeriesData", "", "DevExpress.Android.Charts.IPieSeriesDataInvoker")]
	public interface IPieSeriesData : global::Android.Runtime.IJavaObject {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IPieSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (I)Ljava/lang/String;: the Java String result is marshaled to a C# string.
		/// </summary>
		[global::Android.Runtime.Register ("getLabel", "(I)Ljava/lang/String;", "GetGetLabel_IHandler:DevExpress.Android.Charts.IPieSeriesDataInvoker, DevExpress.Android.Charts")]
		string GetLabel (int p0);

		[global::Android.Runtime.Register ("getValue", "(I)D", "GetGetValue_IHandler:DevExpress.Android.Charts.IPieSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue (int p0);

	}

	/// <summary>
	/// Supplies text for a point. The Java side passes a SeriesPointInfo and uses the returned
	/// string.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/PointTextProvider", "", "DevExpress.Android.Charts.IPointTextProviderInvoker")]
	public interface IPointTextProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/SeriesPointInfo;)Ljava/lang/String;: one Java object
		/// in and a Java String out, both crossing as managed types.
		/// </summary>
		[global::Android.Runtime.Register ("getText", "(Lcom/devexpress/dxcharts/SeriesPointInfo;)Ljava/lang/String;", "GetGetText_Lcom_devexpress_dxcharts_SeriesPointInfo_Handler:DevExpress.Android.Charts.IPointTextProviderInvoker, DevExpress.Android.Charts")]
		string GetText (global::DevExpress.Android.Charts.SeriesPointInfo p0);

	}

	/// <summary>
	/// The string-argument series shape. IWeightedQualitativeSeriesData extends it, adding a weight
	/// getter.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/QualitativeSeriesData", "", "DevExpress.Android.Charts.IQualitativeSeriesDataInvoker")]
	public interface IQualitativeSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IQualitativeSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		[global::Android.Runtime.Register ("getArgument", "(I)Ljava/lang/String;", "GetGetArgument_IHandler:DevExpress.Android.Charts.IQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		string GetArgument (int p0);

		[global::Android.Runtime.Register ("getValue", "(I)D", "GetGetValue_IHandler:DevExpress.Android.Charts.IQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue (int p0);

	}

	/// <summary>
	/// Extends only IRangePointColorizer. GetColor receives a ColoredRangePointInfo object rather
	/// than an int.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeCustomPointColorizer", "", "DevExpress.Android.Charts.IRangeCustomPointColorizerInvoker")]
	public interface IRangeCustomPointColorizer : global::DevExpress.Android.Charts.IRangePointColorizer {

		global::DevExpress.Android.Charts.ILegendItemProvider LegendItemProvider {
			[global::Android.Runtime.Register ("getLegendItemProvider", "()Lcom/devexpress/dxcharts/LegendItemProvider;", "GetGetLegendItemProviderHandler:DevExpress.Android.Charts.IRangeCustomPointColorizerInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/ColoredRangePointInfo;)I: an object in and an int
		/// out. This is the same Java name as the int-based getColor, but a different signature.
		/// </summary>
		[global::Android.Runtime.Register ("getColor", "(Lcom/devexpress/dxcharts/ColoredRangePointInfo;)I", "GetGetColor_Lcom_devexpress_dxcharts_ColoredRangePointInfo_Handler:DevExpress.Android.Charts.IRangeCustomPointColorizerInvoker, DevExpress.Android.Charts")]
		int GetColor (global::DevExpress.Android.Charts.ColoredRangePointInfo p0);

	}

	/// <summary>
	/// The range series shape: each call site reads two doubles, GetValue1 and GetValue2, alongside
	/// one argument. In this variant the argument is a java.util.Date.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeDateTimeSeriesData", "", "DevExpress.Android.Charts.IRangeDateTimeSeriesDataInvoker")]
	public interface IRangeDateTimeSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IRangeDateTimeSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		[global::Android.Runtime.Register ("getArgument", "(I)Ljava/util/Date;", "GetGetArgument_IHandler:DevExpress.Android.Charts.IRangeDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		global::Java.Util.Date GetArgument (int p0);

		/// <summary>
		/// GetValue1 and GetValue2 share the signature (I)D and differ only in Java name, so
		/// swapping the name strings would swap the two values.
		/// </summary>
		[global::Android.Runtime.Register ("getValue1", "(I)D", "GetGetValue1_IHandler:DevExpress.Android.Charts.IRangeDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue1 (int p0);

		[global::Android.Runtime.Register ("getValue2", "(I)D", "GetGetValue2_IHandler:DevExpress.Android.Charts.IRangeDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue2 (int p0);

	}

	/// <summary>
	/// The same two-value layout as the date-time range variant, with a double argument, signature
	/// (I)D.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeNumericSeriesData", "", "DevExpress.Android.Charts.IRangeNumericSeriesDataInvoker")]
	public interface IRangeNumericSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IRangeNumericSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		[global::Android.Runtime.Register ("getArgument", "(I)D", "GetGetArgument_IHandler:DevExpress.Android.Charts.IRangeNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetArgument (int p0);

		[global::Android.Runtime.Register ("getValue1", "(I)D", "GetGetValue1_IHandler:DevExpress.Android.Charts.IRangeNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue1 (int p0);

		[global::Android.Runtime.Register ("getValue2", "(I)D", "GetGetValue2_IHandler:DevExpress.Android.Charts.IRangeNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue2 (int p0);

	}

	/// <summary>
	/// The same two-value layout again, with a java.lang.String argument marshaled to a C# string.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/RangeQualitativeSeriesData", "", "DevExpress.Android.Charts.IRangeQualitativeSeriesDataInvoker")]
	public interface IRangeQualitativeSeriesData : global::DevExpress.Android.Charts.IXYSeriesData {

		int DataCount {
			[global::Android.Runtime.Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IRangeQualitativeSeriesDataInvoker, DevExpress.Android.Charts")] get;
		}

		[global::Android.Runtime.Register ("getArgument", "(I)Ljava/lang/String;", "GetGetArgument_IHandler:DevExpress.Android.Charts.IRangeQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		string GetArgument (int p0);

		[global::Android.Runtime.Register ("getValue1", "(I)D", "GetGetValue1_IHandler:DevExpress.Android.Charts.IRangeQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue1 (int p0);

		[global::Android.Runtime.Register ("getValue2", "(I)D", "GetGetValue2_IHandler:DevExpress.Android.Charts.IRangeQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue2 (int p0);

	}

	/// <summary>
	/// A single callback. Details arrive in the SelectionChangedInfo wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/SelectionChangedListener", "", "DevExpress.Android.Charts.ISelectionChangedListenerInvoker")]
	public interface ISelectionChangedListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/SelectionChangedInfo;)V: one Java object argument
		/// and no result.
		/// </summary>
		[global::Android.Runtime.Register ("onSelectionChanged", "(Lcom/devexpress/dxcharts/SelectionChangedInfo;)V", "GetOnSelectionChanged_Lcom_devexpress_dxcharts_SelectionChangedInfo_Handler:DevExpress.Android.Charts.ISelectionChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnSelectionChanged (global::DevExpress.Android.Charts.SelectionChangedInfo p0);

	}

	/// <summary>
	/// Nine callbacks in three shapes: ()V for onItemAdded and onReloaded, (I)V for four single-int
	/// events, and (II)V for the three plural changed, inserted and removed events.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/SeriesDataChangedListener", "", "DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker")]
	public interface ISeriesDataChangedListener : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// No arguments, in contrast to onItemsAdded, which takes one int.
		/// </summary>
		[global::Android.Runtime.Register ("onItemAdded", "()V", "GetOnItemAddedHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemAdded ();

		/// <summary>
		/// Signature (I)V: a single Java int, with no result.
		/// </summary>
		[global::Android.Runtime.Register ("onItemChanged", "(I)V", "GetOnItemChanged_IHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemChanged (int p0);

		[global::Android.Runtime.Register ("onItemInserted", "(I)V", "GetOnItemInserted_IHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemInserted (int p0);

		[global::Android.Runtime.Register ("onItemRemoved", "(I)V", "GetOnItemRemoved_IHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemRemoved (int p0);

		[global::Android.Runtime.Register ("onItemsAdded", "(I)V", "GetOnItemsAdded_IHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemsAdded (int p0);

		/// <summary>
		/// Signature (II)V: two Java ints, passed in order as p0 and p1. Their meaning is set by
		/// the caller.
		/// </summary>
		[global::Android.Runtime.Register ("onItemsChanged", "(II)V", "GetOnItemsChanged_IIHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemsChanged (int p0, int p1);

		[global::Android.Runtime.Register ("onItemsInserted", "(II)V", "GetOnItemsInserted_IIHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemsInserted (int p0, int p1);

		[global::Android.Runtime.Register ("onItemsRemoved", "(II)V", "GetOnItemsRemoved_IIHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnItemsRemoved (int p0, int p1);

		/// <summary>
		/// No arguments: the notice carries no item detail.
		/// </summary>
		[global::Android.Runtime.Register ("onReloaded", "()V", "GetOnReloadedHandler:DevExpress.Android.Charts.ISeriesDataChangedListenerInvoker, DevExpress.Android.Charts")]
		void OnReloaded ();

	}

	/// <summary>
	/// Like IPointTextProvider, but the Java side passes a SeriesLabelValuesBase to build label
	/// text.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/SeriesLabelTextProvider", "", "DevExpress.Android.Charts.ISeriesLabelTextProviderInvoker")]
	public interface ISeriesLabelTextProvider : global::Android.Runtime.IJavaObject {

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/SeriesLabelValuesBase;)Ljava/lang/String;: one
		/// object in and a String out.
		/// </summary>
		[global::Android.Runtime.Register ("getText", "(Lcom/devexpress/dxcharts/SeriesLabelValuesBase;)Ljava/lang/String;", "GetGetText_Lcom_devexpress_dxcharts_SeriesLabelValuesBase_Handler:DevExpress.Android.Charts.ISeriesLabelTextProviderInvoker, DevExpress.Android.Charts")]
		string GetText (global::DevExpress.Android.Charts.SeriesLabelValuesBase p0);

	}

	/// <summary>
	/// Extends only IStackedPointColorizer. Its GetColor takes a ColoredStackedPointInfo.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/StackedCustomPointColorizer", "", "DevExpress.Android.Charts.IStackedCustomPointColorizerInvoker")]
	public interface IStackedCustomPointColorizer : global::DevExpress.Android.Charts.IStackedPointColorizer {

		global::DevExpress.Android.Charts.ILegendItemProvider LegendItemProvider {
			[global::Android.Runtime.Register ("getLegendItemProvider", "()Lcom/devexpress/dxcharts/LegendItemProvider;", "GetGetLegendItemProviderHandler:DevExpress.Android.Charts.IStackedCustomPointColorizerInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/ColoredStackedPointInfo;)I: an object in and an int
		/// out.
		/// </summary>
		[global::Android.Runtime.Register ("getColor", "(Lcom/devexpress/dxcharts/ColoredStackedPointInfo;)I", "GetGetColor_Lcom_devexpress_dxcharts_ColoredStackedPointInfo_Handler:DevExpress.Android.Charts.IStackedCustomPointColorizerInvoker, DevExpress.Android.Charts")]
		int GetColor (global::DevExpress.Android.Charts.ColoredStackedPointInfo p0);

	}

	/// <summary>
	/// Extends only IWeightedPointColorizer. Its GetColor takes a ColoredWeightedPointInfo.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedCustomPointColorizer", "", "DevExpress.Android.Charts.IWeightedCustomPointColorizerInvoker")]
	public interface IWeightedCustomPointColorizer : global::DevExpress.Android.Charts.IWeightedPointColorizer {

		global::DevExpress.Android.Charts.ILegendItemProvider LegendItemProvider {
			[global::Android.Runtime.Register ("getLegendItemProvider", "()Lcom/devexpress/dxcharts/LegendItemProvider;", "GetGetLegendItemProviderHandler:DevExpress.Android.Charts.IWeightedCustomPointColorizerInvoker, DevExpress.Android.Charts")] get;
		}

		/// <summary>
		/// Signature (Lcom/devexpress/dxcharts/ColoredWeightedPointInfo;)I: an object in and an int
		/// out.
		/// </summary>
		[global::Android.Runtime.Register ("getColor", "(Lcom/devexpress/dxcharts/ColoredWeightedPointInfo;)I", "GetGetColor_Lcom_devexpress_dxcharts_ColoredWeightedPointInfo_Handler:DevExpress.Android.Charts.IWeightedCustomPointColorizerInvoker, DevExpress.Android.Charts")]
		int GetColor (global::DevExpress.Android.Charts.ColoredWeightedPointInfo p0);

	}

	/// <summary>
	/// Adds only getWeight. Every other member an implementation needs comes from
	/// IDateTimeSeriesData.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedDateTimeSeriesData", "", "DevExpress.Android.Charts.IWeightedDateTimeSeriesDataInvoker")]
	public interface IWeightedDateTimeSeriesData : global::DevExpress.Android.Charts.IDateTimeSeriesData {

		[global::Android.Runtime.Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Android.Charts.IWeightedDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetWeight (int p0);

	}

	/// <summary>
	/// Extends INumericSeriesData, so an implementation supplies DataCount, GetArgument and
	/// GetValue from it, plus GetWeight. The getWeight connector names this interface's invoker,
	/// while the inherited members' connectors name INumericSeriesDataInvoker.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedNumericSeriesData", "", "DevExpress.Android.Charts.IWeightedNumericSeriesDataInvoker")]
	public interface IWeightedNumericSeriesData : global::DevExpress.Android.Charts.INumericSeriesData {

		[global::Android.Runtime.Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Android.Charts.IWeightedNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetWeight (int p0);

	}

	/// <summary>
	/// Extends IQualitativeSeriesData, so implementations also provide its count, string argument
	/// and double value. GetWeight uses the same (I)D signature as the numeric and date-time
	/// weighted variants.
	/// </summary>
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/WeightedQualitativeSeriesData", "", "DevExpress.Android.Charts.IWeightedQualitativeSeriesDataInvoker")]
	public interface IWeightedQualitativeSeriesData : global::DevExpress.Android.Charts.IQualitativeSeriesData {

		[global::Android.Runtime.Register ("getWeight", "(I)D", "GetGetWeight_IHandler:DevExpress.Android.Charts.IWeightedQualitativeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetWeight (int p0);

	}
}
