using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AutoUpdate.Core;
using AutoUpdate.Model;
using AutoUpdate.Utils;
using Xunit;

public class AutoUpdateTests
{
    // The stand-in update service on a free loopback port, serving version 2.1.0 of the given setup file.
    private static UpdateServer.Server StartServer(byte[] setup)
    {
        var file = Path.Combine(Path.GetTempPath(), "au-test-setup.exe");
        File.WriteAllBytes(file, setup);
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new UpdateServer.Server(port, new[] { "2.1.0", file });
        server.Start();
        ConstString.UpdateCheckApi = server.CheckUrl;
        return server;
    }

    [Fact]
    public void CheckUpdate_ThenResumedDownload_GivesTheServedFile()
    {
        var setup = new byte[5000];
        new Random(1).NextBytes(setup);
        var server = StartServer(setup);
        try
        {
            UpdateHelper.Instance.CheckUpdate(new StartupParameters { TaxNo = "91110000TEST", Appid = "fwkp" });
            var info = UpdateHelper.Instance.UpdateInfo;
            Assert.Equal("2.1.0", info.LastestVersion);
            Assert.EndsWith("/files/au-test-setup.exe", info.DownloadAddress);
            Assert.Contains("91110000TEST", info.Description);
            Assert.Equal(Md5Helper.GetMd5Hash(setup), info.Md5);

            // a broken download left the first 2000 bytes: the rest comes by Range
            Directory.CreateDirectory(ConstString.UpdatePath);
            File.WriteAllBytes(ConstString.SetupFileName + ".td" + setup.Length, setup.Take(2000).ToArray());
            Assert.True(UpdateHelper.Instance.DownloadUpdate());
            Assert.Equal(info.Md5, Md5Helper.GetFileMd5Hash(ConstString.SetupFileName));
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void CheckUpdate_ServerAnswersNonZeroCode_LeavesNoUpdateInfo()
    {
        var server = StartServer(new byte[] { 1, 2, 3 });
        try
        {
            UpdateHelper.Instance.CheckUpdate(new StartupParameters { TaxNo = "91110000TEST", Appid = "fwkp" });
            Assert.NotNull(UpdateHelper.Instance.UpdateInfo);
            UpdateHelper.Instance.CheckUpdate(new StartupParameters { Appid = "fwkp" }); // no tax number: code "1"
            Assert.Null(UpdateHelper.Instance.UpdateInfo);
        }
        finally
        {
            server.Stop();
        }
    }

    [Fact]
    public void Sm4RoundTripsNonAsciiText_AndVersionsOrder()
    {
        var text = "{\"cTaxNo\":\"91110000TEST\",\"cAppName\":[\"极速开票.exe\"]}";
        var encrypted = Sm4Helper.Encrypt(text, RequestModel.key);
        Assert.DoesNotContain("91110000", encrypted);
        Assert.Equal(text, Sm4Helper.Decrypt(encrypted, RequestModel.key));

        Assert.True(VersionCompareHelper.Compare("v2.10.0", "2.9.1") > 0);
        Assert.True(VersionCompareHelper.Compare("2.1", "2.1.0") < 0);
        Assert.Equal(0, VersionCompareHelper.Compare("2.1.0", "2.1.0"));
        Assert.True(VersionCompareHelper.Compare("2.1.0", string.Empty) > 0);
    }
}
