using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='BatchDateTimeAsNumericSeriesData']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/BatchDateTimeAsNumericSeriesData", "", "DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker")]
	public interface IBatchDateTimeAsNumericSeriesData : global::DevExpress.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Number of points the data source reports; the fill and lookup methods take indexes below
		/// this count.
		/// </summary>
		int DataCount {
			// Dispatched through the invoker type named here when the implementation is a Java
			// object.
			[Register ("getDataCount", "()I", "GetGetDataCountHandler:DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker, DevExpress.Android.Charts")]
			get;
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='BatchDateTimeAsNumericSeriesData']/method[@name='fillArguments' and count(parameter)=3 and parameter[1][@type='double[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("fillArguments", "([DII)I", "GetFillArguments_arrayDIIHandler:DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		int FillArguments (double[]? p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='BatchDateTimeAsNumericSeriesData']/method[@name='fillValues' and count(parameter)=3 and parameter[1][@type='double[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("fillValues", "([DII)I", "GetFillValues_arrayDIIHandler:DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		int FillValues (double[]? p0, int p1, int p2);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='BatchDateTimeAsNumericSeriesData']/method[@name='getArgument' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getArgument", "(I)D", "GetGetArgument_IHandler:DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetArgument (int p0);
		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='BatchDateTimeAsNumericSeriesData']/method[@name='getValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getValue", "(I)D", "GetGetValue_IHandler:DevExpress.Android.Charts.IBatchDateTimeAsNumericSeriesDataInvoker, DevExpress.Android.Charts")]
		double GetValue (int p0);

	}
}
