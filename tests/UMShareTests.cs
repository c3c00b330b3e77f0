/*
 * Checks the share service end to end against AndroidUMShareWrapper by redirecting console output
 * to a per-test log. Each test compares what the wrapper and a printing callback write.
 */
using System;
using System.IO;
using GameBox.Framework;
using GameBox.Service.NativeChannel;
using GameBox.Service.UMShare;
using Xunit;

public class UMShareTests
{
	[Fact]
	public void StartsInEitherOrder()
	{
		this.Start();
		new NativeChannelInstaller().Awake();
		new UMShareInstaller { AppKey = "other" }.Awake();
		Assert.Equal("init key True\ninit other False\n", this.log.ToString());
	}

	[Fact]
	public void ShareToAnswersThePlatform()
	{
		this.Start().ShareTo(SharePlatform.QZONE, "hi", "a.png", "t", "u", Print);
		// QZONE goes out as 4 and comes back as 4L with code 200. The callback prints it as the
		// enum name.
		Assert.EndsWith("shareTo 4 hi a.png t u\nQZONE 200 hi\n", this.log.ToString());
	}

	[Fact]
	public void OpenShareSendsNumbers()
	{
		this.Start().OpenShare(new[] { SharePlatform.WECHAT_MOMENTS, SharePlatform.QQ }, "hi", "a.png", "t", "u", Print);
		// The wrapper answers only the first platform, so only WECHAT_MOMENTS (2) gets a reply.
		Assert.EndsWith("openShare 2,3\nshareTo 2 hi a.png t u\nWECHAT_MOMENTS 200 hi\n", this.log.ToString());
	}

	[Fact]
	public void ShareWithoutCallbackIsHarmless()
	{
		this.Start().ShareTo(SharePlatform.SINA, "hi", "a.png", "t", "u");
	}

	private static void Print(SharePlatform platform, int code, string message)
	{
		Console.WriteLine(platform + " " + code + " " + message);
	}

	private IUMShare Start()
	{
		Console.SetOut(this.log);
		new UMShareInstaller { AppKey = "key", Debug = true }.Awake();
		new NativeChannelInstaller().Awake();
		// Result is read without Continue, so the share service must be published during the two
		// Awake calls.
		return (IUMShare) new ServiceTask<IUMShare>().Start().Result;
	}

	private StringWriter log = new StringWriter();
}
