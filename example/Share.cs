/*
 * Installs the share and channel services, then, once the share service is ready, shares the first
 * two command-line arguments to WeChat, opens a QQ and Sina share, and prints each answer.
 */
#:project ../GameBox.csproj
using GameBox.Framework;
using GameBox.Service.NativeChannel;
using GameBox.Service.UMShare;

ShareDelegate print = (platform, code, message) => Console.WriteLine($"{platform}: {code} {message}");
new UMShareInstaller { AppKey = "example" }.Awake();
new NativeChannelInstaller().Awake();
new ServiceTask<IUMShare>().Start().Continue(task =>
{
	var share = (IUMShare) task.Result;
	share.ShareTo(SharePlatform.WECHAT, args[0], args[1], "GameBox", "https://mirevo.com", print);
	share.OpenShare(new[] { SharePlatform.QQ, SharePlatform.SINA }, args[0], args[1], "GameBox", "https://mirevo.com", print);
	return null;
});
