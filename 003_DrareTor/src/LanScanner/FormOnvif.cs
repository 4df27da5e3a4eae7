/*
 * Queries an ONVIF camera for its video channels and turns them into a local web page. A Start
 * click validates the URL and credentials, then runs a chain of SOAP calls. GetCapabilities yields
 * the media service address, GetProfiles lists the encoder profiles, and each profile gets
 * GetStreamUri and GetSnapshotUri. Each SOAP call goes through SendOnvifSmart, and lastState
 * carries the login method across the chain, so a FatalError on one step ends the remaining steps.
 * Profiles are grouped into channels, thumbnails are downloaded, and OnvifToWeb writes onvif.html,
 * whose path is left in urlFileName before the dialog closes with OK.
 */
using DrareTor;
using Credentials = DrareTor.Credentials;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Xml;

namespace LanScanner
{
	public partial class FormOnvif : BaseForm
	{
		/// <summary>
		/// Upper case with colons, or "" when the MAC passed in fails validation; it is attached to
		/// stored or updated credential entries.
		/// </summary>
		private string mac;
		/// <summary>
		/// Set to true only when stored suggestions were loaded in FormOnvif_Load; together with
		/// the checkbox it decides whether credentials are saved after success.
		/// </summary>
		private bool useCredentials;
		/// <summary>
		/// Empty until GetProfiles writes the page; holds the full path of onvif.html once
		/// DialogResult is OK.
		/// </summary>
		public string urlFileName = "";
		/// <summary>
		/// ID of the stored credential entry behind the combo box, or -1 for typed text; set by
		/// comboBoxUser_SelectedIndexChanged and reset by comboBoxUser_Leave.
		/// </summary>
		public int ID = -1;
		/// <summary>
		/// Http sends credentials at HTTP level, Ws sends them in a WS-Security SOAP header, and
		/// None sends no login; NotChecked and FatalError are states rather than methods.
		/// </summary>
		private enum AuthMode
		{
			NotChecked,
			FatalError,
			Http,
			Ws,
			None
		}
		/// <summary>
		/// Kept for the life of the dialog; startOnvif resets only FatalError, so a mode found by
		/// one Start is reused by the next.
		/// </summary>
		private AuthMode lastState = AuthMode.NotChecked;

		private FormMain my;
		/// <summary>
		/// The mac argument must not be null, because ToUpper is called on it; for example
		/// "aa-bb-cc-dd-ee-ff" becomes "AA:BB:CC:DD:EE:FF".
		/// </summary>
		public FormOnvif(FormMain my, string url, string mac)
		{
			this.my = my;

			InitializeComponent();
			AfterInit(components);
			// The plain ComboBox takes the normal background of the XText fields so that it
			// matches them.
			this.comboBoxUser.BackColor = textBoxUrl.backColorNormal;



			this.textBoxUrl.Text = url;
			this.mac = mac.ToUpper().Replace("-", ":");
			

			// Validation runs on the argument as passed, not on the normalized field; on failure
			// the field is emptied, so no MAC is stored with credentials.
			if (FastLanScanner.MACisValid(mac))
			{
				this.label5.Text = "MAC: " + this.mac;
			}
			else
			{
				this.label5.Text = "MAC: (brak)";
				this.mac = "";
			}

			this.buttonStart.Image = DrareTor.Properties.Resources.check;
			this.xButtonShowPass1.Image = DrareTor.Properties.Resources.eyeon;
		}

		/// <summary>
		/// Makes Enter act like Tab: focus moves forward in tab order and wraps at the end, and
		/// SuppressKeyPress keeps the key from reaching the control.
		/// </summary>
		private void TextBox_EnterAsTab(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				e.SuppressKeyPress = true;
				this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
			}
		}

		private void FormOnvif_Load(object sender, EventArgs e)
		{
			this.ActiveControl = this.comboBoxUser;
			// Stored entries are offered only when suggestions are enabled and the credential
			// store reports its data as available; otherwise there is nowhere to remember a login,
			// so the checkbox is disabled.
			if (FormMain.passwordsSugestionsOnvif && my.cred.checkDataOnDemand(false))
			{
				my.cred.FillComboBox(this.comboBoxUser, mac);
				this.useCredentials = true;
			}
			else
			{
				checkBoxRemember.Checked = false;
				checkBoxRemember.Enabled = false;
			}

			// The value is persisted under the form's Name and written back in
			// FormOnvif_FormClosing.
			checkBoxRemember.Checked = Config.ReadBoolValue(this.Name, "Remember", false);

			// Applies the focused colours and the caret position to the combo box made active
			// above.
			comboBoxUser_Enter(null, null);
		}

