/*
 * Exercises the main window by invoking its private handlers through reflection inside a per-test
 * temp directory that Dispose deletes. Answer runs an action while a Windows Forms timer polls for
 * new modal forms, records each one's text and answers it, so tests can check message boxes
 * without a user. Select types file names into the open dialog through Answer, and Files creates
 * the inputs. The encryption test decrypts each output with the private key to check the format
 * end to end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace WelreVan.Tests
{
	/// <summary>
	/// Drives FormMain through its own handlers; modal dialogs are answered by a Windows Forms timer,
	/// which keeps each dialog's text.
	/// </summary>
	public class FormMainTests : IDisposable
	{
		private readonly string dir=Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

		public void Dispose()
		{
			Directory.Delete(this.dir, true);
		}

		/// <summary>
		/// A Type target means a static method invoked with a null instance; lookup is by name
		/// only, so an overloaded name would throw AmbiguousMatchException.
		/// </summary>
		private static object Call(object target, string name, params object[] args)
		{
			Type type=target as Type ?? target.GetType();
			return type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target is Type ? null : target, args);
		}

		private static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		private static FormMain Start()
		{
			FormMain form=new FormMain();
			form.Show();
			// DoEvents lets the shown form process its pending messages before the test reads its
			// state.
			Application.DoEvents();
			return form;
		}

		private static void Press(Form dialog, string text)
		{
			// Ampersands are stripped so a caption such as "&OK" matches "OK".
			dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "")==text).PerformClick();
		}

		/// <summary>
		/// Runs the action; every modal dialog it opens is handed to answer, and its text is returned.
		/// </summary>
		private static List<string> Answer(Action action, Action<Form> answer)
		{
			List<string> texts=new List<string>();
			HashSet<Form> seen=new HashSet<Form>();
			// A Windows Forms timer ticks on the UI thread and keeps firing while a modal dialog
			// runs its own message loop, so it reaches dialogs that the action blocks on.
			using(System.Windows.Forms.Timer timer=new System.Windows.Forms.Timer())
			{
				timer.Interval=100;
				timer.Tick+=(s, e) =>
				{
					// seen.Add is true only the first time, so each dialog is recorded and
					// answered once even if it stays open across ticks; ToList copies first
					// because answering can close forms and change OpenForms.
					foreach(Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
					{
						FieldInfo message=dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
						// A private msgbox_text field on the dialog's type is read when present;
						// otherwise the label texts are joined with newlines.
						texts.Add(message!=null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.OfType<Label>().Select(l => l.Text)));
						answer(dialog);
					}
				};
				timer.Start();
				action();
			}
			return texts;
		}

		private static List<string> AnswerOK(Action action)
		{
			return Answer(action, d => Press(d, "OK"));
		}

		/// <summary>
		/// "Auswählen": types the names into the open dialog and presses the given button.
		/// </summary>
		private void Select(FormMain form, string button, params string[] names)
		{
			Field<OpenFileDialog>(form, "openFileDialog").InitialDirectory=this.dir;
			Answer(() => Call(form, "btnOpen_Click", form, EventArgs.Empty), d =>
			{
				// Names go into the editable combo box quoted and space-separated, so two files
				// give "a.txt" "b.csv"; with no names the text is empty.
				d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle==ComboBoxStyle.DropDown).Text=string.Join(" ", names.Select(n => "\"" + n + "\""));
				Press(d, button);
			});
		}

		private string[] Files(params string[] names)
		{
			foreach(string name in names)
			{
				File.WriteAllText(Path.Combine(this.dir, name), "Inhalt von " + name);
			}
			return names;
		}

		[Fact]
		public void Start_ShowsTitleAndReadsEmbeddedKey()
		{
			FormMain form=null;
			// An empty list means no modal dialog opened during startup.
			Assert.Empty(AnswerOK(() => form=Start()));
			using(form)
			{
				Assert.Equal("eCrypt2015 Verschlüsselungs-Tool der Bravivan (Version: " + typeof(FormMain).Assembly.GetName().Version + ")", form.Text);
				Assert.StartsWith("<RSAKeyValue><Modulus>", Field<string>(form, "PublicKey"));
				Assert.False(Field<Button>(form, "btnEncrypt").Enabled);
			}
		}

		[Fact]
		public void HashCheck_RejectsChangedKeyBytes()
		{
			using(FormMain form=new FormMain())
			{
				MemoryStream embedded=new MemoryStream();
				typeof(FormMain).Assembly.GetManifestResourceStream("WelreVan.PubKey.xml").CopyTo(embedded);
				byte[] key=embedded.ToArray();
				Assert.True((bool)Call(form, "isOriginalSHA512Hash", key));
				// Flipping the lowest bit of the second-to-last byte changes the key by one bit,
				// which must make the hash check fail.
				key[key.Length-2]^=1;
				Assert.False((bool)Call(form, "isOriginalSHA512Hash", key));
			}
		}

		[Fact]
		public void Auswaehlen_ListsChosenFiles_CancelLeavesListEmpty()
		{
			using(FormMain form=Start())
			{
				DataGridView grid=Field<DataGridView>(form, "dgvDateien");
				this.Select(form, "Open", this.Files("a.txt", "b.csv"));
				// Cell 0 holds the auto-numbered Nr and cell 1 the full input path.
				Assert.Equal(new[] { Path.Combine(this.dir, "a.txt"), Path.Combine(this.dir, "b.csv") }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value));
				Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
				Assert.Equal("Aktuelles Arbeitsverzeichnis: " + this.dir, Field<StatusStrip>(form, "statusStrip1").Items[0].Text);
				Assert.True(Field<Label>(form, "lblStep2").Font.Bold);
				Assert.True(Field<Button>(form, "btnEncrypt").Enabled);

				// Cancelling the dialog clears the earlier list.
				this.Select(form, "Cancel");
				Assert.Equal(0, grid.Rows.Count);
			}
		}

		[Fact]
		public void Help_NamesPathLength()
		{
			using(FormMain form=Start())
			{
				string text=AnswerOK(() => Call(form, "openFileDialog_HelpRequest", form, EventArgs.Empty)).Single();
				Assert.Contains("240 Zeichen", text);
			}
		}

		[Fact]
		public void Verschluesseln_WritesEncKeyAndLog()
		{
			using(FormMain form=Start())
			{
				this.Select(form, "Open", this.Files("a.txt", "b.pdf"));
				Assert.Contains("2 von 2 Dateien wurden erfolgreich verschlüsselt.", AnswerOK(() => Call(form, "btnEncrypt_Click", form, EventArgs.Empty)).Single());

				RSACryptoServiceProvider rsa=new RSACryptoServiceProvider();
				rsa.FromXmlString(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrivKey.xml")));
				string log=File.ReadAllText(Directory.GetFiles(this.dir, "eCrypt2015_????????_??????.xml").Single());
				XElement[] logRows=XDocument.Parse(log).Root.Elements("Dateien").ToArray();
				DataGridView grid=Field<DataGridView>(form, "dgvDateien");
				Assert.Equal(2, logRows.Length);
				for(int i=0; i<2; i++)
				{
					string input=(string)grid.Rows[i].Cells[1].Value, enc=(string)grid.Rows[i].Cells[2].Value, key=Path.ChangeExtension(enc, ".key");
					// The output name is an upper-case GUID, the input's extension and .enc, e.g.
					// <guid>.txt.enc for a.txt; the key file name replaces only .enc, giving
					// <guid>.txt.key.
					Assert.Matches(@"^[0-9A-F]{8}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{4}-[0-9A-F]{12}" + Path.GetExtension(input).Replace(".", @"\.") + @"\.enc$", Path.GetFileName(enc));
					// Each log row's child elements hold Nr, input, output and key path in that
					// order; as Nr starts at 1, row i carries i+1.
					Assert.Equal(new[] { (i+1).ToString(), input, enc, key }, logRows[i].Elements().Select(x => x.Value));

					// The key file holds the 8-character PIN, RSA-encrypted with PKCS#1 v1.5
					// padding (false selects it over OAEP); the PIN must not appear in the log.
					string pin=Encoding.UTF8.GetString(rsa.Decrypt(File.ReadAllBytes(key), false));
					Assert.Equal(8, pin.Length);
					Assert.DoesNotContain(pin, log);
					byte[] data=File.ReadAllBytes(enc);
					RijndaelManaged aes=new RijndaelManaged();
					// The encrypted file starts with a 32-byte salt for the PBKDF2 key derivation
					// and a 16-byte IV, so the ciphertext begins at offset 48.
					aes.Key=new Rfc2898DeriveBytes(pin, data.Take(32).ToArray()).GetBytes(32);
					aes.IV=data.Skip(32).Take(16).ToArray();
					Assert.Equal(File.ReadAllBytes(input), aes.CreateDecryptor().TransformFinalBlock(data, 48, data.Length-48));
				}
			}
		}

		[Fact]
		public void Verschluesseln_UnreadableFileIsReportedAndNotCounted()
		{
			using(FormMain form=Start())
			{
				this.Select(form, "Open", this.Files("a.txt", "b.txt"));
				// Deleting b.txt after selection leaves a listed file that cannot be read when
				// encrypting.
				File.Delete(Path.Combine(this.dir, "b.txt"));
				List<string> texts=AnswerOK(() => Call(form, "btnEncrypt_Click", form, EventArgs.Empty));
				// Two dialogs are expected: the error for b.txt first, then a success note in the
				// singular, since only one file got through.
				Assert.Equal(2, texts.Count);
				Assert.StartsWith("Die Datei »" + Path.Combine(this.dir, "b.txt") + "« konnte nicht verschlüsselt werden.", texts[0]);
				Assert.StartsWith("Die Datei wurde erfolgreich verschlüsselt.", texts[1]);
			}
		}

		[Fact]
		public void Beenden_ClosesWindow()
		{
			// No using here: the handler must close and dispose the window itself.
			FormMain form=Start();
			Call(form, "toolStripMenuItemBeenden_Click", form, EventArgs.Empty);
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void Ueber_OpensAboutBoxWithVersion()
		{
			using(FormMain form=Start())
			{
				string text=AnswerOK(() => Call(form, "toolStripMenuItemAbout_Click", form, EventArgs.Empty)).Single();
				Assert.Contains("eCrypt2015 Verschlüsselungs-Tool der Bravivan", text);
				Assert.Contains("Version: " + typeof(FormMain).Assembly.GetName().Version, text);
			}
		}

		[Fact]
		public void OnThreadException_ShowsMessageAndReturnsUnlessAbort()
		{
			Type program=typeof(FormMain).Assembly.GetType("WelreVan.WelreVan");
			// Pressing Ignore answers the dialog so the static handler returns; the dialog's text
			// is only the exception message.
			List<string> texts=Answer(() => Call(program, "OnThreadException", null, new ThreadExceptionEventArgs(new InvalidOperationException("Testfehler"))), d => Press(d, "Ignore"));
			Assert.Equal(new[] { "Testfehler" }, texts);
		}
	}
}
