/*
 * Registers a lookup with TypeManager that maps Java class names in the com/evnera/adbuddiz/sdk
 * package to managed types, building the table on first lookup.
 */
namespace Java.Interop {
 using System;
 using Android.Runtime;

 internal class __TypeRegistrations {

 static string[] package_com_evnera_adbuddiz_sdk_mappings;

 public static void RegisterPackages ()
 {
 string[] __packages = new string [] {
 "com/evnera/adbuddiz/sdk",
 };
 Converter<string, Type>[] __lookups = new Converter<string, Type>[] {
 lookup_com_evnera_adbuddiz_sdk_package,
 };
 TypeManager.RegisterPackages (__packages, __lookups);
 }

 static Type Lookup (string[] mappings, string javaType)
 {
 // A null from the mapping means the Java name has no managed type here, so null is returned.
 string t = TypeManager.LookupTypeMapping (mappings, javaType);
 if (t == null)
 return null;
 return Type.GetType (t);
 }

 static Type lookup_com_evnera_adbuddiz_sdk_package (string klass)
 {
 // Built on the first call, then reused from the static field.
 if (package_com_evnera_adbuddiz_sdk_mappings == null) {
 string[] m = new string [] {
 "com/evnera/adbuddiz/sdk/AdBuddizDelegate$AdBuddizFailToDisplayCause:Com.Evnera.Adbuddiz.Sdk.AdBuddizDelegateAdBuddizFailToDisplayCause",
 };
 package_com_evnera_adbuddiz_sdk_mappings = m;
 }
 return Lookup (package_com_evnera_adbuddiz_sdk_mappings, klass);
 }
 }
}
