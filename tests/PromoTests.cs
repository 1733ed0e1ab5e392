/*
 * Serves promo files from a local HTTP server on a free loopback port and checks how
 * OwnAdController reads the promo text and banner image from it. The constructor picks the port,
 * starts the listener and runs Serve on a background task; Dispose closes the listener, which ends
 * Serve. Tests fill the dictionary before StartPromo, because the controller fetches as it starts.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class PromoTests : SceneTest, IDisposable
{
	// A 3 x 2 PNG: signature, then the IHDR chunk that holds the size.
	static readonly byte[] png = {
		0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52,
		0, 0, 0, 3, 0, 0, 0, 2, 8, 2, 0, 0, 0, 0x12, 0x16, 0xF1, 0x4D
	};

	readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]> ();
	readonly HttpListener server = new HttpListener ();
	readonly string url;

	/// <summary>A promo server on this machine, serving the files of the dictionary and 404 for others.</summary>
	public PromoTests ()
	{
		// Port 0 lets the system choose a free port; the probe is stopped so the HttpListener can
		// use it.
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/promo/";
		probe.Stop ();
		server.Prefixes.Add (url);
		server.Start ();
		Task.Run (Serve);
	}

	void Serve ()
	{
		while (server.IsListening) {
			HttpListenerContext context;
			try {
				// GetContext blocks until a request; after Dispose closes the server it throws,
				// and the loop returns.
				context = server.GetContext ();
			} catch (HttpListenerException) {
				return;
			}
			byte[] body;
			// Paths not in the dictionary get 404 with an empty body; only GET requests receive
			// the file bytes.
			context.Response.StatusCode = files.TryGetValue (context.Request.Url.AbsolutePath, out body) ? 200 : 404;
			if (body != null && context.Request.HttpMethod == "GET")
				context.Response.OutputStream.Write (body, 0, body.Length);
			context.Response.Close ();
		}
	}

	public void Dispose ()
	{
		server.Close ();
	}

	OwnAdController StartPromo ()
	{
		OwnAdController promo = Make<OwnAdController> ("serverURL", url);
		Host.Step ();
		Host.Step ();
		return promo;
	}

	[Theory]
	[InlineData (null, "7", true, 0)]
	[InlineData (7, "7", false, 1)]
	[InlineData (6, "7", true, 0)]
	[InlineData (6, "seven", false, -1)]
	public void A_new_promo_number_is_stored_and_loads_the_banner_and_the_same_one_marks_it_installed (int? stored, string served, bool loaded, int installed)
	{
		if (stored.HasValue)
			PlayerPrefs.SetInt ("promoteNumber", stored.Value);
		files ["/promo/5050_en.txt"] = Encoding.UTF8.GetBytes (served + "\r\n\r\ncom.example.game\n");
		files ["/promo/com.example.game.png"] = png;

		OwnAdController promo = StartPromo ();

		Assert.Equal (loaded, promo.IsAdLoaded);
		Assert.Equal ("com.example.game", promo.PromoteAppBundleID);
		Assert.Equal (loaded ? 7 : stored, PlayerPrefs.GetInt ("promoteNumber", -1));
		Assert.Equal (installed, EncryptedPlayerPrefs.GetInt ("OwnAdInstalled", -1));
		if (loaded)
			Assert.Equal (new[] { 3, 2 }, new[] { promo.Texture.width, promo.Texture.height });
	}

	[Fact]
	public void A_missing_promo_file_loads_nothing ()
	{
		// With no files served, every request gets 404: no banner and no stored number.
		OwnAdController promo = StartPromo ();

		Assert.False (promo.IsAdLoaded);
		Assert.False (PlayerPrefs.HasKey ("promoteNumber"));
	}
}
