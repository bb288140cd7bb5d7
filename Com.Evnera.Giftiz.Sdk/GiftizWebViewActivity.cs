/*
 * Exposes a Java activity class from a native library to managed code through JNI. The Java class
 * handle is looked up once and cached, and ThresholdClass and ThresholdType point the runtime at
 * this exact class. The public constructor creates the matching Java object and binds its handle
 * to this wrapper.
 */
using System;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Com.Evnera.Giftiz.Sdk
{
#pragma warning disable 1591
    [Register("com/evnera/giftiz/sdk/GiftizWebViewActivity", DoNotGenerateAcw = true)]
    public class GiftizWebViewActivity : Activity
    {
        [Register("IS_AD")]
        public const string IsAd = "IS_AD";

        /// <summary>
        /// Filled by FindClass on first access to class_ref and reused after that.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/evnera/giftiz/sdk/GiftizWebViewActivity", ref java_class_handle); }
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override Type ThresholdType
        {
            get { return typeof(GiftizWebViewActivity); }
        }

        protected GiftizWebViewActivity(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public GiftizWebViewActivity()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object is already bound, so none is created.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // Subclasses are created by their own managed type so the Java object matches the
            // subclass.
            if (GetType() != typeof(GiftizWebViewActivity))
            {
                SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V", new JValue[0]), JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance(Handle, "()V", new JValue[0]);
                return;
            }

            // The constructor ID is looked up once and cached for later instances.
            if (id_ctor == IntPtr.Zero)
            {
                id_ctor = JNIEnv.GetMethodID(class_ref, "<init>", "()V");
            }

            SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor, new JValue[0]), JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor, new JValue[0]);
        }
    }
#pragma warning restore 1591
}
