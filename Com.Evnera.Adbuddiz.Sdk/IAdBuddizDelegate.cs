using System;
using Android.Runtime;

namespace Com.Evnera.Adbuddiz.Sdk {
 // Metadata.xml XPath interface reference: path="/api/package[@name='com.evnera.adbuddiz.sdk']/interface[@name='AdBuddizDelegate']"
 [global::Android.Runtime.Register ("com/evnera/adbuddiz/sdk/AdBuddizDelegate", "", "Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegateInvoker")]
 public interface IAdBuddizDelegate : global::Android.Runtime.IJavaObject, global::System.IDisposable {

 // Metadata.xml XPath method reference: path="/api/package[@name='com.evnera.adbuddiz.sdk']/interface[@name='AdBuddizDelegate']/method[@name='failToLoadAd' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.evnera.adbuddiz.sdk.AdBuddizDelegate.AdBuddizFailToDisplayCause']]"
 [global::Android.Runtime.Register ("failToLoadAd", "(Ljava/lang/String;Lcom/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause;)V", "GetFailToLoadAd_Ljava_lang_String_Lcom_evnera_adbuddiz_sdk_AdBuddizDelegate_AdBuddizFailToDisplayCause_Handler:Com.Evnera.Adbuddiz.Sdk.IAdBuddizDelegateInvoker, AdBuddizHelperLib")]
 void FailToLoadAd (string p0, AdBuddizDelegateAdBuddizFailToDisplayCause p1);
 }

}
