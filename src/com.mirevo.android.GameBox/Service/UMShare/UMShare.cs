/*
 * Implements the sharing service by forwarding calls to a native wrapper object. Run waits for the
 * native channel service, connects a proxy to the iOS or Android wrapper, sends init with the
 * AppKey and Debug arguments, and then signals readiness. OpenShare and ShareTo turn platforms
 * into ints and call the proxy. The native result comes back through _OnShare, which passes it to
 * the most recently stored callback.
 */
using UnityEngine;
using GameBox.Framework;
using GameBox.Service.NativeChannel;

namespace GameBox.Service.UMShare
{
	internal sealed class UMShare : IUMShare
	{

		#region IService

		public string Id
		{
			get
			{ 
				return "com.mirevo.service.umshare"; 
			}
		}

		public void Run(IServiceRunner runner)
		{
			new ServiceTask<INativeChannel>().Start().Continue((task) => {
				var channel = task.Result as INativeChannel;

				this.proxy = channel.Connect<UMShare>(new NativeModule() {
					IOS = "IOSUMShareWrapper",
					Android = "com.mirevo.umshare.AndroidUMShareWrapper"
				}, this);

				var appKey = runner.GetArgs<string>("AppKey");
				var debug = runner.GetArgs<bool>("Debug");
				this.proxy.Call("init", appKey, debug);

				// Ready follows the init call, so the service is announced only once proxy is set;
				// OpenShare and ShareTo depend on proxy.
				runner.Ready(this._Terminate);
				return null;
			});
		}

		public void Pulse(float delta)
		{

		}

		#endregion

		#region IUMShare

	    public void OpenShare(SharePlatform[] platforms, string text, string imagePath, string title, string targetUrl, ShareDelegate callback = null)
	    {
	        // Only one callback is held, so a second share call made before the first result
	        // arrives replaces the first callback.
	        this.callback = callback;

	        var platformNumbers = new int[platforms.Length];
	        for (var index = 0; index < platforms.Length; index++)
	        {
	            platformNumbers[index] = (int) platforms[index];
	        }

            this.proxy.Call("openShare", platformNumbers, text, imagePath, title, targetUrl);
	    }

	    public void ShareTo(SharePlatform platform, string text, string imagePath, string title, string targetUrl, ShareDelegate callback = null)
	    {
	        this.callback = callback;

	        var platformNumber = (int) platform;
            this.proxy.Call("shareTo", platformNumber, text, imagePath, title, targetUrl);
	    }

        #endregion

        #region Private

        private void _Terminate()
		{

		}

		private void _OnInit()
		{

		}

	    private void _OnShare(long platform, long code, string message)
	    {
	        if (callback != null)
	        {
                // The native side delivers longs, which are narrowed back here; for example,
                // platform 3 becomes SharePlatform.QQ.
                callback((SharePlatform) platform, (int) code, message );
	        }
	    }

		private INativeProxy proxy;

	    private ShareDelegate callback;

        #endregion
    }
}
