/*
 * Binds a Java series-data interface that adds one read-only Source property to the XY series data
 * contract. Managed code can read the Series returned by Java getSource, or implement the
 * interface so that Java calls the getter through the named invoker.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CalculatedSeriesData']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/CalculatedSeriesData", "", "DevExpress.Android.Charts.ICalculatedSeriesDataInvoker")]
	public interface ICalculatedSeriesData : global::DevExpress.Android.Charts.IXYSeriesData, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CalculatedSeriesData']/method[@name='getSource' and count(parameter)=0]"
		global::DevExpress.Android.Charts.Series? Source {
			// Maps the getter to Java getSource, which takes no arguments and returns a Series
			// reference. The third string names the invoker handler that Java uses to reach a
			// managed implementation.
			[Register ("getSource", "()Lcom/devexpress/dxcharts/Series;", "GetGetSourceHandler:DevExpress.Android.Charts.ICalculatedSeriesDataInvoker, DevExpress.Android.Charts")]
			get;
		}

	}
}
