using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CustomColorizerNumericValueProvider']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/CustomColorizerNumericValueProvider", "", "DevExpress.Android.Charts.ICustomColorizerNumericValueProviderInvoker")]
	public interface ICustomColorizerNumericValueProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CustomColorizerNumericValueProvider']/method[@name='getValueForColorizer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getValueForColorizer", "(I)D", "GetGetValueForColorizer_IHandler:DevExpress.Android.Charts.ICustomColorizerNumericValueProviderInvoker, DevExpress.Android.Charts")]
		double GetValueForColorizer (int p0);

	}
}