		private void FormOnvif_FormClosing(object sender, FormClosingEventArgs e)
		{
			Config.WriteValue(this.Name, "Remember", checkBoxRemember.Checked);
		}

		private void Add(string text)
		{
			// Each entry is stamped with the local time, for example "[14:03:07] START ONVIF", and
			// the caret is moved to the end so the newest line scrolls into view.
			this.txtLog.AppendText(string.Format("[{0}] {1}{2}", DateTime.Now.ToString("HH:mm:ss"), text, Environment.NewLine));
			this.txtLog.SelectionStart = this.txtLog.Text.Length;
			this.txtLog.ScrollToCaret();
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			txtLog.Clear();
			errorProvider1.Clear();

			bool ok = true;

			string url = this.textBoxUrl.Text.Trim();
			Credentials.Credential cred = comboBoxUser.SelectedItem as Credentials.Credential;

			string user;
			string pass;

			// A chosen stored entry supplies the user only while ID matches a selection; typed
			// text is used otherwise. The password box, filled from the entry when it was chosen,
			// may have been corrected since.
			if (this.ID >= 0 && cred != null)
			{
				user = cred.User;
				pass = this.textBoxPass.Text;
			}
			else
			{
				user = this.comboBoxUser.Text.Trim();
				pass = this.textBoxPass.Text;
			}


			// The checks do not return early, so a missing URL and a missing user are both marked
			// in one pass.
			if (string.IsNullOrEmpty(url))
			{
				string err = LANG.Lang.getText(this, "EnterOnvifUrl", "Please enter the ONVIF camera URL.");
				ok = false;
				Add(err);
				errorProvider1.SetError(textBoxUrl, err);
			}
			if (string.IsNullOrEmpty(user))
			{
				string err = LANG.Lang.getText(this, "EnterUsername", "Please enter a username.");
				ok = false;
				Add(err);
				errorProvider1.SetError(comboBoxUser, err);
			}
			if (string.IsNullOrEmpty(pass))
			{
				// The question is asked only when the earlier checks passed; answering Yes keeps
				// ok true, and the scan runs with an empty password.
				if (ok && MessageBox.ShowQuestion(LANG.Lang.getText(this, "NoPasswordEntered", "No password entered.\r\nDo you want to continue without a password?")) != DialogResult.Yes)
				{
					string err = LANG.Lang.getText(this, "EnterPassword", "Please enter a password.");
					ok = false;
					Add(err);
					errorProvider1.SetError(textBoxPass, err);
				}
			}


			if (ok)
			{
				if (FormMain.autoShowOnvifForm)
				{
					this.my.pokażOknoKamerOnvifToolStripMenuItem_Click(null, null);
				}


				// startOnvif is async void, so the click handler returns at once while the
				// requests run; progress and errors reach the user only through the log.
				startOnvif(url, user, pass);
			}
		}

		/// <summary>
		/// With an empty user, SendOnvifRequest sets no NetworkCredential and AddWsSecurity returns
		/// the envelope unchanged, so all three modes send without a login.
		/// </summary>
		private void buttonStartNoUser_Click(object sender, EventArgs e)
		{

			txtLog.Clear();
			errorProvider1.Clear();

			bool ok = true;

			string url = this.textBoxUrl.Text.Trim();

			if (string.IsNullOrEmpty(url))
			{
				string err = LANG.Lang.getText(this, "EnterOnvifUrl", "Please enter the ONVIF camera URL.");
				ok = false;
				Add(err);
				errorProvider1.SetError(textBoxUrl, err);
			}

			if (ok)
			{
				startOnvif(url, "", "");
			}
		}


