/*
 * Links C# targets to Android Java modules. The channel reports ready as soon as it runs. Connect
 * uses only the module's Android class name and wraps the target in a proxy. The proxy builds that
 * Java object with itself as listener, forwards Call to it, and turns each listener call into a
 * call on the target.
 */
using System.Reflection;
using UnityEngine;
using GameBox.Framework;

namespace GameBox.Service.NativeChannel
{
	public sealed class NativeModule
	{
		public string IOS;
		public string Android;
	}

	public interface INativeProxy
	{
		void Call(string method, params object[] args);
	}

	public interface INativeChannel : IService
	{
		INativeProxy Connect<T>(NativeModule module, T target);
	}

	internal sealed class NativeChannel : INativeChannel
	{
		public void Run(IServiceRunner runner)
		{
			runner.Ready(null);
		}

		public INativeProxy Connect<T>(NativeModule module, T target)
		{
			return new NativeProxy<T>(module.Android, target);
		}
	}

	internal sealed class NativeProxy<T> : AndroidJavaProxy, INativeProxy
	{
		/// <summary>
		/// The listener interface is the module class's nested Listener type, named with Java's $
		/// separator.
		/// </summary>
		public NativeProxy(string className, T target) : base(className + "$Listener")
		{
			this.target = target;
			this.module = new AndroidJavaObject(className, this);
		}

		public void Call(string method, params object[] args)
		{
			this.module.Call(method, args);
		}

		public override AndroidJavaObject Invoke(string methodName, object[] args)
		{
			// The lookup uses T rather than the target's runtime type and finds only non-public
			// methods. An unmatched name makes GetMethod return null and this line throw.
			typeof(T).GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this.target, args);
			return null;
		}

		private T target;

		private AndroidJavaObject module;
	}

	public sealed class NativeChannelInstaller : ServiceInstaller<INativeChannel>
	{
		protected override IService Create()
		{
			return new NativeChannel();
		}

		protected override void Arguments(IServiceArgs args)
		{
		}
	}
}
