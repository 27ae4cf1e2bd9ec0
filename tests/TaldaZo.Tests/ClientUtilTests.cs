/*
 * Checks ClientUtil as a settings store backed by config.ini beside the test binary. Each test
 * deletes the file first, then sets properties and reads them back or inspects the file. The tests
 * expect values in a [config] section, and defaults when a value is missing, blank or not
 * parsable.
 */
using System.IO;
using TaldaZo.Util;
using Xunit;

namespace TaldaZo.Tests
{
    public class ClientUtilTests
    {
        [Fact]
        public void EveryReadSeesTheLastWrite()
        {
            App.Clean();
            ClientUtil.uniacid = "1001";
            ClientUtil.netbarName = "星空网咖";
            ClientUtil.clientType = 2;
            // A second write to the same key must win, and the other keys must survive it.
            ClientUtil.uniacid = "1002";
            Assert.Equal("1002", ClientUtil.uniacid);
            Assert.Equal("星空网咖", ClientUtil.netbarName);
            Assert.Equal(2, ClientUtil.clientType);
            Assert.Contains("[config]", File.ReadAllText(App.Dir + "config.ini"));
        }

        [Fact]
        public void MissingFileGivesTheDefaults()
        {
            App.Clean();
            Assert.Equal(0, ClientUtil.clientType);
            Assert.Equal(7899, ClientUtil.httpPort);
            Assert.Equal("临时会员", ClientUtil.tmpUserLevel);
            Assert.Equal("", ClientUtil.uniacid);
            Assert.Equal("", ClientUtil.netbarName);
            Assert.False(ClientUtil.mqEvent);
        }

        [Fact]
        public void BadOrBlankValuesFallBack()
        {
            App.Clean();
            // The uniacid under [other] must be ignored because only [config] counts. clientType
            // and httpPort are not numbers, and tmpUserLevel is empty.
            File.WriteAllText(App.Dir + "config.ini", "[other]\nuniacid=9\n[config]\nclientType=x\nhttpPort=abc\nmqEvent=true\ntmpUserLevel=\n");
            Assert.Equal(0, ClientUtil.clientType);
            Assert.Equal(7899, ClientUtil.httpPort);
            // mqEvent=true still reads as false, because the flag is expected as 1 or 0.
            Assert.False(ClientUtil.mqEvent);
            Assert.Equal("临时会员", ClientUtil.tmpUserLevel);
            Assert.Equal("", ClientUtil.uniacid);
            // Writing an empty tmpUserLevel must also read back as the default.
            ClientUtil.tmpUserLevel = "";
            Assert.Equal("临时会员", ClientUtil.tmpUserLevel);
        }

        [Fact]
        public void FlagsAreStoredAsOneOrZero()
        {
            App.Clean();
            ClientUtil.mqEvent = true;
            ClientUtil.scanFollowSlaveShow = false;
            string text = File.ReadAllText(App.Dir + "config.ini");
            Assert.Contains("mqEvent=1", text);
            Assert.Contains("scanFollowSlaveShow=0", text);
            Assert.True(ClientUtil.mqEvent);
            Assert.False(ClientUtil.scanFollowSlaveShow);
        }
    }
}
