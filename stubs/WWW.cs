// Stand-in for the engine's WWW download class: a real HTTP GET through .NET's HttpClient. A
// coroutine that yields it resumes once the download is done.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };

		readonly Task download;
		byte[] bytes = new byte[0];
		string failure;

		public WWW (string url)
		{
			download = Fetch (url);
		}

		async Task Fetch (string url)
		{
			try {
				using (HttpResponseMessage response = await client.GetAsync (url).ConfigureAwait (false)) {
					if (response.IsSuccessStatusCode)
						bytes = await response.Content.ReadAsByteArrayAsync ().ConfigureAwait (false);
					else
						failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				failure = e.Message;
			}
		}

		internal bool WaitDone ()
		{
			download.Wait ();
			return true;
		}

		/// <summary>Null when the download succeeded.</summary>
		public string error {
			get { WaitDone (); return failure; }
		}

		public string text {
			get { WaitDone (); return Encoding.UTF8.GetString (bytes); }
		}

		/// <summary>A texture of the downloaded PNG's size.</summary>
		public Texture2D texture {
			get {
				Texture2D t = new Texture2D (0, 0, TextureFormat.DXT1, false);
				LoadImageIntoTexture (t);
				return t;
			}
		}

		public void LoadImageIntoTexture (Texture2D tex)
		{
			WaitDone ();
			tex.LoadPng (bytes);
		}
	}
}
