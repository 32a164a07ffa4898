using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='AxisLabelTextFormatter']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/AxisLabelTextFormatter", "", "DevExpress.Android.Charts.IAxisLabelTextFormatterInvoker")]
	public interface IAxisLabelTextFormatter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='AxisLabelTextFormatter']/method[@name='format' and count(parameter)=1 and parameter[1][@type='Object']]"
		[Register ("format", "(Ljava/lang/Object;)Ljava/lang/String;", "GetFormat_Ljava_lang_Object_Handler:DevExpress.Android.Charts.IAxisLabelTextFormatterInvoker, DevExpress.Android.Charts")]
		string? Format (global::Java.Lang.Object? p0);

	}
}
