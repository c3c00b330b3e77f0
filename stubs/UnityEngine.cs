// Stand-ins for the Unity engine and for the device's share SDK, which prints each call and answers every share as done.
using System;
using UnityEngine;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public sealed class DisallowMultipleComponent : Attribute
	{
	}

	public class AndroidJavaObject
	{
		/// <summary>
		/// Creates the .NET type of that name here, where Unity builds a Java object.
		/// </summary>
		public AndroidJavaObject(string className, params object[] args)
		{
			this.target = Activator.CreateInstance(Type.GetType(className), args);
		}

		public void Call(string methodName, params object[] args)
		{
			this.target.GetType().GetMethod(methodName).Invoke(this.target, args);
		}

		private object target;
	}

	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface)
		{
		}

		/// <summary>
		/// Returns null here, whereas Unity's default looks for a matching C# method on the proxy.
		/// </summary>
		public virtual AndroidJavaObject Invoke(string methodName, object[] args)
		{
			return null;
		}
	}
}

namespace com.mirevo.umshare
{
	public sealed class AndroidUMShareWrapper
	{
		public AndroidUMShareWrapper(AndroidJavaProxy listener)
		{
			this.listener = listener;
		}

		public void init(string appKey, bool debug)
		{
			Console.WriteLine("init " + appKey + " " + debug);
			this.listener.Invoke("_OnInit", null);
		}

		public void openShare(int[] platforms, string text, string imagePath, string title, string targetUrl)
		{
			Console.WriteLine("openShare " + string.Join(",", platforms));
			this.shareTo(platforms[0], text, imagePath, title, targetUrl);
		}

		public void shareTo(int platform, string text, string imagePath, string title, string targetUrl)
		{
			Console.WriteLine(string.Join(" ", "shareTo", platform, text, imagePath, title, targetUrl));
			this.listener.Invoke("_OnShare", new object[] { (long) platform, 200L, text });
		}

		private AndroidJavaProxy listener;
	}
}
