using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='ChangeableSeriesData']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/ChangeableSeriesData", "", "DevExpress.Android.Charts.IChangeableSeriesDataInvoker")]
	public interface IChangeableSeriesData : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='ChangeableSeriesData']/method[@name='addChangedListener' and count(parameter)=1 and parameter[1][@type='SeriesDataChangedListener']]"
		[Register ("addChangedListener", "(Lcom/devexpress/dxcharts/SeriesDataChangedListener;)V", "GetAddChangedListener_Lcom_devexpress_dxcharts_SeriesDataChangedListener_Handler:DevExpress.Android.Charts.IChangeableSeriesDataInvoker, DevExpress.Android.Charts")]
		void AddChangedListener (global::DevExpress.Android.Charts.ISeriesDataChangedListener? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='ChangeableSeriesData']/method[@name='removeChangedListener' and count(parameter)=1 and parameter[1][@type='SeriesDataChangedListener']]"
		[Register ("removeChangedListener", "(Lcom/devexpress/dxcharts/SeriesDataChangedListener;)V", "GetRemoveChangedListener_Lcom_devexpress_dxcharts_SeriesDataChangedListener_Handler:DevExpress.Android.Charts.IChangeableSeriesDataInvoker, DevExpress.Android.Charts")]
		void RemoveChangedListener (global::DevExpress.Android.Charts.ISeriesDataChangedListener? p0);

	}
}
