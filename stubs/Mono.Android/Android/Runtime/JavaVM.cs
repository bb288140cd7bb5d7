// Stand-in for the Java VM behind Mono.Android's JNI: the object table (one handle per Java object, one managed peer per handle), the classes of the stand-in's Java side (stubs/Mono.Android/JavaSide), and method calls between the two sides.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
	// A method body of the Java side: self is Zero for a static method.
	internal delegate JValue JavaMethodBody (IntPtr self, JValue[] args);

	internal class JavaClass
	{
		public readonly string Name;
		public readonly JavaClass Super;
		public readonly List<JavaClass> Interfaces = new List<JavaClass> ();
		// Keyed by name + signature; a null body is an abstract (interface) method.
		public readonly Dictionary<string, JavaMethodBody> Methods = new Dictionary<string, JavaMethodBody> ();
		public readonly Dictionary<string, IntPtr> StaticFields = new Dictionary<string, IntPtr> ();
		// The managed type, for the class of an object made in C# (its Java callable wrapper).
		public readonly Type Managed;
		public IntPtr Handle;

		public JavaClass (string name, JavaClass super, Type managed)
		{
			Name = name;
			Super = super;
			Managed = managed;
		}

		public JavaClass Method (string name, string signature, JavaMethodBody body)
		{
			Methods [name + signature] = body;
			return this;
		}

		public bool IsAssignableTo (JavaClass other)
		{
			return this == other || (Super != null && Super.IsAssignableTo (other)) || Interfaces.Any (i => i.IsAssignableTo (other));
		}

		public bool Declares (string key)
		{
			return Methods.ContainsKey (key) || (Super != null && Super.Declares (key)) || Interfaces.Any (i => i.Declares (key));
		}
	}

	internal static class JavaVM
	{
		class Entry
		{
			public JavaClass Class;
			public object Value;
			public Java.Lang.Object Peer;
			public bool OwnedByPeer;
		}

		class Member
		{
			public JavaClass Class;
			public string Name;
			public string Signature;
		}

		/// <summary>
		/// Connector handlers receive this fixed value as their JNIEnv pointer; unlike a real VM's
		/// per-thread env, it does not point to an env.
		/// </summary>
		static readonly IntPtr env = new IntPtr (1);
		static readonly object sync = new object ();
		static readonly Dictionary<IntPtr, Entry> objects = new Dictionary<IntPtr, Entry> ();
		static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
		static readonly Dictionary<Type, JavaClass> wrappers = new Dictionary<Type, JavaClass> ();
		static readonly Dictionary<string, Delegate> connectors = new Dictionary<string, Delegate> ();
		static readonly List<Member> members = new List<Member> ();
		static long lastHandle;

		static JavaVM ()
		{
			DefineClass ("java/lang/Object", null);
			DefineClass ("java/lang/String", "java/lang/Object");
			DefineClass ("java/lang/Enum", "java/lang/Object");
			JavaSide.AdBuddizSdk.Define ();
		}

		// The Java side's own classes.
		internal static JavaClass DefineClass (string name, string super)
		{
			return AddClass (new JavaClass (name, super == null ? null : FindClass (super), null));
		}

		static JavaClass AddClass (JavaClass c)
		{
			c.Handle = NewObject (null, c);
			classes [c.Name] = c;
			return c;
		}

		internal static JavaClass FindClass (string name)
		{
			lock (sync) {
				JavaClass c;
				if (!classes.TryGetValue (name, out c))
					throw new InvalidOperationException ("java.lang.ClassNotFoundException: " + name);
				return c;
			}
		}

		internal static IntPtr NewObject (JavaClass c, object value)
		{
			return Add (new Entry { Class = c, Value = value });
		}

		static IntPtr Add (Entry e)
		{
			lock (sync) {
				IntPtr handle = new IntPtr (++lastHandle);
				objects [handle] = e;
				return handle;
			}
		}

		static Entry Get (IntPtr handle)
		{
			lock (sync) {
				Entry e;
				if (!objects.TryGetValue (handle, out e))
					throw new InvalidOperationException ("JNI: invalid object handle " + handle);
				return e;
			}
		}

		internal static object Value (IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : Get (handle).Value;
		}

		internal static JavaClass Class (IntPtr classHandle)
		{
			return (JavaClass) Value (classHandle);
		}

		internal static JavaClass ClassOf (IntPtr handle)
		{
			Entry e = Get (handle);
			if (e.Class == null)
				e.Class = Wrapper (e.Peer.GetType ());
			return e.Class;
		}

		// The class of an object made in C#: the bound Java class its Register attribute names, else a callable wrapper class that implements the type's Register'd interfaces.
		internal static JavaClass Wrapper (Type type)
		{
			lock (sync) {
				JavaClass c;
				if (wrappers.TryGetValue (type, out c))
					return c;
				RegisterAttribute register = type.GetCustomAttribute<RegisterAttribute> (false);
				if (type == typeof (Java.Lang.Object))
					c = classes ["java/lang/Object"];
				else if (register == null || !classes.TryGetValue (register.Name, out c)) {
					c = new JavaClass (register != null ? register.Name : type.FullName.Replace ('.', '/').Replace ('+', '$'), Wrapper (type.BaseType), type);
					foreach (Type i in type.GetInterfaces ()) {
						RegisterAttribute r = i.GetCustomAttribute<RegisterAttribute> (false);
						JavaClass ic;
						if (r != null && classes.TryGetValue (r.Name, out ic))
							c.Interfaces.Add (ic);
					}
					AddClass (c);
				}
				wrappers [type] = c;
				return c;
			}
		}

		// Peers: one managed object per handle.
		internal static IntPtr Register (Java.Lang.Object peer)
		{
			return Add (new Entry { Peer = peer, OwnedByPeer = true });
		}

		internal static void Attach (IntPtr handle, Java.Lang.Object peer)
		{
			lock (sync) {
				Entry e = Get (handle);
				if (e.Peer == null)
					e.Peer = peer;
			}
		}

		internal static void Detach (IntPtr handle, Java.Lang.Object peer)
		{
			lock (sync) {
				Entry e;
				if (handle == IntPtr.Zero || !objects.TryGetValue (handle, out e) || e.Peer != peer)
					return;
				e.Peer = null;
				if (e.OwnedByPeer)
					objects.Remove (handle);
			}
		}

		// The object's peer; made on first use with the type's (IntPtr, JniHandleOwnership) constructor, or for an interface its Register'd invoker's.
		internal static object GetObject (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			Entry e = Get (handle);
			if (e.Peer == null) {
				Type peerType = type;
				if (type.IsInterface)
					peerType = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> (false).Connector.Replace ('/', '+'), true);
				Activator.CreateInstance (peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
					new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
			}
			if (!type.IsInstanceOfType (e.Peer))
				throw new InvalidCastException ("Unable to convert instance of type '" + e.Peer.GetType () + "' to type '" + type + "'.");
			return e.Peer;
		}

		// Method and field ids.
		internal static IntPtr MethodId (IntPtr classHandle, string name, string signature)
		{
			JavaClass c = Class (classHandle);
			// Constructor ids are never refused, and CallJava treats a constructor with no body in
			// the class chain as doing nothing. A real VM throws NoSuchMethodError for a missing
			// constructor.
			if (name != "<init>" && !c.Declares (name + signature))
				throw new InvalidOperationException ("java.lang.NoSuchMethodError: " + c.Name + "." + name + signature);
			return AddMember (c, name, signature);
		}

		internal static IntPtr FieldId (IntPtr classHandle, string name, string signature)
		{
			JavaClass c = Class (classHandle);
			// Only the field's name is checked here, not its signature, and only static fields can
			// be found.
			if (!c.StaticFields.ContainsKey (name))
				throw new InvalidOperationException ("java.lang.NoSuchFieldError: " + c.Name + "." + name);
			return AddMember (c, name, signature);
		}

		static IntPtr AddMember (JavaClass c, string name, string signature)
		{
			lock (sync) {
				// Each lookup appends a new entry, so asking twice for the same method or field
				// gives two different ids. A real VM returns the same id each time, and here the
				// list only grows.
				members.Add (new Member { Class = c, Name = name, Signature = signature });
				return new IntPtr (members.Count);
			}
		}

		static Member GetMember (IntPtr id)
		{
			lock (sync)
				return members [(int) id - 1];
		}

		internal static IntPtr GetStaticField (IntPtr fieldId)
		{
			Member f = GetMember (fieldId);
			lock (sync)
				return f.Class.StaticFields [f.Name];
		}

		internal static void SetStaticField (IntPtr fieldId, IntPtr value)
		{
			Member f = GetMember (fieldId);
			lock (sync)
				f.Class.StaticFields [f.Name] = value;
		}

		internal static int ArgumentCount (IntPtr methodId)
		{
			string s = GetMember (methodId).Signature;
			int count = 0;
			for (int i = 1; s [i] != ')'; i++) {
				while (s [i] == '[')
					i++;
				if (s [i] == 'L')
					i = s.IndexOf (';', i);
				count++;
			}
			return count;
		}

		// Calls: a virtual call on an object made in C# goes to the managed method through the connector in its Register attribute; anything else runs the Java side's body.
		internal static JValue Call (IntPtr self, IntPtr methodId, JValue[] args, JavaClass nonvirtualClass)
		{
			Member m = GetMember (methodId);
			JavaClass c = nonvirtualClass ?? ClassOf (self);
			if (nonvirtualClass == null && c.Managed != null) {
				Delegate handler = Connector (c.Managed, m.Name, m.Signature);
				if (handler != null)
					return CallManaged (handler, self, args);
			}
			return CallJava (c, m, self, args);
		}

		internal static JValue CallStatic (IntPtr methodId, JValue[] args)
		{
			Member m = GetMember (methodId);
			return CallJava (m.Class, m, IntPtr.Zero, args);
		}

		static JValue CallJava (JavaClass c, Member m, IntPtr self, JValue[] args)
		{
			for (; c != null; c = c.Super) {
				JavaMethodBody body;
				if (c.Methods.TryGetValue (m.Name + m.Signature, out body) && body != null)
					return body (self, args);
			}
			if (m.Name == "<init>")
				return default (JValue);
			throw new InvalidOperationException ("java.lang.AbstractMethodError: " + m.Class.Name + "." + m.Name + m.Signature);
		}

		static Delegate Connector (Type type, string name, string signature)
		{
			string key = type.FullName + " " + name + signature;
			lock (sync) {
				Delegate handler;
				if (connectors.TryGetValue (key, out handler))
					return handler;
			}
			Delegate found = null;
			foreach (Type i in type.GetInterfaces ()) {
				foreach (MethodInfo method in i.GetMethods ()) {
					RegisterAttribute r = method.GetCustomAttribute<RegisterAttribute> (false);
					if (r == null || r.Name != name || r.Signature != signature)
						continue;
					// "Handler" or "Handler:Type, Assembly"; the type is looked up in the interface's assembly.
					string[] parts = r.Connector.Split (new[] { ':' }, 2);
					Type declaring = parts.Length == 1 ? i : i.Assembly.GetType (parts [1].Split (',') [0].Trim ().Replace ('/', '+'), true);
					MethodInfo get = declaring.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
					found = (Delegate) get.Invoke (null, null);
				}
			}
			lock (sync)
				connectors [key] = found;
			return found;
		}

		static JValue CallManaged (Delegate handler, IntPtr self, JValue[] args)
		{
			object[] arguments = new object [args.Length + 2];
			arguments [0] = env;
			arguments [1] = self;
			for (int i = 0; i < args.Length; i++)
				arguments [i + 2] = args [i].l;
			try {
				object result = handler.DynamicInvoke (arguments);
				return result is IntPtr ? new JValue ((IntPtr) result) : default (JValue);
			} catch (TargetInvocationException ex) {
				ExceptionDispatchInfo.Capture (ex.InnerException).Throw ();
				throw;
			}
		}
	}
}
