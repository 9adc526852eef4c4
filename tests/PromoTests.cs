/*
 * Checks how the menu reads its promo download, with the test itself serving the promo host
 * through the HTTP proxy setting. Fetch points the proxy at a local listener, boots the menu, runs
 * frames until the download ends, then puts back the closed-port proxy.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PromoTests : Game
{
	/// <summary>Stands for the promo host behind the proxy setting: answers each request with the text, or the image for .png.</summary>
	private static async Task Serve(TcpListener listener, string text, byte[] image)
	{
		while (true)
		{
			using (TcpClient client = await listener.AcceptTcpClientAsync())
			using (NetworkStream stream = client.GetStream())
			{
				// One read of up to 4096 bytes is taken as the whole request, and only its first
				// line is used. Through a proxy that line names the whole URL, so ".png " at the
				// end of the path marks an image request.
				byte[] request = new byte[4096];
				int read = await stream.ReadAsync(request, 0, request.Length);
				string line = Encoding.ASCII.GetString(request, 0, read).Split('\r')[0];
				byte[] body = line.Contains(".png ") ? image : Encoding.UTF8.GetBytes(text);
				// Content-Length together with Connection: close tells the client where the body
				// ends.
				byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
				await stream.WriteAsync(head, 0, head.Length);
				await stream.WriteAsync(body, 0, body.Length);
			}
		}
	}

	private static passTextureWWW Fetch(string text, byte[] image)
	{
		// Port 0 lets the system pick a free port.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		// The serving task is discarded. When the listener stops, its pending accept fails and the
		// task ends.
		_ = Serve(listener, text, image);
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		try
		{
			Scenes.Boot();
			// The loop runs up to 500 frames 10 ms apart, about 5 s, and at least 2, for as long
			// as a download is in progress. One more frame afterwards lets the result be applied.
			for (int n = 0; n < 500 && (StandIn.Downloading || n < 2); n++)
			{
				System.Threading.Thread.Sleep(10);
				StandIn.Frame();
			}
			StandIn.Frame();
			return passTextureWWW.Instance;
		}
		finally
		{
			listener.Stop();
			HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
		}
	}

	[Fact]
	public void PromoFetchSplitsUrlAndDescriptionAndKeepsTheImage()
	{
		byte[] image = { 137, 80, 78, 71, 1, 2, 3 };
		// The text is split at '#' into URL and description, and the literal backslash-n becomes a
		// newline. The image bytes are kept unchanged as the texture data.
		passTextureWWW promo = Fetch("market://details?id=a.b#First line\\nsecond line", image);
		Assert.Equal("market://details?id=a.b", promo.urlFromTxt);
		Assert.Equal("First line\nsecond line", promo.descriptionTxt);
		Assert.Equal(image, promo.Maze2Tex_Cached.GetRawTextureData());

		// With no '#', the whole text is the URL.
		Assert.Equal("market://details?id=c.d", Fetch("market://details?id=c.d", image).urlFromTxt);
	}
}
