/*
 * Checks the level 9 form: sending goes through WWW to a local InsertServer set as HttpClient's
 * default proxy, and the readout shows each stored record; a notice also expires.
 */
using System.Net;
using System.Net.Http;
using Xunit;

public class SendDataTests : GameTest
{
    [Fact]
    public void SendStoresTheRecordAndShowsTheServersReply()
    {
        var server = new InsertServer(0);
        _ = server.Serve();
        var proxy = HttpClient.DefaultProxy;
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.Port);
        try
        {
            Run("load 9", "send send OnMouseDown", "frames 100");
            Assert.Equal("record 1: Jane Doe, 0000000000, jane.doe@mail.example, mrunity.jpg, hello", Find("readout").guiText.text);
            Run("send send OnMouseDown", "frames 100");
            Assert.StartsWith("record 2: Jane Doe", Find("readout").guiText.text);

            // With the server stopped the request fails, so WWW's text is empty and no third
            // record appears.
            server.Stop();
            Run("send send OnMouseDown", "frames 100");
            Assert.DoesNotContain("record 3", Find("readout").guiText.text);
        }
        finally
        {
            server.Stop();
            HttpClient.DefaultProxy = proxy;
        }
    }

    [Fact]
    public void NoticeGoesAfterThreeSecondsAndLeavesItsChild()
    {
        // 149 frames at the 0.02 s frame time come to 2.98 s; the 150th reaches 3 s.
        Run("load 9", "frames 149");
        Assert.NotNull(Find("notice"));
        Run("frames 1");
        Assert.Null(Find("notice"));
        Assert.Null(Find("noticeText").transform.parent);
    }
}
