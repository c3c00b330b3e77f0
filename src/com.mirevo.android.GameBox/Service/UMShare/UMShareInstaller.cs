/*
 * Unity component that sets up the sharing service: it creates the UMShare instance and copies its
 * inspector fields into the service arguments under matching keys, and UMShare reads AppKey and
 * Debug from them in Run.
 */
using UnityEngine;
using GameBox.Framework;
using GameBox.Service.NativeChannel;

namespace GameBox.Service.UMShare
{
	/// <summary>
	/// Requiring NativeChannelInstaller keeps the native channel service, which UMShare waits for
	/// in Run, on the same object.
	/// </summary>
	[RequireComponent(typeof(NativeChannelInstaller))]
	[DisallowMultipleComponent]
	public sealed class UMShareInstaller : ServiceInstaller<IUMShare>
	{
        public string AppKey = string.Empty;

        public bool Debug = false;

        public string SinaKey = string.Empty;
        public string SinaSecret = string.Empty;
        public string WechatKey = string.Empty;
        public string WechatSecret = string.Empty;
        public string QQKey = string.Empty;
        public string QQSecret = string.Empty;

	    protected override IService Create()
		{
			return new global::GameBox.Service.UMShare.UMShare();
		}

		protected override void Arguments(IServiceArgs args)
		{
            args.Set("AppKey", this.AppKey);
            args.Set("Debug", this.Debug);

            args.Set("SinaKey", this.SinaKey);
            args.Set("SinaSecret", this.SinaSecret);
            args.Set("WechatKey", this.WechatKey);
            args.Set("WechatSecret", this.WechatSecret);
            args.Set("QQKey", this.QQKey);
            args.Set("QQSecret", this.QQSecret);
        }
	}
}
