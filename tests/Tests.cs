/*
 * Runs the uncached client against a local HttpListener, and checks that settings survive a save,
 * reset and load.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Crosstales.OnlineCheck.Util;
using Xunit;

public class Tests
{
    [Fact]
    public void DownloadsUncachedAndTimesOut()
    {
        // Port 0 lets the OS choose a free port, which is released so HttpListener can take it.
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        string url = $"http://127.0.0.1:{((IPEndPoint)tcp.LocalEndpoint).Port}/";
        tcp.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add(url);
        listener.Start();
        string cacheControl = null;

        // Serves one request on a background task, records its Cache-Control header, and delays
        // the reply by delay milliseconds.
        void Answer(int delay)
        {
            Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                cacheControl = context.Request.Headers["Cache-Control"];
                Thread.Sleep(delay);
                context.Response.Close(Encoding.UTF8.GetBytes("page"), true);
            });
        }

        Answer(0);
        Assert.Equal("page", new CTWebClientNotCached().DownloadString(url));
        Assert.Equal("no-store, no-cache", cacheControl);

        // With the reply held for 2000 ms, a 100 ms timeout must fail with status Timeout.
        Answer(2000);
        var error = Assert.Throws<WebException>(() => new CTWebClientNotCached(100).DownloadString(url));
        Assert.Equal(WebExceptionStatus.Timeout, error.Status);

        Answer(2000);
        Assert.Throws<WebException>(() => new Crosstales.Common.Util.CTWebClient(100, 20).DownloadString(url));
    }

    [Fact]
    public void SavesResetsAndLoadsConfig()
    {
        // Both flags are set opposite to their reset values, so each later assert shows which step
        // ran.
        Config.DEBUG = true;
        Config.ENSURE_NAME = false;
        Config.Save();

        Config.Reset();
        Assert.False(Config.DEBUG);
        Assert.True(Config.ENSURE_NAME);

        Config.Load();
        Assert.True(Config.DEBUG);
        Assert.False(Config.ENSURE_NAME);
        Assert.True(Config.isLoaded);
    }
}
