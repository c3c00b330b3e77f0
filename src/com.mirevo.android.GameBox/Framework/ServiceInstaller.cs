/*
 * Awake creates a service, lets the subclass set its named arguments, and runs it. When the
 * service calls Ready, ServiceTask<T> stores it in one static slot per T. It then runs the
 * callbacks queued with Continue, whether they were queued before or after that point.
 */
using System;
using System.Collections;
using UnityEngine;

namespace GameBox.Framework
{
	public interface IService
	{
		void Run(IServiceRunner runner);
	}

	public interface IServiceArgs
	{
		void Set(string name, object value);
	}

	public interface IServiceRunner
	{
		T GetArgs<T>(string name);

		void Ready(Action terminate);
	}

	public abstract class ServiceInstaller<T> : MonoBehaviour, IServiceArgs, IServiceRunner
	{
		public void Awake()
		{
			this.service = this.Create();
			this.Arguments(this);
			this.service.Run(this);
		}

		protected abstract IService Create();

		protected abstract void Arguments(IServiceArgs args);

		public void Set(string name, object value)
		{
			this.args[name] = value;
		}

		/// <summary>
		/// A missing name gives null from the Hashtable, and casting that null throws when TArg is
		/// a value type.
		/// </summary>
		public TArg GetArgs<TArg>(string name)
		{
			return (TArg) this.args[name];
		}

		public void Ready(Action terminate)
		{
			ServiceTask<T>.Ready(this.service);
		}

		private Hashtable args = new Hashtable();

		private IService service;
	}

	public sealed class ServiceTask<T>
	{
		public object Result
		{
			get
			{
				return service;
			}
		}

		public ServiceTask<T> Start()
		{
			return this;
		}

		public void Continue(Func<ServiceTask<T>, object> next)
		{
			waiting += () => next(this);
			if (service != null)
			{
				Ready(service);
			}
		}

		internal static void Ready(object ready)
		{
			// Clearing waiting before invoking matters when a callback calls Continue: without it,
			// the callbacks already run would run again, recursively.
			var next = waiting;
			service = ready;
			waiting = null;
			next?.Invoke();
		}

		private static object service;

		private static Action waiting;
	}
}