		/// <summary>
		/// Authenticates at HTTP level through the handler's NetworkCredential. A non-success
		/// status, a timeout after 5 seconds or any exception is logged and gives "", which
		/// IsOnvifSuccess treats as failure.
		/// </summary>
		private async Task<string> SendOnvifRequest(string url, string soap, string user, string pass)
		{
			try
			{
				using StringContent content = new StringContent(soap, Encoding.UTF8, "application/soap+xml");
				using HttpClientHandler handler = new HttpClientHandler();
				handler.PreAuthenticate = true;

				if (!string.IsNullOrEmpty(user))
				{
					handler.Credentials =
						new NetworkCredential(user, pass);
				}

				using HttpClient client = new HttpClient(handler);
				client.Timeout = TimeSpan.FromSeconds(5);

				HttpResponseMessage response =
					await client.PostAsync(url, content);

				if (!response.IsSuccessStatusCode)
				{
					Add($"HTTP ERROR: {(int)response.StatusCode} {response.StatusCode}");
					return "";
				}

				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception ex)
			{
				Add("ERROR: " + ex.Message);
				return "";
			}
		}
		/// <summary>
		/// Builds a WS-Security UsernameToken with PasswordDigest, defined as Base64(SHA-1(nonce +
		/// Created + password)), using a fresh 16-byte random nonce and a UTC Created time in
		/// seconds. Returns the envelope unchanged when the user is empty or no "&lt;s:Envelope"
		/// tag is found.
		/// </summary>
		private string AddWsSecurity(string soap, string user, string pass)
		{
			if (string.IsNullOrEmpty(user))
				return soap;

			// timestamp
			string timestamp = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

			// nonce
			byte[] nonceBytes = new byte[16];

			using (var rng = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				rng.GetBytes(nonceBytes);
			}

			string nonce = Convert.ToBase64String(nonceBytes);

			// digest
			byte[] timestampBytes = Encoding.UTF8.GetBytes(timestamp);
			byte[] passBytes = Encoding.UTF8.GetBytes(pass);

			// The raw nonce bytes are hashed, not their Base64 text, and the order nonce,
			// timestamp, password must match the one the camera recomputes.
			byte[] combined = nonceBytes
				.Concat(timestampBytes)
				.Concat(passBytes)
				.ToArray();

			byte[] hash;

			using (var sha1 = System.Security.Cryptography.SHA1.Create())
			{
				hash = sha1.ComputeHash(combined);
			}

			string digest = Convert.ToBase64String(hash);

			string header = $@"
<s:Header>
  <wsse:Security s:mustUnderstand=""1""
    xmlns:wsse=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd""
    xmlns:wsu=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd"">
    <wsse:UsernameToken>
      <wsse:Username>{user}</wsse:Username>
      <wsse:Password Type=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest"">{digest}</wsse:Password>
      <wsse:Nonce EncodingType=""http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-soap-message-security-1.0#Base64Binary"">{nonce}</wsse:Nonce>
      <wsu:Created>{timestamp}</wsu:Created>
    </wsse:UsernameToken>
  </wsse:Security>
</s:Header>";

			// The header goes right after the first '>' that follows "<s:Envelope". With the
			// bodies built here, that places s:Header before s:Body, and the s prefix is already
			// declared there.
			int pos = soap.IndexOf("<s:Envelope");

			if (pos >= 0)
			{
				int end = soap.IndexOf(">", pos);

				if (end > pos)
				{
					return soap.Insert(end + 1, header);
				}
			}

			return soap;
		}
		/// <summary>
		/// Sends the WS-Security envelope without HTTP credentials, so the SOAP header is the only
		/// login; the "WS ERROR" prefix tells these failures apart in the log.
		/// </summary>
		private async Task<string> SendOnvifRequestWs(string url, string soap, string user, string pass)
		{
			try
			{
				string soapWithAuth = AddWsSecurity(soap, user, pass);

				using StringContent content = new StringContent(soapWithAuth, Encoding.UTF8, "application/soap+xml");

				using HttpClient client = new HttpClient();

				client.Timeout = TimeSpan.FromSeconds(5);

				HttpResponseMessage response = await client.PostAsync(url, content);

				if (!response.IsSuccessStatusCode)
				{
					Add($"HTTP ERROR: {(int)response.StatusCode} {response.StatusCode}");
					return "";
				}

				return await response.Content.ReadAsStringAsync();
			}
			catch (Exception ex)
			{
				Add("WS ERROR: " + ex.Message);
				return "";
			}
		}

		/// <summary>
		/// NotChecked and FatalError match no case and give an already completed "", which counts
		/// as a failed attempt.
		/// </summary>
		private Task<string> SendByMode(AuthMode mode, string url, string soap, string user, string pass)
		{
			switch (mode)
			{
				case AuthMode.Http:
					return SendOnvifRequest(url, soap, user, pass);

				case AuthMode.Ws:
					return SendOnvifRequestWs(url, soap, user, pass);

				case AuthMode.None:
					return SendOnvifRequest(url, soap, "", "");
			}
			return Task.FromResult("");
		}

