/*
 * Binds a Java series-data interface in which each point has a java.util.Date argument and a
 * double value. An implementation reports its point count through DataCount. It returns the
 * argument and value for an index through GetArgument and GetValue. Java reaches a managed
 * implementation through the invoker type named in the Register attribute, and it reaches each
 * member through the handler named beside it.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='DateTimeSeriesData']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/DateTimeSeriesData", "", "DevExpress.Android.Charts.IDateTimeSeriesDataInvoker")]
	public interface IDateTimeSeriesData : global::DevExpress.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='DateTimeSeriesData']/method[@name='getDataCount' and count(parameter)=0]"
		int DataCount {
			[Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='DateTimeSeriesData']/method[@name='getArgument' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getArgument", "(I)Ljava/util/Date;", "GetGetArgument_IHandler:DevExpress.Android.Charts.IDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		global::Java.Util.Date? GetArgument (int p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='DateTimeSeriesData']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getValue", "(I)D", "GetGetValue_IHandler:DevExpress.Android.Charts.IDateTimeSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue (int p0);

	}
}
