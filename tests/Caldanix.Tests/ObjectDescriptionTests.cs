using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// "GetIESObjectDescriptionProcess" on the running server, which asks the message service
    /// "IES.MsgService" of its configuration (the stand-in stubs/IESMsgService, started as the
    /// README says) for the object descriptions.
    /// </summary>
    public class ObjectDescriptionTests
    {
        [Fact]
        public void TheServerAnswersWithTheDescriptionsOfTheMessageServiceAndWithNothingWithoutIt()
        {
            string folder = TestSettings.NewTempDirectory();
            string bin = Path.Combine(TestSettings.RepoRoot, "bin");
            foreach (string file in new[] { "IESMsgService.exe", "VCLib.dll" })
                File.Copy(Path.Combine(bin, file), Path.Combine(folder, file));
            int port = RunningServer.FreePort();
            string address = "http://127.0.0.1:" + port + "/IES.MsgService";
            var stubConfig = new XmlDocument();
            stubConfig.Load(Path.Combine(bin, "IESMsgService.exe.config"));
            ((XmlElement)stubConfig.SelectSingleNode("//appSettings/add[@key='Address']")).SetAttribute("value", address);
            stubConfig.Save(Path.Combine(folder, "IESMsgService.exe.config"));
            Directory.CreateDirectory(Path.Combine(folder, "ies"));
            File.WriteAllText(Path.Combine(folder, "ies", "descriptions.xml"), "<Objects><Object Code=\"MO\" Name=\"Медицинская организация\" /></Objects>");

            using (var server = new RunningServer(config => ((XmlElement)config.SelectSingleNode("//client/endpoint[@name='IES.MsgService']")).SetAttribute("address", address)))
            {
                server.Connect();
                var ask = new VCLib.Common.Process("GetIESObjectDescriptionProcess");
                Assert.Null(ask.Run()[ask]);

                var stub = Process.Start(new ProcessStartInfo("mono", Path.Combine(folder, "IESMsgService.exe")) { UseShellExecute = false, RedirectStandardOutput = true });
                try
                {
                    Assert.StartsWith("IES.MsgService listening", stub.StandardOutput.ReadLine());
                    ask = new VCLib.Common.Process("GetIESObjectDescriptionProcess");
                    Assert.Equal("<Objects><Object Code=\"MO\" Name=\"Медицинская организация\" /></Objects>", ask.Run()[ask]);
                }
                finally
                {
                    stub.Kill();
                    stub.WaitForExit();
                }
            }
        }
    }
}