		/// <summary>
		/// Judges the reply by case-insensitive substring tests rather than by parsing, and the
		/// first match decides. For example, an HTTP 200 reply carrying an HTML login page is
		/// rejected by the "&lt;html" test.
		/// </summary>
		private bool IsOnvifSuccess(string xml)
		{
			if (string.IsNullOrWhiteSpace(xml))
				return false;

			// SOAP Fault
			if (xml.IndexOf("<Fault", StringComparison.OrdinalIgnoreCase) >= 0 ||
				xml.IndexOf(":Fault", StringComparison.OrdinalIgnoreCase) >= 0)
				return false;

			// wyraźny błąd auth
			if (xml.IndexOf("unauthorized", StringComparison.OrdinalIgnoreCase) >= 0)
				return false;

			// zwykły HTML
			if (xml.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0)
				return false;

			// nie SOAP
			if (xml.IndexOf("envelope", StringComparison.OrdinalIgnoreCase) < 0 ||
				xml.IndexOf("body", StringComparison.OrdinalIgnoreCase) < 0)
				return false;

			return true;
		}


		/// <summary>
		/// Picks an authentication mode once per dialog and keeps it in lastState. The first call
		/// tries HTTP credentials, then WS-Security, then no login, and keeps the first mode whose
		/// reply passes IsOnvifSuccess. Later calls use the stored mode and only re-probe the other
		/// two when it fails; if they fail too, that call returns "" and the mode stays. If every
		/// mode fails on the first call, lastState becomes FatalError and all later calls of that
		/// run return "" without sending anything, until the next Start.
		/// </summary>
		private async Task<string> SendOnvifSmart(
			string url,
			string soap,
			string user,
			string pass)
		{
			// twardy stop
			if (lastState == AuthMode.FatalError)
			{
				Add("AUTH: FatalError → skip");
				return "";
			}

			// pierwsze wykrycie
			if (lastState == AuthMode.NotChecked)
			{
				AuthMode[] modes =
				{
			AuthMode.Http,
			AuthMode.Ws,
			AuthMode.None
		};

				// Credentials are tried before the anonymous request, so a camera that accepts
				// both gets the login. Each failed attempt can wait up to the 5-second timeout, so
				// the first probe may take about 15 seconds.
				foreach (var mode in modes)
				{
					var res = await SendByMode(mode, url, soap, user, pass);

					if (IsOnvifSuccess(res))
					{
						lastState = mode;
						return res;
					}
				}

				// FatalError blocks every following request of this run; the next Start resets it.
				lastState = AuthMode.FatalError;
				return "";
			}

			// standardowa próba
			var result = await SendByMode(lastState, url, soap, user, pass);

			if (IsOnvifSuccess(result))
				return result;

			// fallback
			foreach (AuthMode mode in
				new[] { AuthMode.Http, AuthMode.Ws, AuthMode.None })
			{
				if (mode == lastState)
					continue;

				var fallback = await SendByMode(mode, url, soap, user, pass);

				if (IsOnvifSuccess(fallback))
				{
					lastState = mode;
					return fallback;
				}
			}

			// The stored mode has answered before, so one call that fails in every mode (a SOAP
			// fault for an optional call, a timeout) is no authorization error; the mode stays.
			return "";
		}

		private async void startOnvif(string url, string user, string pass)
		{
			// a new Start tries the logins again, e.g. with the right password
			if (lastState == AuthMode.FatalError)
				lastState = AuthMode.NotChecked;
			// The log is not cleared here; the Start handlers clear it before calling.
			Add("START ONVIF");
			Add("URL: " + url);
			Add(
				"USER: " +
				(string.IsNullOrEmpty(user) ? LANG.Lang.getText(this, "None", "(not set)") : user)
			);

			try
			{

				Add("");
				Add("GetCapabilities ");

				// GetCapabilities without a category lists the service addresses, from which
				// ExtractMediaService reads the media XAddr.
				string body =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<s:Envelope xmlns:s=""http://www.w3.org/2003/05/soap-envelope"">
 
  <s:Body>
    <GetCapabilities xmlns=""http://www.onvif.org/ver10/device/wsdl""/>
  </s:Body>
</s:Envelope>";
				string result = await SendOnvifSmart(url, body, user, pass);
				// lastState is checked before the empty result, so an authorization failure is
				// reported separately from a missing reply.
				if (lastState == AuthMode.FatalError)
				{
					Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
					return;
				}

				if (string.IsNullOrEmpty(result))
				{
					Add(LANG.Lang.getText(this, "NoResponse", "No response"));
					return;
				}

				Add("RESPONSE ");

				// The media address reported by the camera can differ from the entered URL in
				// host, port or path; all later requests go to it.
				string mediaUrl = ExtractMediaService(result);

				if (!string.IsNullOrEmpty(mediaUrl))
				{
					await GetProfiles(mediaUrl, user, pass);
					return;
				}

				Add(LANG.Lang.getText(this, "MediaServiceNotFound", "MediaService not found"));
			}
			catch (Exception ex)
			{
				Add("ERROR: " + ex.Message);
			}
		}

