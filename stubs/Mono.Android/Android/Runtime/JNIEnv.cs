// Stand-in for Mono.Android's JNIEnv: the JNI calls of the AdBuddiz binding, on the stand-in's object table (JavaVM.cs). References are not counted: a handle is the object itself and lives as long as the program.
using System;

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		public static IntPtr FindClass (string classname)
		{
			return JavaVM.FindClass (classname).Handle;
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return JavaVM.ClassOf (jobject).Handle;
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			// A Zero obj throws here (invalid handle), whereas JNI's IsInstanceOf returns true for
			// a null object.
			return JavaVM.ClassOf (obj).IsAssignableTo (JavaVM.Class (clazz));
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JavaVM.ClassOf (jobject).Name.Replace ('/', '.');
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JavaVM.MethodId (kls, name, signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature)
		{
			// Static and instance methods share one lookup here, so no error is raised for a
			// non-static method, as JNI's GetStaticMethodID would.
			return JavaVM.MethodId (jclass, name, signature);
		}

		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig)
		{
			return JavaVM.FieldId (jclass, name, sig);
		}

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID)
		{
			return JavaVM.GetStaticField (jfieldID);
		}

		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val)
		{
			JavaVM.SetStaticField (jfieldID, val);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Call (jobject, jmethod, parms, null);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
		{
			JValue[] args = new JValue [JavaVM.ArgumentCount (jmethod)];
			for (int i = 0; i < args.Length; i++)
				args [i] = parms [i];
			CallVoidMethod (jobject, jmethod, args);
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Call (jobject, jmethod, parms, JavaVM.Class (jclass));
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVM.Call (jobject, jmethod, parms, null).l;
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVM.Call (jobject, jmethod, parms, JavaVM.Class (jclass)).l;
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVM.CallStatic (jmethod, parms).l;
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return JavaVM.NewObject (JavaVM.Wrapper (type), null);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return JavaVM.NewObject (JavaVM.Class (jclass), null);
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr jclass = GetObjectClass (instance);
			FinishCreateInstance (instance, jclass, GetMethodID (jclass, "<init>", jniCtorSignature), constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			JavaVM.Call (instance, constructorId, constructorParameters, JavaVM.Class (jclass));
		}

		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : JavaVM.NewObject (JavaVM.FindClass ("java/lang/String"), text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			return (string) JavaVM.Value (value);
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			// Only arrays of object handles are read here, because the value is cast to IntPtr[].
			// Mono.Android's GetArray also converts arrays of primitive elements.
			IntPtr[] items = (IntPtr[]) JavaVM.Value (array_ptr);
			if (items == null)
				return null;
			Array array = Array.CreateInstance (element_type, items.Length);
			for (int i = 0; i < items.Length; i++)
				array.SetValue (JavaVM.GetObject (items [i], element_type), i);
			return array;
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return jobject;
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
		}
	}
}
