// Stand-in for the JVM (for the binding): the handle table, the class registry, and calls across JNI both ways.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace Jvm
{
	internal static class Vm
	{
		static readonly object gate = new object();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
		static readonly Dictionary<string, JClass> classes = new Dictionary<string, JClass>();
		static long next = 0x1000;

		static Vm()
		{
			Define("java/lang/Object", null).M("toString.()Ljava/lang/String;", (s, a) => s.Class.Name.Replace('/', '.') + "@" + s.GetHashCode().ToString("x"));
			Define("java/lang/String");
			Define("java/lang/Class");
			Define("java/util/HashMap", "java/lang/Object", "java/util/Map");
			Define("java/lang/Enum").M("toString.()Ljava/lang/String;", (s, a) => s.Fields["name"]).M("name.()Ljava/lang/String;", (s, a) => s.Fields["name"]).M("ordinal.()I", (s, a) => s.Fields["ordinal"]);
			Flurry.FlurryEventRecordStatus.Load();
			Flurry.FlurryAgent.Load();
			Flurry.FlurryPerformance.Load();
			Flurry.FlurryPublisherSegmentation.Load();
		}

		/// <summary>A new reference to a Java value (null: the null reference).</summary>
		internal static IntPtr NewRef(object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate)
			{
				var handle = (IntPtr)(next += 8);
				refs[handle] = value;
				return handle;
			}
		}

		internal static object Value(IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate)
				if (refs.TryGetValue(handle, out var value))
					return value;
			throw new InvalidOperationException("JNI ERROR: use of deleted or invalid reference 0x" + handle.ToString("x"));
		}

		internal static void DeleteRef(IntPtr handle)
		{
			lock (gate)
				refs.Remove(handle);
		}

		/// <summary>The value of a handle handed over with <paramref name="transfer"/>; a transferred reference is deleted.</summary>
		internal static object Take(IntPtr handle, JniHandleOwnership transfer)
		{
			var value = Value(handle);
			if (transfer != JniHandleOwnership.DoNotTransfer)
				DeleteRef(handle);
			return value;
		}

		internal static Exception Error(string javaClass, string message) => new Java.Lang.Exception(javaClass + ": " + message);

		internal static JClass Define(string name, string super = "java/lang/Object", params string[] interfaces) =>
			Add(new JClass(name, super == null ? null : FindClass(super), interfaces, null));

		static JClass Add(JClass c)
		{
			lock (gate)
				classes[c.Name] = c;
			c.Ref = NewRef(c);
			return c;
		}

		/// <summary>A class by its JNI name: a defined one, else the app class of a managed type of that name.</summary>
		internal static JClass FindClass(string name)
		{
			lock (gate)
				if (classes.TryGetValue(name, out var c))
					return c;
			var stubs = typeof(Vm).Assembly;
			var type = AppDomain.CurrentDomain.GetAssemblies()
				.Where(a => !a.IsDynamic && (a == stubs || a.GetReferencedAssemblies().Any(n => n.Name == stubs.GetName().Name)))
				.SelectMany(Types).FirstOrDefault(t => typeof(Java.Lang.Object).IsAssignableFrom(t) && JniName(t) == name);
			return type != null ? ClassOf(type) : throw Error("java.lang.NoClassDefFoundError", name);
		}

		/// <summary>The Java class of a managed peer type; a type not bound to an SDK class gets its app class.</summary>
		internal static JClass ClassOf(Type t)
		{
			var name = JniName(t);
			lock (gate)
				if (classes.TryGetValue(name, out var c))
					return c;
			if (Reg(t)?.DoNotGenerateAcw == true)
				throw Error("java.lang.NoClassDefFoundError", name);
			var interfaces = t.GetInterfaces().Select(Reg).Where(r => r != null).Select(r => r.Name).ToArray();
			return Add(new JClass(name, ClassOf(t.BaseType), interfaces, t));
		}

		internal static JClass ClassOfValue(object v) => v is JObject o ? o.Class : FindClass(v is string ? "java/lang/String"
			: v is JClass ? "java/lang/Class" : v is IDictionary ? "java/util/HashMap" : "java/lang/Object");

		static RegisterAttribute Reg(Type t) => t.GetCustomAttribute<RegisterAttribute>(false);

		static string JniName(Type t) => Reg(t)?.Name.Replace('.', '/') ?? (t.Namespace ?? "").ToLowerInvariant().Replace('.', '/') + "/" + t.Name;

		static Type[] Types(Assembly a)
		{
			try
			{
				return a.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null).ToArray();
			}
		}

		/// <summary>A managed type named as in [Register] (a "/" nests): by its assembly-qualified name, as Mono.Android's Type.GetType,
		/// else (an interface's Invoker) in the assembly of <paramref name="owner"/>.</summary>
		static Type TypeByName(string name, Type owner)
		{
			name = name.Replace('/', '+');
			return name.Contains(",") ? Type.GetType(name, true) : owner.Assembly.GetType(name, true);
		}

		internal static object GetStatic(JClass c, string id)
		{
			for (var k = c; k != null; k = k.Super)
				lock (k.Statics)
					if (k.Statics.TryGetValue(id, out var value))
						return value;
			throw Error("java.lang.NoSuchFieldError", id);
		}

		internal static void SetStatic(JClass c, string id, object value)
		{
			for (var k = c; k != null; k = k.Super)
				lock (k.Statics)
					if (k.Statics.ContainsKey(id))
					{
						k.Statics[id] = value;
						return;
					}
			throw Error("java.lang.NoSuchFieldError", id);
		}

		/// <summary>Runs the method found from class <paramref name="c"/> up; an app class runs its managed peer's.</summary>
		internal static object Invoke(JClass c, JObject self, string id, object[] args)
		{
			for (var k = c; k != null; k = k.Super)
				if (k.Methods.TryGetValue(id, out var m))
					return m(self, args);
			if (self?.Class.Acw != null)
				return CallPeer(self, id, args);
			throw Error("java.lang.NoSuchMethodError", id);
		}

		internal static object Call(JObject self, string id, params object[] args) => Invoke(self.Class, self, id, args);

		internal static void Construct(JObject o, string signature, object[] args)
		{
			for (var k = o.Class; k != null; k = k.Super)
				if (k.Methods.TryGetValue("<init>." + signature, out var m))
				{
					m(o, args);
					return;
				}
			if (signature != "()V")
				throw Error("java.lang.NoSuchMethodError", "<init>." + signature);
		}

		/// <summary>A Java call on an app object: the connector named in the [Register] of the interface method
		/// (the binding's Get...Handler) gives the n_... delegate, called with (jnienv, this, arguments).</summary>
		static object CallPeer(JObject self, string id, object[] args)
		{
			var (method, reg) = self.Class.Acw.GetInterfaces().SelectMany(i => i.GetMethods())
				.Select(m => (m, r: m.GetCustomAttribute<RegisterAttribute>())).FirstOrDefault(x => x.r != null && x.r.Name + "." + x.r.Signature == id);
			if (reg == null)
				throw Error("java.lang.NoSuchMethodError", id);
			if (self.Peer == null)
				throw Error("java.lang.IllegalStateException", "no managed peer for an instance of " + self.Class.Name);
			var connector = reg.Connector.Split(new[] { ':' }, 2);
			var type = connector.Length > 1 ? TypeByName(connector[1], method.DeclaringType) : method.DeclaringType;
			var handler = (Delegate)type.GetMethod(connector[0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
			var parameters = handler.GetType().GetMethod("Invoke").GetParameters();
			var locals = new List<IntPtr>();
			var call = new object[parameters.Length];
			call[0] = (IntPtr)1;
			locals.Add(NewRef(self));
			call[1] = locals[0];
			for (int i = 2; i < call.Length; i++)
			{
				call[i] = args[i - 2];
				if (parameters[i].ParameterType == typeof(IntPtr))
					locals.Add((IntPtr)(call[i] = NewRef(args[i - 2])));
			}
			try
			{
				return handler.DynamicInvoke(call);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			finally
			{
				locals.ForEach(DeleteRef);
			}
		}

		/// <summary>The managed peer of a Java value as <paramref name="type"/>: the registered one, else one made through
		/// the (IntPtr, JniHandleOwnership) constructor (an app class's own type; for an interface, its Invoker) and registered.</summary>
		internal static object Peer(object value, Type type)
		{
			var o = value as JObject;
			if (value == null || o?.Peer != null && type.IsInstanceOfType(o.Peer) || o == null && type.IsInstanceOfType(value))
				return o?.Peer ?? value;
			var t = o?.Class.Acw != null && type.IsAssignableFrom(o.Class.Acw) ? o.Class.Acw
				: type.IsInterface ? TypeByName(type.GetCustomAttribute<RegisterAttribute>(false).Connector, type) : type;
			Java.Lang.Object peer;
			try
			{
				peer = (Java.Lang.Object)Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, new object[] { NewRef(value), JniHandleOwnership.TransferLocalRef }, null);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			Register(peer);
			return peer;
		}

		/// <summary>Links a peer to the Java object its handle names (an app object only to its own managed type).</summary>
		internal static void Register(Java.Lang.Object peer)
		{
			if (Value(peer.Handle) is JObject o && o.Peer == null && (o.Class.Acw == null || o.Class.Acw.IsInstanceOfType(peer)))
				o.Peer = peer;
		}

		/// <summary>The parameter kinds of a JNI signature: 'Z', 'L' (any reference), or another primitive letter.</summary>
		static string Params(string signature)
		{
			var s = signature.Substring(signature.IndexOf('(') + 1);
			var kinds = "";
			for (int i = 0; s[i] != ')'; i++)
			{
				var kind = s[i];
				while (s[i] == '[')
					i++;
				if (s[i] == 'L')
					i = s.IndexOf(';', i);
				kinds += kind == '[' ? 'L' : kind;
			}
			return kinds;
		}

		static object Arg(char kind, int i, IntPtr l) => kind == 'Z' ? i != 0 : kind == 'L' ? Value(l) : (object)i;

		internal static unsafe object[] Args(string signature, JniArgumentValue* a)
		{
			var kinds = Params(signature);
			var args = new object[kinds.Length];
			for (int i = 0; i < args.Length; i++)
				args[i] = Arg(kinds[i], a[i].i, a[i].l);
			return args;
		}

		internal static unsafe object[] Args(string signature, JValue* v)
		{
			var kinds = Params(signature);
			var args = new object[kinds.Length];
			for (int i = 0; i < args.Length; i++)
				args[i] = Arg(kinds[i], (int)v[i].l.ToInt64(), v[i].l);
			return args;
		}
	}
}