		/// <summary>
		/// Fetches the profiles, builds the channels and labels their streams, downloads one
		/// thumbnail per channel, and writes the page. On success it can also save the credentials
		/// and close the dialog.
		/// </summary>
		private async Task GetProfiles(string mediaUrl, string user, string pass)
		{
			Add("GetProfiles ");

			string body =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<s:Envelope xmlns:s=""http://www.w3.org/2003/05/soap-envelope"">

  <s:Body>
    <GetProfiles xmlns=""http://www.onvif.org/ver10/media/wsdl""/>
  </s:Body>
</s:Envelope>";

			string result = await SendOnvifSmart(mediaUrl, body, user, pass);
			if (lastState == AuthMode.FatalError)
			{
				Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
				return;
			}

			if (string.IsNullOrEmpty(result))
			{
				Add(LANG.Lang.getText(this, "NoResponse", "No response") + " (GetProfiles)");
				return;
			}

			// ExtractProfiles does not catch XML errors; a malformed reply throws here and is
			// logged by the catch in startOnvif, which awaits this method.
			List<OnvifProfile> profiles = ExtractProfiles(result);
			List<OnvifChannel> channels = await BuildChannels(mediaUrl, profiles, user, pass);

			if (lastState == AuthMode.FatalError)
			{
				Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
				return;
			}

			// Labels streams by position in the channel's ordered list. For profiles of 2560x1440,
			// 640x360 and 1280x720 sorted by area, 2560x1440 becomes MAIN, 1280x720 SUB and
			// 640x360 EXTRA.
			foreach (var ch in channels)
			{
				for (int s = 0; s < ch.Streams.Count; s++)
				{
					if (s == 0)
					{
						ch.Streams[s].Type = "MAIN"; // najlepsza jakość
					}
					else if (s == 1)
					{
						ch.Streams[s].Type = "SUB";  // niższa jakość
					}
					else
					{
						ch.Streams[s].Type = "EXTRA";
					}
				}
			}

			Add(LANG.Lang.formatText(this, "ChannelsFound", "Found {0} channels", channels.Count.ToString()));
			Add("");

			Add(LANG.Lang.getText(this, "CreatingThumbnails", "Creating thumbnails..."));

			FormMain.ClearTmp();
			// Lets the form repaint the log before the thumbnail downloads start.
			Application.DoEvents();

			int thumbIndex = 1;

			using HttpClientHandler handler = new HttpClientHandler();
			handler.Credentials = new NetworkCredential(user, pass);

			using HttpClient client = new HttpClient(handler);
			client.Timeout = TimeSpan.FromSeconds(2);

			foreach (var channel in channels)
			{
				try
				{
					// The SUB snapshot is preferred as the smaller image, then MAIN, then any
					// stream with a snapshot URL; a channel with none is skipped and does not use
					// a thumbnail number.
					var stream =
						channel.Streams.FirstOrDefault(s => s.Type == "SUB" && !string.IsNullOrEmpty(s.SnapshotUrl))
						?? channel.Streams.FirstOrDefault(s => s.Type == "MAIN" && !string.IsNullOrEmpty(s.SnapshotUrl))
						?? channel.Streams.FirstOrDefault(s => !string.IsNullOrEmpty(s.SnapshotUrl));

					if (stream == null)
						continue;

					string fileName = Path.Combine(FormMain.onvifWebPageDir, $"thumb_{thumbIndex}.jpg");

					var task = client.GetByteArrayAsync(stream.SnapshotUrl);

					// Races the download against 2 seconds; on timeout the download task is left
					// running and the client's own 2-second timeout ends it.
					if (await Task.WhenAny(task, Task.Delay(2000)) == task)
					{
						byte[] data = task.Result;
						File.WriteAllBytes(fileName, data);
						channel.LocalSnapshot = $"thumb_{thumbIndex}.jpg";
					}
					else
					{
						Add("Timeout snapshot");
					}

					// Advanced after a success or a timeout, so thumbnail file numbers follow the
					// channels that had a snapshot URL.
					thumbIndex++;
				}
				catch (Exception ex)
				{
					// thumbIndex is not advanced on this path, so the message shows the number the
					// failed channel would have used.
					Log.AddException(ex);
					Add(LANG.Lang.formatText(this, "ThumbnailDownloadError", "Failed to download thumbnail for channel {0}", thumbIndex.ToString()));
					Application.DoEvents();
					await Task.Delay(150);
				}
			}

			string page = OnvifToWeb.BuildOnvifWebPage(channels, user, pass);

			if (!string.IsNullOrEmpty(page))
			{
				urlFileName = Path.Combine(FormMain.onvifWebPageDir, "onvif.html");

				File.WriteAllText(urlFileName, page);
				Add("\r\n=====" + LANG.Lang.globalText("END").ToUpper());
				// Saving needs both the checkbox and loaded suggestions. A selected entry (ID >=
				// 0) is updated with the user, password and MAC used; otherwise a prefilled add
				// dialog is shown.
				if (checkBoxRemember.Checked && useCredentials)
				{
					// Zaktualizuj zmiany w danych - jeśli plik był dodany z listy
					if (ID >= 0)
					{
						my.cred.UpdateByID(ID, "", user, pass, mac);
					}
					else
					{
						FormAddCredentials f = new FormAddCredentials(false, my.cred, user, pass, mac, "");
						f.ShowDialog(this);
					}
				}


				// Setting DialogResult closes the modal form and tells the caller that urlFileName
				// is ready.
				DialogResult = DialogResult.OK;
			}
			else
			{
				Add("\r\n==");
				Add(LANG.Lang.getText(this, "HtmlGenerationError", "Failed to generate HTML page"));
			}
		}
		/// <summary>
		/// Groups profiles by video source; GroupBy keeps the order of first appearance, so channel
		/// order follows the GetProfiles reply. Each profile costs a stream request and a snapshot
		/// request, and a profile without an RTSP URL adds no stream, which can leave a channel
		/// with no streams.
		/// </summary>
		private async Task<List<OnvifChannel>> BuildChannels(
	string mediaUrl,
	List<OnvifProfile> profiles,
	string user,
	string pass)
		{
			List<OnvifChannel> result = new List<OnvifChannel>();

			var groups = profiles.GroupBy(p => p.VideoSourceToken);

			int chIndex = 1;

			foreach (var group in groups)
			{
				OnvifChannel channel = new OnvifChannel
				{
					VideoSourceToken = group.Key
				};

				// dla TAPO kolejność nie jest gwarantowana, a kolejność miniaturek i kanałów nie może być losowa - musi być taka sama jak w HTML
				List<OnvifProfile> orderedProfiles;
				// A width of 0 means the resolution was missing or could not be parsed, and then
				// the reply order is kept. Otherwise profiles are sorted by pixel area, largest
				// first, so index 0 becomes MAIN in GetProfiles.
				if (group.Any(p => p.Width == 0))
				{
					// TAPO - brak rozdzielczości, więc sortowanie po prostu po kolejności
					orderedProfiles = group.ToList();
				}
				else
				{
					// Hikvision
					orderedProfiles = group
						.OrderByDescending(p => p.Width * p.Height)
						.ToList();
				}

				for (int i = 0; i < orderedProfiles.Count; i++)
				{
					OnvifProfile profile = orderedProfiles[i];

					string body =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<s:Envelope xmlns:s=""http://www.w3.org/2003/05/soap-envelope"">

  <s:Body>
    <GetStreamUri xmlns=""http://www.onvif.org/ver10/media/wsdl"">
      <StreamSetup>
        <Stream xmlns=""http://www.onvif.org/ver10/schema"">RTP-Unicast</Stream>
        <Transport xmlns=""http://www.onvif.org/ver10/schema"">
          <Protocol>RTSP</Protocol>
        </Transport>
      </StreamSetup>
      <ProfileToken>" + profile.ProfileToken + @"</ProfileToken>
    </GetStreamUri>
  </s:Body>
</s:Envelope>";

					// An empty or unparsable reply gives an empty rtspUrl, because
					// ExtractStreamUri catches the parse error, and the profile is then skipped.
					string response = await SendOnvifSmart(mediaUrl, body, user, pass);
					if (lastState == AuthMode.FatalError)
					{
						Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
						// Channels built so far are returned; GetProfiles checks lastState again
						// and stops.
						return result;
					}

					string rtspUrl = ExtractStreamUri(response);

					string snapshotUrl =
						await GetSnapshotUri(mediaUrl, profile.ProfileToken, user, pass);
					if (lastState == AuthMode.FatalError)
					{
						Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
						return result;
					}

					if (!string.IsNullOrEmpty(rtspUrl))
					{
						channel.Streams.Add(new OnvifStream
						{
							ProfileToken = profile.ProfileToken,
							Url = rtspUrl,
							SnapshotUrl = snapshotUrl,
							ProfileName = $"{profile.Name} ({profile.Width}x{profile.Height})",
							Type = ""
						});
					}
				}

				// Numbered from 1 in group order, for example "Kamera 1", "Kamera 2".
				channel.DisplayName = $"Kamera {chIndex}";
				chIndex++;

				result.Add(channel);
			}

			return result;
		}

