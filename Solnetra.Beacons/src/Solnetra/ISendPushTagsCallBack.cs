using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Solnetra
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.solnetra']/interface[@name='SendPushTagsCallBack']"
	[Register ("com/solnetra/SendPushTagsCallBack", "", "Solnetra.ISendPushTagsCallBackInvoker")]
	public interface ISendPushTagsCallBack : IJavaObject
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra']/interface[@name='SendPushTagsCallBack']/method[@name='onSentTagsError' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("onSentTagsError", "(Ljava/lang/Exception;)V", "GetOnSentTagsError_Ljava_lang_Exception_Handler:Solnetra.ISendPushTagsCallBackInvoker, Solnetra.Xamarin.Droid")]
		void OnSentTagsError (Java.Lang.Exception p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra']/interface[@name='SendPushTagsCallBack']/method[@name='onSentTagsSuccess' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("onSentTagsSuccess", "(Ljava/util/Map;)V", "GetOnSentTagsSuccess_Ljava_util_Map_Handler:Solnetra.ISendPushTagsCallBackInvoker, Solnetra.Xamarin.Droid")]
		void OnSentTagsSuccess (IDictionary<string, string> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.solnetra']/interface[@name='SendPushTagsCallBack']/method[@name='taskStarted' and count(parameter)=0]"
		[Register ("taskStarted", "()V", "GetTaskStartedHandler:Solnetra.ISendPushTagsCallBackInvoker, Solnetra.Xamarin.Droid")]
		void TaskStarted ();

	}
}
