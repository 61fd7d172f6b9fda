/*
 * A Windows Forms window that encrypts files the user picks, one row per file in the bound table
 * dsDateien.Dateien. On load it reads an embedded XML public key, checks it against a stored
 * SHA-512 value, and keeps it in PublicKey. Choosing files fills the table and the grid.
 * Encrypting then writes, for each row, an .enc file under a random GUID name using a generated
 * PIN, and a .key file holding that PIN encrypted with the public key via OSAsymEncrypt. A
 * timestamped XML log of the fully processed rows, with its Password column removed, is written
 * next to the last processed input file. All work runs on the UI thread, which is kept responsive
 * with Application.DoEvents.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Data;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.Windows.Forms;
using WelreVan.DAL;
using WelreVan.Tools;

namespace WelreVan
{
	public class FormMain : Form
	{
		/// <summary>
		/// XML text of the embedded public key, passed to DoEncryptPassword for every file; it is
		/// empty when the resource is missing.
		/// </summary>
		private string PublicKey;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlHinweise;
		private System.Windows.Forms.PictureBox pictureBoxLinks;
		private System.Windows.Forms.Label lblStep1;
		private System.Windows.Forms.Label lblStep2;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnEncrypt;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDatei;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBeenden;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHilfe;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemAbout;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.BindingSource bindingSourceDateien;
		private System.Windows.Forms.DataGridView dgvDateien;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.PictureBox pictureBoxRechts;
		private System.Windows.Forms.Label lblErlaeuterung2;
		private System.Windows.Forms.Label lblMehrereDateien;
		private System.Windows.Forms.Label lblErlaeuterung1;
		private System.Windows.Forms.Label lblStep3;
		/// <summary>
		/// Source for the grid through bindingSourceDateien; btnOpen_Click fills its Dateien table
		/// and btnEncrypt_Click fills in the output fields row by row.
		/// </summary>
		private DataSetDateien dsDateien;
		private System.Windows.Forms.Label lblStep3Hinweis;
		private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inputFileNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn outputFileNameDataGridViewTextBoxColumn;

		/// <summary>
		/// Appears only in the help text of the file dialog.
		/// </summary>
		private int _iMaxPathLength=240;
		internal string nl=System.Environment.NewLine;

		public FormMain()
		{
			InitializeComponent();
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			string _AppName="eCrypt2015 Verschlüsselungs-Tool der Bravivan";
			string _AppVersion=System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.Text=string.Format("{0} (Version: {1})", _AppName, _AppVersion);

			// Only falls back to the user's Personal folder when no start folder is already set.
			if(string.IsNullOrEmpty(this.openFileDialog.InitialDirectory))
			{
				this.openFileDialog.InitialDirectory=System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			}
			
			this.openFileDialog.CheckFileExists=true;
			this.openFileDialog.CheckPathExists=true;
			this.openFileDialog.DefaultExt="xlsx";
			// Lets the user pick a batch; each selected path becomes its own row in btnOpen_Click.
			this.openFileDialog.Multiselect=true;
			this.openFileDialog.RestoreDirectory=true;
			this.openFileDialog.Title="Verschlüsselung - Dateiauswahl";
			this.openFileDialog.ValidateNames=true;
			// Replaces the single catch-all filter that InitializeComponent set.
			this.openFileDialog.Filter="Excel (*.xlsx;*.xlsm;*.xls;*.ods)|*.xlsx;*.xlsm;*.xls;*.ods|Word (*.docx;*.docm;*.doc;*.odt)|*.docx;*.docm;*.doc;*.odt|PDF (*.pdf)|*.pdf|XML (*.xml)|*.xml|CSV (*.csv)|*.csv|Graphik (*.jpg;*.png)|*.jpg;*.png|ZIP (*.zip;*.7z)|*.zip;*.7z|Beliebige Dateien (*.*)|*.*";
			this.openFileDialog.FilterIndex=0;
			this.openFileDialog.AutoUpgradeEnabled=true;
			this.openFileDialog.DereferenceLinks=true;
			this.openFileDialog.SupportMultiDottedExtensions=true;
			this.openFileDialog.ShowHelp=true;
			this.openFileDialog.HelpRequest+=new System.EventHandler(this.openFileDialog_HelpRequest);			

			// Lademechanismus initialisieren, PublicKey aus XML-Datei extrahieren und zuweisen
			this.PublicKey=DoExtractXMLKeyFromResource();
		}

		/// <summary>
		/// Wählt Datei(en) zum Verschlüsseln aus.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			// Cleared before the dialog opens, so a cancelled dialog leaves the list empty.
			this.dsDateien.Clear();
			if(this.openFileDialog.ShowDialog()==DialogResult.OK)
			{
				this.btnOpen.Enabled=false;

				string[] _FileNames = openFileDialog.FileNames;
				// All selected files come from one folder, so the first path's directory names the
				// folder shown in the status bar.
				string _CurrentWorkingDirectory=Path.GetDirectoryName(_FileNames[0]);
				toolStripStatusLabel1.Text=string.Format("Aktuelles Arbeitsverzeichnis: {0}", _CurrentWorkingDirectory);
				toolStripStatusLabel1.Invalidate();
				// Lets the status bar repaint before the rows are added.
				System.Windows.Forms.Application.DoEvents();

				foreach(var _InputFileName in _FileNames)
				{
					// Stores the full path first and the bare file name fourth; the other values
					// stay empty until btnEncrypt_Click fills them.
					dsDateien.Dateien.AddDateienRow(_InputFileName, string.Empty, string.Empty, Path.GetFileName(_InputFileName), string.Empty, string.Empty, string.Empty);
				}

				if(this.dsDateien.Dateien.Rows.Count > 0)
				{
						// Moves the bold step marker from step 1 to step 2.
						this.btnEncrypt.Enabled=true;
						this.lblStep1.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
						this.lblStep2.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
				}
			}

			#region DataGridView
			// Rebinds the grid to the refreshed table on every path, including a cancelled dialog.
			this.dgvDateien.SuspendLayout();
			this.dgvDateien.DataSource=null;
			this.dgvDateien.Rows.Clear();
			this.bindingSourceDateien.DataSource=this.dsDateien.Dateien;
			this.dgvDateien.DataSource=this.bindingSourceDateien;
			this.dgvDateien.ResumeLayout(true);
			this.dgvDateien.PerformLayout();
			this.dgvDateien.Refresh();
			System.Windows.Forms.Application.DoEvents();
			#endregion
		}

		/// <summary>
		/// Encrypts every listed row in turn, counts successes, writes the log and reports the
		/// result.
		/// </summary>
		private void btnEncrypt_Click(object sender, EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			this.btnEncrypt.Enabled=false;
			this.progressBar1.Value=0;
			this.progressBar1.Visible=true;
			// With Step set to 1 in the designer, one PerformStep per row brings the bar to its
			// maximum.
			this.progressBar1.Maximum=this.dsDateien.Dateien.Rows.Count;

			string _WorkingDirectory=string.Empty;
			int _CounterSuccess=0;
			int _CounterRows=0;

			// Protokolltabelle
			DataSet _dsResult=new DataSet("dsResult");
			// Copy followed by Rows.Clear yields an empty table with the same schema to collect
			// the log rows.
			DataTable _dtResult=this.dsDateien.Dateien.Copy();
			_dtResult.Rows.Clear();
			_dsResult.Tables.Add(_dtResult);

			Application.DoEvents(); // Progress-Bar anzeigen

			foreach(DataSetDateien.DateienRow roDateien in this.dsDateien.Dateien)
			{
				// Status
				toolStripStatusLabel1.Text=string.Format("Bearbeite Datei: {0}", roDateien.InputFileName);
				// Highlights the grid row at the same index as the current table row.
				dgvDateien.Rows[_CounterRows++].Selected=true;
				
				this.progressBar1.PerformStep();
				System.Windows.Forms.Application.DoEvents();

				// Verschlüsseln
				_WorkingDirectory=Path.GetDirectoryName(roDateien.InputFileName);
				// For an input such as report.xlsx this yields <GUID>.xlsx.enc in the same folder,
				// so the original extension survives inside the name.
				string _EncFileName=Path.Combine(_WorkingDirectory, string.Format("{0}{1}.enc", System.Guid.NewGuid().ToString().ToUpper(), Path.GetExtension(roDateien.InputFileName)));
				// ChangeExtension swaps only the last extension, so <GUID>.xlsx.enc becomes
				// <GUID>.xlsx.key.
				string _KeyFileName=Path.ChangeExtension(_EncFileName, ".key");
				
				// Ergebnisdaten in DatensetDateien speichern
				roDateien.OutputFileName=_EncFileName;
				roDateien.KeyFileName=_KeyFileName;
				// Each file gets its own PIN, which is the symmetric password for that file.
				roDateien.Password=OSEncrypt.GeneratePIN();
				
				// Datei verschlüsseln
				try
				{
					OSEncrypt.EncryptFile(roDateien.Password, roDateien.InputFileName, roDateien.OutputFileName);
					_CounterSuccess++;
				}
				catch(Exception ex)
				{
					this.Cursor=Cursors.Default;
					System.Windows.Forms.MessageBox.Show(string.Format("Die Datei »{0}« konnte nicht verschlüsselt werden.{1}{2}", roDateien.InputFileName, nl, ex.Message), "Fehler beim Verschlüsseln der Datei", System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Hand);
					// Skips the key step, so a file that failed to encrypt has no .key file and no
					// log entry.
					continue;
				}
				
				Application.DoEvents();
				
				// Ergebnis nachtragen
				roDateien.Output=Path.GetFileName(_EncFileName);

				// Symm. Schlüssel in den öffentlichen Schlüssel asymmetrisch verschlüsseln.
				if(OSAsymEncrypt.DoEncryptPassword(roDateien.Password, _KeyFileName, this.PublicKey)==true)
				{
					// (Dateinamen) Ergebnis
					roDateien.Key=Path.GetFileName(_KeyFileName);

					// Only rows whose file and key file were both written reach the log; a
					// failed file encryption skips the key step.
					_dsResult.Tables[0].ImportRow(roDateien);
				}
				else
				{
					this.Cursor=Cursors.Default;
					// Marks the row so the failed key step is visible in the table.
					roDateien.Key="DoEncryptPassword-Fehler";
					System.Windows.Forms.MessageBox.Show("Der symmetrische Schlüssel konnte nicht erfolgreich verschlüsselt werden.", roDateien.InputFileName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				}
			}

			// Protokolldatei abspeichern
			DateTime _startTime=DateTime.Now;
			// The date and time stamps make the log name unique per run to the second.
			string _ProtokollDatum=_startTime.ToString("yyyyMMdd");
			string _ProtokollUhrzeit=_startTime.ToString("HHmmss");
			// _WorkingDirectory holds the folder of the last row processed; with no rows it stays
			// empty and the name alone is used, relative to the current directory.
			string _ProtokollFile = Path.Combine(_WorkingDirectory, string.Format("eCrypt2015_{0}_{1}.xml", _ProtokollDatum, _ProtokollUhrzeit));
			try
			{
				// Dropping Password keeps the PINs out of the log; a missing column or a failed
				// write ends in the catch below.
				_dsResult.Tables[0].Columns.Remove("Input");
				_dsResult.Tables[0].Columns.Remove("Output");
				_dsResult.Tables[0].Columns.Remove("Key");
				_dsResult.Tables[0].Columns.Remove("Password");
				_dsResult.WriteXml(_ProtokollFile);
			}
			catch(Exception ex)
			{
				this.Cursor=Cursors.Default;
				System.Windows.Forms.MessageBox.Show(string.Format("Die Protokolldatei »{0}« konnte nicht gespeichert werden.{1}{2}", _ProtokollFile, nl, ex.Message), "Protokollierungsfehler", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
			}
			
			#region Ergebnisanzeige
			this.Cursor=Cursors.Default;
			// _CounterSuccess counts files whose EncryptFile call returned without an exception,
			// whatever the key step did. For example, 2 of 3 succeeding shows "2 von 3 Dateien…".
			switch(_CounterSuccess)
			{
				case 0:	//KEINE
					System.Windows.Forms.MessageBox.Show("Fehler: Die Datei konnte nicht verschlüsselt werden.", "Verschlüsselung nicht erfolgreich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					break;
				case 1: // GENAU EINE, Einzahl
					System.Windows.Forms.MessageBox.Show(string.Format("Die Datei wurde erfolgreich verschlüsselt." + this.nl + "Die *.enc- und *.key-Dateien befinden sich im Verzeichnis: {0}{1}{2}", this.nl, this.nl, _WorkingDirectory), "Verschlüsselung einer Datei erfolgreich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					break;
				default: // MEHRERE, Mehrzahl
					string _SuccessMessagePlural = "{0} von {1} Dateien wurden erfolgreich verschlüsselt." + this.nl + "Die *.enc- und *.key-Dateien befinden sich im Verzeichnis: {2}{3}{4}";
					System.Windows.Forms.MessageBox.Show(string.Format(_SuccessMessagePlural, _CounterSuccess, this.dsDateien.Dateien.Rows.Count, this.nl, this.nl, _WorkingDirectory), "Verschlüsselung mehrerer Dateien erfolgreich", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					break;
			}
			#endregion
			
			// btnEncrypt stays disabled until a new selection in btnOpen_Click enables it again.
			this.btnOpen.Enabled=true;
			this.lblStep3.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			this.lblStep2.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
			this.progressBar1.Visible=false;
		}


		private void toolStripMenuItemBeenden_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Returns the embedded key XML after checking that its bytes match the stored SHA-512
		/// value. Returns an empty string if the resource is absent; on a mismatch it throws, and
		/// because it runs from FormMain_Load the error leaves the Load handler.
		/// </summary>
		private string DoExtractXMLKeyFromResource()
		{
			Stream sMyKey;
			Assembly asMyKeyFileAssembly = this.GetType().Assembly;

			sMyKey = asMyKeyFileAssembly.GetManifestResourceStream(@"WelreVan.PubKey.xml");
			if(sMyKey!=null)
			{
				// Array für die Schlüsseldaten
				byte[] orgXMLKeyData;
				using(MemoryStream ms=new MemoryStream())
				{
					// Daten in ein Array schreiben
					sMyKey.CopyTo(ms);
					// Zugriff vom MemoryStream auf das Array
					orgXMLKeyData=ms.ToArray();
				}

				// Prüfung auf unbeabsichtigte Veränderung
				if(isOriginalSHA512Hash(ref orgXMLKeyData)==false)
				{
					throw new System.Security.SecurityException("Vorberechneter Hashwert ist nicht identisch!");
				}
				
				// Stream in die Anfangsposition schieben
				sMyKey.Position=0L;
				// Daten aus dem Stream extrahieren
				using(StreamReader tsr=new StreamReader(sMyKey))
				{
					// Stream in einen String einlesen
					return tsr.ReadToEnd();
				}
			}
			else
			{
				return string.Empty;
			}
		}
		
		private void toolStripMenuItemAbout_Click(object sender, EventArgs e)
		{
			// The using block disposes the dialog once it closes.
			using(AboutBox aboutBox = new AboutBox())
			{
				aboutBox.ShowDialog(this);
			}
		}
		
		/// <summary>
		/// Help text shown when the user presses Help in the file dialog.
		/// </summary>
		private void openFileDialog_HelpRequest(object sender, EventArgs e)
		{
			string HelpText=string.Empty +
				"Wählen Sie die Datei oder auch mehrere Dateien aus," + this.nl +
				"die Sie verschlüsseln möchten. Mit Hilfe der Shift- bzw. Steuerungstasten" + this.nl +
				"können Sie auch mehrere Dateien auswählen." + this.nl +
				string.Format("Die gesamte Pfadlänge darf jeweils {0} Zeichen nicht überschreiten.", this._iMaxPathLength) + this.nl +
				this.nl +
				"Die verschlüsselten Dateien werden im selben Ordner abgelegt.";
			
			System.Windows.Forms.MessageBox.Show(HelpText, "Verschlüsselung von Dateien zur Übertragung an die Bravivan", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}
		
		#region SHA512

		/// <summary>
		/// Hashes the given bytes and compares them with a fixed hex string; the array is only
		/// read.
		/// </summary>
		private bool isOriginalSHA512Hash(ref byte[] data)
		{
			// Vorberechneten Hashwert konstruieren
			using(System.Security.Cryptography.SHA512 shaM=new System.Security.Cryptography.SHA512Managed())
			{
				string strOrigHashString=string.Empty;

				// pubKey.xml
				strOrigHashString="31-7C-9A-A2-BD-14-EF-C6-D1-7D-D6-A9-09-B5-9A-A2-9D-C1-9B-9E-8E-D5-04-66-52-47-C1-0F-E8-0A-4E-77-6A-75-85-36-8A-0A-D1-37-D9-76-C0-29-D5-36-E7-B1-87-91-19-3B-DC-BC-AA-AA-17-74-29-5E-10-CC-97-74";
				
				// Errechnen des Hashwertes auf der Datei
				byte[] hashValue=shaM.ComputeHash(data);
				
				// Byte[] in einen HEX-String konvertieren
				string hashString=System.BitConverter.ToString(hashValue);
				
				// Vergleichen der Hashwerte
				return hashString.Equals(strOrigHashString);
			}
		}

		#endregion

		/// <summary>
		/// Disposes the designer container, which holds bindingSourceDateien, before the base
		/// form's own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && this.components!=null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer

		/// <summary>
		/// Builds and lays out the controls. btnEncrypt starts disabled, and the grid's three fixed
		/// columns bind to Nr, InputFileName and OutputFileName of the Dateien table through
		/// bindingSourceDateien.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.pnlHinweise = new System.Windows.Forms.Panel();
			this.lblErlaeuterung1 = new System.Windows.Forms.Label();
			this.lblErlaeuterung2 = new System.Windows.Forms.Label();
			this.pictureBoxRechts = new System.Windows.Forms.PictureBox();
			this.pictureBoxLinks = new System.Windows.Forms.PictureBox();
			this.lblStep1 = new System.Windows.Forms.Label();
			this.lblStep2 = new System.Windows.Forms.Label();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnEncrypt = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemDatei = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemBeenden = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemHilfe = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.dgvDateien = new System.Windows.Forms.DataGridView();
			this.nrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inputFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.outputFileNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSourceDateien = new System.Windows.Forms.BindingSource(this.components);
			this.dsDateien = new DataSetDateien();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblMehrereDateien = new System.Windows.Forms.Label();
			this.lblStep3 = new System.Windows.Forms.Label();
			this.lblStep3Hinweis = new System.Windows.Forms.Label();
			this.pnlHinweise.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).BeginInit();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDateien)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDateien)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDateien)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHinweise
			// 
			this.pnlHinweise.BackColor = System.Drawing.SystemColors.Window;
			this.pnlHinweise.Controls.Add(this.lblErlaeuterung1);
			this.pnlHinweise.Controls.Add(this.lblErlaeuterung2);
			this.pnlHinweise.Controls.Add(this.pictureBoxRechts);
			this.pnlHinweise.Controls.Add(this.pictureBoxLinks);
			this.pnlHinweise.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHinweise.Location = new System.Drawing.Point(0, 24);
			this.pnlHinweise.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pnlHinweise.Name = "pnlHinweise";
			this.pnlHinweise.Size = new System.Drawing.Size(845, 157);
			this.pnlHinweise.TabIndex = 0;
			// 
			// lblErlaeuterung1
			// 
			this.lblErlaeuterung1.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErlaeuterung1.Location = new System.Drawing.Point(221, 3);
			this.lblErlaeuterung1.Name = "lblErlaeuterung1";
			this.lblErlaeuterung1.Size = new System.Drawing.Size(334, 49);
			this.lblErlaeuterung1.TabIndex = 8;
			this.lblErlaeuterung1.Text = "Dieses Verschlüsselungsprogramm ist für verschlüsselte Kommunikation mit der Bravivan vorgesehen.";
			// 
			// lblErlaeuterung2
			// 
			this.lblErlaeuterung2.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblErlaeuterung2.Location = new System.Drawing.Point(221, 53);
			this.lblErlaeuterung2.Name = "lblErlaeuterung2";
			this.lblErlaeuterung2.Size = new System.Drawing.Size(343, 104);
			this.lblErlaeuterung2.TabIndex = 4;
			this.lblErlaeuterung2.Text = resources.GetString("lblErlaeuterung2.Text");
			// 
			// pictureBoxRechts
			// 
			this.pictureBoxRechts.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxRechts.Image")));
			this.pictureBoxRechts.Location = new System.Drawing.Point(584, 3);
			this.pictureBoxRechts.Name = "pictureBoxRechts";
			this.pictureBoxRechts.Size = new System.Drawing.Size(258, 143);
			this.pictureBoxRechts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxRechts.TabIndex = 3;
			this.pictureBoxRechts.TabStop = false;
			// 
			// pictureBoxLinks
			// 
			this.pictureBoxLinks.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLinks.Image")));
			this.pictureBoxLinks.Location = new System.Drawing.Point(4, 3);
			this.pictureBoxLinks.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.pictureBoxLinks.Name = "pictureBoxLinks";
			this.pictureBoxLinks.Size = new System.Drawing.Size(210, 147);
			this.pictureBoxLinks.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxLinks.TabIndex = 0;
			this.pictureBoxLinks.TabStop = false;
			// 
			// lblStep1
			// 
			this.lblStep1.AutoSize = true;
			this.lblStep1.Font = new System.Drawing.Font("Verdana", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStep1.Location = new System.Drawing.Point(3, 195);
			this.lblStep1.Name = "lblStep1";
			this.lblStep1.Size = new System.Drawing.Size(422, 18);
			this.lblStep1.TabIndex = 1;
			this.lblStep1.Text = "Schritt 1: Datei auswählen, die zu verschlüsseln ist";
			// 
			// lblStep2
			// 
			this.lblStep2.AutoSize = true;
			this.lblStep2.Location = new System.Drawing.Point(3, 566);
			this.lblStep2.Name = "lblStep2";
			this.lblStep2.Size = new System.Drawing.Size(334, 17);
			this.lblStep2.TabIndex = 2;
			this.lblStep2.Text = "Schritt 2: Die ausgewählte Datei verschlüsseln";
			// 
			// btnOpen
			// 
			this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btnOpen.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
			this.btnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpen.Location = new System.Drawing.Point(693, 195);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(140, 57);
			this.btnOpen.TabIndex = 3;
			this.btnOpen.Text = "     &Auswählen";
			this.btnOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnEncrypt
			// 
			this.btnEncrypt.Enabled = false;
			this.btnEncrypt.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnEncrypt.Image = ((System.Drawing.Image)(resources.GetObject("btnEncrypt.Image")));
			this.btnEncrypt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEncrypt.Location = new System.Drawing.Point(693, 546);
			this.btnEncrypt.Name = "btnEncrypt";
			this.btnEncrypt.Size = new System.Drawing.Size(140, 57);
			this.btnEncrypt.TabIndex = 4;
			this.btnEncrypt.Text = "&Verschlüsseln";
			this.btnEncrypt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnEncrypt.UseVisualStyleBackColor = true;
			this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Beliebige Dateien (*.*)|*.*";
			this.openFileDialog.FilterIndex = 0;
			this.openFileDialog.Multiselect = true;
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemDatei,
			this.toolStripMenuItemHilfe});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(845, 24);
			this.menuStrip1.TabIndex = 6;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItemDatei
			// 
			this.toolStripMenuItemDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemBeenden});
			this.toolStripMenuItemDatei.Name = "toolStripMenuItemDatei";
			this.toolStripMenuItemDatei.Size = new System.Drawing.Size(46, 20);
			this.toolStripMenuItemDatei.Text = "&Datei";
			// 
			// toolStripMenuItemBeenden
			// 
			this.toolStripMenuItemBeenden.Name = "toolStripMenuItemBeenden";
			this.toolStripMenuItemBeenden.Size = new System.Drawing.Size(120, 22);
			this.toolStripMenuItemBeenden.Text = "&Beenden";
			this.toolStripMenuItemBeenden.Click += new System.EventHandler(this.toolStripMenuItemBeenden_Click);
			// 
			// toolStripMenuItemHilfe
			// 
			this.toolStripMenuItemHilfe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripMenuItemAbout});
			this.toolStripMenuItemHilfe.Name = "toolStripMenuItemHilfe";
			this.toolStripMenuItemHilfe.Size = new System.Drawing.Size(44, 20);
			this.toolStripMenuItemHilfe.Text = "&Hilfe";
			// 
			// toolStripMenuItemAbout
			// 
			this.toolStripMenuItemAbout.Name = "toolStripMenuItemAbout";
			this.toolStripMenuItemAbout.Size = new System.Drawing.Size(108, 22);
			this.toolStripMenuItemAbout.Text = "&Über...";
			this.toolStripMenuItemAbout.Click += new System.EventHandler(this.toolStripMenuItemAbout_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 714);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(845, 22);
			this.statusStrip1.TabIndex = 8;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(12, 17);
			this.toolStripStatusLabel1.Text = "-";
			// 
			// dgvDateien
			// 
			this.dgvDateien.AllowUserToAddRows = false;
			this.dgvDateien.AllowUserToDeleteRows = false;
			alternatingCellStyle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvDateien.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
			this.dgvDateien.AutoGenerateColumns = false;
			this.dgvDateien.BackgroundColor = System.Drawing.SystemColors.ControlLight;
			this.dgvDateien.ColumnHeadersHeight = 25;
			this.dgvDateien.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.nrDataGridViewTextBoxColumn,
			this.inputFileNameDataGridViewTextBoxColumn,
			this.outputFileNameDataGridViewTextBoxColumn});
			this.dgvDateien.DataSource = this.bindingSourceDateien;
			this.dgvDateien.GridColor = System.Drawing.SystemColors.ControlDarkDark;
			this.dgvDateien.Location = new System.Drawing.Point(6, 258);
			this.dgvDateien.Name = "dgvDateien";
			this.dgvDateien.ReadOnly = true;
			this.dgvDateien.RowHeadersVisible = false;
			this.dgvDateien.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgvDateien.ShowEditingIcon = false;
			this.dgvDateien.Size = new System.Drawing.Size(827, 282);
			this.dgvDateien.TabIndex = 9;
			// 
			// nrDataGridViewTextBoxColumn
			// 
			this.nrDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.nrDataGridViewTextBoxColumn.DataPropertyName = "Nr";
			this.nrDataGridViewTextBoxColumn.HeaderText = "Nr.";
			this.nrDataGridViewTextBoxColumn.MinimumWidth = 54;
			this.nrDataGridViewTextBoxColumn.Name = "nrDataGridViewTextBoxColumn";
			this.nrDataGridViewTextBoxColumn.ReadOnly = true;
			this.nrDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.nrDataGridViewTextBoxColumn.ToolTipText = "Datei Nummer...";
			this.nrDataGridViewTextBoxColumn.Width = 54;
			// 
			// inputFileNameDataGridViewTextBoxColumn
			// 
			this.inputFileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.inputFileNameDataGridViewTextBoxColumn.DataPropertyName = "InputFileName";
			this.inputFileNameDataGridViewTextBoxColumn.HeaderText = "Zu verschlüsselnde Datei";
			this.inputFileNameDataGridViewTextBoxColumn.MinimumWidth = 380;
			this.inputFileNameDataGridViewTextBoxColumn.Name = "inputFileNameDataGridViewTextBoxColumn";
			this.inputFileNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.inputFileNameDataGridViewTextBoxColumn.ToolTipText = "Die zu verschlüsselnde Datei";
			this.inputFileNameDataGridViewTextBoxColumn.Width = 380;
			// 
			// outputFileNameDataGridViewTextBoxColumn
			// 
			this.outputFileNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.outputFileNameDataGridViewTextBoxColumn.DataPropertyName = "OutputFileName";
			this.outputFileNameDataGridViewTextBoxColumn.HeaderText = "Name Ergebnisdatei (*.enc)";
			this.outputFileNameDataGridViewTextBoxColumn.MinimumWidth = 380;
			this.outputFileNameDataGridViewTextBoxColumn.Name = "outputFileNameDataGridViewTextBoxColumn";
			this.outputFileNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.outputFileNameDataGridViewTextBoxColumn.ToolTipText = "Name der verschlüsselten Datei (*.enc)";
			// 
			// bindingSourceDateien
			// 
			this.bindingSourceDateien.AllowNew = false;
			this.bindingSourceDateien.DataMember = "Dateien";
			this.bindingSourceDateien.DataSource = this.dsDateien;
			// 
			// dsDateien
			// 
			this.dsDateien.DataSetName = "DataSetDateien";
			this.dsDateien.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(6, 610);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(827, 29);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 10;
			this.progressBar1.Visible = false;
			// 
			// lblMehrereDateien
			// 
			this.lblMehrereDateien.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMehrereDateien.Location = new System.Drawing.Point(3, 219);
			this.lblMehrereDateien.Name = "lblMehrereDateien";
			this.lblMehrereDateien.Size = new System.Drawing.Size(527, 33);
			this.lblMehrereDateien.TabIndex = 13;
			this.lblMehrereDateien.Text = "(Es können bei Bedarf mehrere Dateien gleichzeitig ausgewählt werden. Dazu markieren Sie bei der Dateiauswahl die gewünschten Dateien mit der Strg- oder Shift-Taste.)";
			// 
			// lblStep3
			// 
			this.lblStep3.AutoSize = true;
			this.lblStep3.Location = new System.Drawing.Point(3, 642);
			this.lblStep3.Name = "lblStep3";
			this.lblStep3.Size = new System.Drawing.Size(669, 17);
			this.lblStep3.TabIndex = 14;
			this.lblStep3.Text = "Schritt 3: Die verschlüsselten *.enc und *.key-Dateien an die Bravivan übermitteln";
			// 
			// lblStep3Hinweis
			// 
			this.lblStep3Hinweis.Font = new System.Drawing.Font("Verdana", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStep3Hinweis.Location = new System.Drawing.Point(3, 668);
			this.lblStep3Hinweis.Name = "lblStep3Hinweis";
			this.lblStep3Hinweis.Size = new System.Drawing.Size(830, 33);
			this.lblStep3Hinweis.TabIndex = 17;
			this.lblStep3Hinweis.Text = "Achtung: Dieses Tool übermittelt keine Daten an die Bravivan. Zur Übermittlung der Daten verwenden Sie Ihr E-Mail-Programm und den im Rahmen des jeweiligen Verfahrens angegebenen Meldeweg.";
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(845, 736);
			this.Controls.Add(this.lblStep3Hinweis);
			this.Controls.Add(this.lblStep3);
			this.Controls.Add(this.lblMehrereDateien);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.dgvDateien);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnEncrypt);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.lblStep2);
			this.Controls.Add(this.lblStep1);
			this.Controls.Add(this.pnlHinweise);
			this.Controls.Add(this.menuStrip1);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Verdana", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.Name = "FormMain";
			this.Text = "eCrypt2015 Verschlüsselungs-Tool der Bravivan";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.pnlHinweise.ResumeLayout(false);
			this.pnlHinweise.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRechts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLinks)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvDateien)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceDateien)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsDateien)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