		/// <summary>
		/// Returns "" when the request fails or the reply has no URI; a stream with an RTSP URL is
		/// still kept without a snapshot.
		/// </summary>
		private async Task<string> GetSnapshotUri(
	string mediaUrl,
	string token,
	string user,
	string pass)
		{
			string body =
@"<?xml version=""1.0"" encoding=""utf-8""?>
<s:Envelope xmlns:s=""http://www.w3.org/2003/05/soap-envelope"">

<s:Body>
    <GetSnapshotUri xmlns=""http://www.onvif.org/ver10/media/wsdl"">
      <ProfileToken>" + token + @"</ProfileToken>
    </GetSnapshotUri>
  </s:Body>
</s:Envelope>";

			string response = await SendOnvifSmart(mediaUrl, body, user, pass);

			if (lastState == AuthMode.FatalError)
			{
				Add(LANG.Lang.getText(this, "AuthorizationError", "Authorization error – tasks terminated"));
				return "";
			}

			return ExtractSnapshotUri(response);
		}


		/// <summary>
		/// Takes the first tt:Uri anywhere in the reply, which in a GetSnapshotUri response sits
		/// under MediaUri; any parse error gives "".
		/// </summary>
		private string ExtractSnapshotUri(string xml)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);

				XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);

				ns.AddNamespace("tt", "http://www.onvif.org/ver10/schema");

				XmlNode node =
					doc.SelectSingleNode("//tt:Uri", ns);

				return node?.InnerText ?? "";
			}
			catch
			{
				return "";
			}
		}



		/// <summary>
		/// GetStreamUri replies carry their RTSP address in the same tt:Uri element, so the lookup
		/// matches ExtractSnapshotUri.
		/// </summary>
		private string ExtractStreamUri(string xml)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);

				XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
				ns.AddNamespace("tt", "http://www.onvif.org/ver10/schema");

				XmlNode? node =
					doc.SelectSingleNode("//tt:Uri", ns);

				return node?.InnerText ?? "";
			}
			catch
			{
				return "";
			}
		}

		/// <summary>
		/// Width and Height stay 0 when the profile has no encoder resolution or its values are not
		/// integers.
		/// </summary>
		public class OnvifProfile
		{
			public string ProfileToken { get; set; } = "";
			public string VideoSourceToken { get; set; } = "";
			public string Name { get; set; } = "";

			public int Width { get; set; }
			public int Height { get; set; }
		}

		/// <summary>
		/// ProfileName reads like "Name (1920x1080)"; Type is filled in by GetProfiles after
		/// BuildChannels returns.
		/// </summary>
		public class OnvifStream
		{
			public string ProfileToken { get; set; } = "";
			public string Url { get; set; } = "";
			public string SnapshotUrl { get; set; } = "";
			public string ProfileName { get; set; } = "";
			public string Type { get; set; } = "";
		}

		/// <summary>
		/// LocalSnapshot is a file name relative to FormMain.onvifWebPageDir, or "" when no
		/// thumbnail was saved.
		/// </summary>
		public class OnvifChannel
		{
			public string VideoSourceToken { get; set; } = "";
			public List<OnvifStream> Streams { get; set; } = new List<OnvifStream>();
			public string LocalSnapshot { get; set; } = "";
			public string DisplayName { get; set; } = "";
		}


		/// <summary>
		/// Selects every trt:Profiles element in the reply and keeps only those with a token
		/// attribute and a video source token. LoadXml errors are not caught here.
		/// </summary>
		private List<OnvifProfile> ExtractProfiles(string xml)
		{
			List<OnvifProfile> profiles = new List<OnvifProfile>();

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);

			XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);

			ns.AddNamespace("trt",
				"http://www.onvif.org/ver10/media/wsdl");

			ns.AddNamespace("tt",
				"http://www.onvif.org/ver10/schema");

			XmlNodeList nodes =
				doc.SelectNodes("//trt:Profiles", ns);

			if (nodes != null)
			{
				foreach (XmlNode node in nodes)
				{
					string token =
						node.Attributes?["token"]?.Value;

					XmlNode nameNode =
						node.SelectSingleNode("tt:Name", ns);

					XmlNode vscNode =
						node.SelectSingleNode(
							"tt:VideoSourceConfiguration/tt:SourceToken", ns);

					XmlNode vscName =
						node.SelectSingleNode(
							"tt:VideoSourceConfiguration/tt:Name", ns);

					// --- ROZDZIELCZOŚĆ ---
					XmlNode resolutionNode =
						node.SelectSingleNode(
							"tt:VideoEncoderConfiguration/tt:Resolution", ns);

					int width = 0;
					int height = 0;

					if (resolutionNode != null)
					{
						XmlNode widthNode =
							resolutionNode.SelectSingleNode("tt:Width", ns);

						XmlNode heightNode =
							resolutionNode.SelectSingleNode("tt:Height", ns);

						// TryParse leaves 0 when the node is missing, since a null string does not
						// parse, or when the text is not an integer.
						int.TryParse(widthNode?.InnerText, out width);
						int.TryParse(heightNode?.InnerText, out height);
					}

					if (token != null && vscNode != null)
					{
						profiles.Add(new OnvifProfile
						{
							ProfileToken = token,
							VideoSourceToken = vscNode.InnerText,
							Name = nameNode?.InnerText ?? "",

							Width = width,
							Height = height
						});
					}
				}
			}

			return profiles;
		}

		private string ExtractMediaService(string xml)
		{
			try
			{
				XmlDocument doc = new XmlDocument();

				doc.LoadXml(xml);

				XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);

				ns.AddNamespace(
					"soap",
					"http://www.w3.org/2003/05/soap-envelope"
				);

				ns.AddNamespace(
					"tds",
					"http://www.onvif.org/ver10/device/wsdl"
				);

				ns.AddNamespace(
					"tt",
					"http://www.onvif.org/ver10/schema"
				);


				// The descendant search finds Media/XAddr wherever the capabilities sit in the
				// reply; "" means the camera reported no media service.
				var mediaNode =
					doc.SelectSingleNode(
						"//tt:Media/tt:XAddr",
						ns
					);

				return mediaNode?.InnerText ?? "";
			}
			catch
			{
				return "";
			}
		}




		private void comboBoxUser_Enter(object sender, EventArgs e)
		{
			this.comboBoxUser.BackColor = textBoxUrl.backColorActivate;
			this.comboBoxUser.ForeColor = textBoxUrl.foreColorActive;

			// Deferred with BeginInvoke so that it runs after the focus change completes, leaving
			// the caret at the end of the text with nothing selected.
			this.BeginInvoke(new Action(() =>
			{
				this.comboBoxUser.SelectionStart = this.comboBoxUser.Text.Length;
				this.comboBoxUser.SelectionLength = 0;
			}));
		}

		private void comboBoxUser_Leave(object sender, EventArgs e)
		{
			this.comboBoxUser.BackColor = textBoxUrl.backColorNormal;
			this.comboBoxUser.ForeColor = textBoxUrl.foreColor;

			// A selection survives leaving only while the text still equals the entry's display
			// text and ID matches it; edited text counts as a typed user, so ID returns to -1.
			if (FormMain.passwordsSugestionsOnvif)
			{
				Credentials.Credential cred = comboBoxUser.SelectedItem as Credentials.Credential;
				if (cred != null && this.comboBoxUser.Text == cred.ToString() && ID == cred.ID)
				{
					return;
				}
				ID = -1;
				this.comboBoxUser.SelectedItem = null;
			}
		}

		private void comboBoxUser_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Choosing an entry copies its password, or clears the box when the entry has
				// none, so an earlier password does not carry over to another user.
				Credentials.Credential cred = comboBoxUser.SelectedItem as Credentials.Credential;
				if (cred != null)
				{
					ID = cred.ID;
					if (!string.IsNullOrEmpty(cred.Pass))
					{
						this.textBoxPass.Text = cred.Pass;
					}
					else
					{
						this.textBoxPass.Text = "";
					}
				}
				else
				{
					ID = -1;
				}
			}
			catch
			{
				ID = -1;
			}
		}

		private void xButtonShowPass1_Click(object sender, EventArgs e)
		{
			// Toggles masking and swaps the icon, so the eye image matches the current state.
			this.textBoxPass.UseSystemPasswordChar = !this.textBoxPass.UseSystemPasswordChar;
			this.xButtonShowPass1.Image = this.textBoxPass.UseSystemPasswordChar ? DrareTor.Properties.Resources.eyeon : DrareTor.Properties.Resources.eyeoff;
		}
	}
}
