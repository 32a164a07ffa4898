/*
 * Binds a Java colorizer interface that a managed class can implement for Java to call. Java
 * passes a ColoredPointInfo to GetColor and gets back a JNI int. It reads LegendItemProvider
 * through getLegendItemProvider. The interface also extends IPointColorizer, so an implementation
 * is accepted wherever that base colorizer type is expected.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace DevExpress.Android.Charts {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CustomPointColorizer']"
	[global::Android.Runtime.Register ("com/devexpress/dxcharts/CustomPointColorizer", "", "DevExpress.Android.Charts.ICustomPointColorizerInvoker")]
	public interface ICustomPointColorizer : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::DevExpress.Android.Charts.IPointColorizer {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CustomPointColorizer']/method[@name='getColor' and count(parameter)=1 and parameter[1][@type='ColoredPointInfo']]"
		[Register ("getColor", "(Lcom/devexpress/dxcharts/ColoredPointInfo;)I", "GetGetColor_Lcom_devexpress_dxcharts_ColoredPointInfo_Handler:DevExpress.Android.Charts.ICustomPointColorizerInvoker, DevExpress.Android.Charts")]
		int GetColor (global::DevExpress.Android.Charts.ColoredPointInfo p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.devexpress.dxcharts']/interface[@name='CustomPointColorizer']/method[@name='getLegendItemProvider' and count(parameter)=0]"
		global::DevExpress.Android.Charts.ILegendItemProvider? LegendItemProvider {
			// The property is declared nullable, so an implementation may return no legend item
			// provider. The handler string names the invoker method that Java uses to reach the
			// managed getter.
			[Register ("getLegendItemProvider", "()Lcom/devexpress/dxcharts/LegendItemProvider;", "GetGetLegendItemProviderHandler:DevExpress.Android.Charts.ICustomPointColorizerInvoker, DevExpress.Android.Charts")]
			get;
		}
	}
}
