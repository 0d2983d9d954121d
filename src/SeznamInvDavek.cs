/*
 * Lists inventory batches fetched from the terminal web service and, on confirmation, opens the
 * positions form for the chosen batch. The caller fills the connection and login properties before
 * showing the form. Load points both web service wrappers at the same address and service and runs
 * a version check. It then calls BHTInventuraBox_V2, and ReadInvDavky copies the first table of
 * the result into the ListView, keeping the IDs in a parallel ArrayList. A server error code, a
 * failed check or an exception closes the form during Load. OK reads the batch ID, name and task
 * ID from the selected row, hands them and the same terminalWS instance to FrmInveturaPozice, and
 * returns OK after that form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using CallWebServicesProject;
using NERO.WindowsCE.Interop;
using System.Reflection;
using DevTerminal.Library;

using System.Globalization;
namespace DevInventura
{
	#region Seznam inventárních dávek.
	/// <summary>
	/// Dialog pro výběr inventární dávky.
	/// </summary>
	public class SeznamInvDavek : System.Windows.Forms.Form
	{
		/// <summary>
		/// Batch IDs as ints, in the same order as the ListView items, so a selected index
		/// addresses both.
		/// </summary>
		private ArrayList _listInvDavky = new ArrayList();
		private System.Windows.Forms.ListView lstInvDavky;
		private string m_szCarKod;
		private System.Windows.Forms.Button btnStorno;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ColumnHeader ID;
		private System.Windows.Forms.ColumnHeader Nazev;
		private System.Windows.Forms.ColumnHeader Kontrola;
		private System.Windows.Forms.ColumnHeader PocetPozic;
		/// <summary>
		/// Zero-width column whose text the OK handler converts into nIDTask.
		/// </summary>
		private System.Windows.Forms.ColumnHeader IDTask;
		private int _nInvDavkaId;
		private string m_szHeslo;
		private string m_szUser;
		private int m_nIDUser;
		private int m_nIDBht;
		private int m_nIDTask;
		private int m_nTyp;
		private string m_szSluzba;
		private string m_szIPAdresa;
        /// <summary>
        /// Turns the error codes returned by the service into message text in Load.
        /// </summary>
        private CisChyba m_cisChyba;
		/// <summary>
		/// The same instance is passed to FrmInveturaPozice, so the next form uses the connection
		/// set up in Load.
		/// </summary>
		private TerminalWebService terminalWS = new TerminalWebService();
		private EANKusWebService eanKusWS = new EANKusWebService();
        private ValidVersion m_ValidVersion;
		private System.Windows.Forms.ColumnHeader Inventura;
		private string _NazevInventDavka;
		private CultureInfo _CultureInfo;

		public int InvDavkaId
		{
			get { return _nInvDavkaId; }
			set { _nInvDavkaId = value; }
		}
		public string NazevInDavky
		{
			get { return _NazevInventDavka; }
			set { _NazevInventDavka = value; }
		}
		public string szSluzba
		{
			get {return m_szSluzba; }
			set {m_szSluzba = value; }
		}
		public string szUser
		{
			get {return m_szUser; }
			set {m_szUser = value; }
		}
		public int nIDUser
		{
			get {return m_nIDUser; }
			set {m_nIDUser = value; }
		}
		public int nIDBht
		{
			get {return m_nIDBht; }
			set {m_nIDBht = value; }
		}
		/// <summary>
		/// Set by the caller, then overwritten in OK with the selected row's IDTask value before
		/// being passed on.
		/// </summary>
		public int nIDTask
		{
			get {return m_nIDTask; }
			set {m_nIDTask = value; }
		}
		public int nTyp
		{
			get {return m_nTyp; }
			set {m_nTyp = value; }
		}

		public string szIPAdresa
		{
			get {return m_szIPAdresa; }
			set {m_szIPAdresa = value; }
		}
		public string szHeslo
		{
			get {return m_szHeslo; }
			set {m_szHeslo = value; }
		}
        /// <summary>
        /// Read-only; the instance is created in the constructor.
        /// </summary>
        public CisChyba cisChyba
		{
			get {return m_cisChyba; }
		}
		public CultureInfo CultureInfo
		{
			get { return _CultureInfo; }
			set { _CultureInfo = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SeznamInvDavek()
		{
			try
			{
				m_nIDTask = 0;
				m_szCarKod = "";

                m_cisChyba = new CisChyba();
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstInvDavky = new System.Windows.Forms.ListView();
			this.ID = new System.Windows.Forms.ColumnHeader();
			this.Nazev = new System.Windows.Forms.ColumnHeader();
			this.Kontrola = new System.Windows.Forms.ColumnHeader();
			this.PocetPozic = new System.Windows.Forms.ColumnHeader();
			this.IDTask = new System.Windows.Forms.ColumnHeader();
			this.btnStorno = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.Inventura = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// lstInvDavky
			// 
			this.lstInvDavky.Columns.Add(this.ID);
			this.lstInvDavky.Columns.Add(this.Inventura);
			this.lstInvDavky.Columns.Add(this.Nazev);
			this.lstInvDavky.Columns.Add(this.Kontrola);
			this.lstInvDavky.Columns.Add(this.PocetPozic);
			this.lstInvDavky.Columns.Add(this.IDTask);
			this.lstInvDavky.FullRowSelect = true;
			this.lstInvDavky.Location = new System.Drawing.Point(0, 0);
			this.lstInvDavky.Name = "lstInvDavky";
			this.lstInvDavky.Size = new System.Drawing.Size(234, 202);
			this.lstInvDavky.TabIndex = 5;
			this.lstInvDavky.View = System.Windows.Forms.View.Details;
			// 
			// ID
			// 
			this.ID.Text = "ID";
			this.ID.Width = 0;
			// 
			// Nazev
			// 
			this.Nazev.Text = "Název";
			this.Nazev.Width = 80;
			// 
			// Kontrola
			// 
			this.Kontrola.Text = "Kont.";
			this.Kontrola.Width = 40;
			// 
			// PocetPozic
			// 
			this.PocetPozic.Text = "P. pozic";
			this.PocetPozic.Width = 51;
			// 
			// IDTask
			// 
			this.IDTask.Text = "IDTask";
			this.IDTask.Width = 0;
			// 
			// btnStorno
			// 
			this.btnStorno.Location = new System.Drawing.Point(141, 208);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(90, 50);
			this.btnStorno.TabIndex = 4;
			this.btnStorno.Text = "Storno";
			this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(3, 208);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 50);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// Inventura
			// 
			this.Inventura.Text = "Inv.";
			this.Inventura.Width = 60;
			// 
			// SeznamInvDavek
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(234, 263);
			this.ControlBox = false;
			this.Controls.Add(this.lstInvDavky);
			this.Controls.Add(this.btnStorno);
			this.Controls.Add(this.btnOK);
			this.Name = "SeznamInvDavek";
			this.Text = "Seznam inventárních dávek";
			this.Load += new System.EventHandler(this.SeznamInvDavek_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Načtení dialogu dat a naplnění prázdnými daty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SeznamInvDavek_Load(object sender, System.EventArgs e)
		{
			#region Naplnení datasetu.
			try
			{
				NastavVelikostFormulare();

                #region Ověření správnosti dat a čtení servisy

                //Načteme IP adresu a název služby.
                terminalWS.IPAdress = m_szIPAdresa;
                terminalWS.ServiceName = m_szSluzba;
                // Address and service name are assigned before initialization; eanKusWS gets the
                // same pair.
                terminalWS.InitializeWebService();
                
                //Načteme IP adresu a název služby.
                eanKusWS.IPAdress = m_szIPAdresa;
                eanKusWS.ServiceName = m_szSluzba;
                eanKusWS.InitializeWebService();
                #endregion
                #region Ověření verze programu na čtečce
                //Ověříme, jestli nepotřebujeme update programu.
                m_ValidVersion = new ValidVersion(terminalWS);
                Assembly assembly = Assembly.GetExecutingAssembly();
                // Any result other than 0 or 3 cancels and closes the dialog before the service is
                // queried.
                int iValid = m_ValidVersion.CheckVersion(assembly);
                if (iValid != 0 && iValid != 3)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                
                #endregion

				int nError = 0;
				#region Velké volání procedury BHTInventuraBox
				
				#region Dílčí volání procedury BHTInventuraBox
				//Pomocí procedury BHTInventuraBox načteme seznam inventárních dávek. 
				string szUzivatel = "";
				string szCarKod = "";
				string sInventura = "";
				string szEAN = "";
				string szCislo = "";
				string szNazev = "";
				string sTask = "";
				int nTisk = 0; 
				string szInfo = "";

				int nTyp = 0;
				// This value is passed both by value and by ref in the same call; the by-value
				// copy is taken first, so the service receives 0 in both places.
				int nIDTaskInv = 0;

				int nPolKontroly = 0;
				int nPolKontroly2 = 0;
				double nPolKontroly3 = 0;
				int nPolKontroly4 = 0;
				int nPolKontroly5 = 0;
				int nPolKontroly6 = 0;
				int nPolKontroly7 = 0;
				#endregion

				#region Bhtinventurabox_v2.
				// nIDUser and nIDBht come from the properties the caller set; the literal
				// arguments are passed as they stand.
				DataSet dsInvDavky =
					terminalWS.WebServiceTerminal.BHTInventuraBox_V2(
					nIDUser, nIDBht, nIDTaskInv, 24, 1, 0,
					"", "", "",
					0, "", "", "", "",
					0, 0, 0, 0, 0, 0,
					ref szUzivatel, ref szCarKod, ref szEAN,
					ref szCislo, ref szNazev, ref sInventura, ref sTask,
					ref nTisk, ref szInfo, ref nTyp, ref nIDTaskInv,
					ref nPolKontroly, ref nPolKontroly2,
					ref nPolKontroly3, ref nPolKontroly4, ref nPolKontroly5,
					ref nPolKontroly6, ref nPolKontroly7, ref nError);
				#endregion

				// A nonzero nError shows the CisChyba text and closes the form without filling the
				// list.
				if (nError != 0)
				{
					MessageBox.Show(cisChyba.GetErrText(nError));
					Close();
				}
				else
				{
                    // A null DataSet or Tables leaves the list empty and the form open.
                    if (dsInvDavky != null && dsInvDavky.Tables != null)
                    {
                        //Naplnění datasetu daty.
                        ReadInvDavky(dsInvDavky);
                    }
				}

				#endregion
			}
			catch(Exception ex)
			{
				// Any exception from initialization, the version check, the service call or the
				// fill produces two messages: the exception text, then a fixed no-signal notice.
				MessageBox.Show(ex.Message);
				MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK;

                DialogResult result = MessageBox.Show("Nelze otevřít dialog, protože není signál!!",
                                "CHYBA SPOJENÍ", 
                                messageBoxButtons, 
                                MessageBoxIcon.Exclamation,
                                System.Windows.Forms.MessageBoxDefaultButton.Button2);
				
				// Closing a modal form from Load gives the caller a Cancel result.
				Close();
			}
			#endregion
			
			// Resets the cursor on the error and success paths; the early return after a failed
			// version check does not reach this line.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Nastavení velikosti dialogu
		/// </summary>
		private void NastavVelikostFormulare()
		{
			FullScreen.StartFullScreen(this);

			// Shrinks the form by 20 pixels after going full screen, e.g. a 320-pixel-high form
			// becomes 300.
			System.Drawing.Size velikostFormulare = new System.Drawing.Size(this.Size.Width, this.Size.Height - 20);
			this.Size = velikostFormulare;
		}

		/// <summary>
		/// Naplnění datasetu daty.
		/// </summary>
		/// <param name="dsInvDavky">Data.</param>
		/// <returns></returns>
		private bool ReadInvDavky(DataSet dsInvDavky)
		{
			// Column 0 of each row becomes the item text and an int ID, and later columns become
			// subitems, so SubItems[n] matches table column n. Returns true when all rows loaded;
			// after an exception it shows the message and returns false, and rows added earlier
			// stay in the list.
			try
			{
				//Smažeme záznamy v seznamech.
				lstInvDavky.Items.Clear();
				_listInvDavky.Clear();
			
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Naplníme seznam přijatými daty.
				if (dsInvDavky.Tables.Count > 0)
				{
					DataTable dataTable = dsInvDavky.Tables[0];

					foreach (System.Data.DataRow row in dataTable.Rows)
					{
						System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
						int columnsLength = row.ItemArray.Length;
						
						for (int i = 0; i < columnsLength; i++)
						{
							object oItem = row[i];
							//První sloupec je vždy id!!
							if (i != 0)
							{
								// DBNull values pass this check, and their ToString yields empty
								// text.
								if (oItem != null)
									item.SubItems.Add(oItem.ToString());
								else
									item.SubItems.Add("");
							}
							else
							{
								// The conversion precedes the item text, so a non-numeric or
								// DBNull ID throws before this row's item is added.
								_listInvDavky.Add(Convert.ToInt32(oItem));
								item.Text = oItem.ToString();
							}
						}
						this.lstInvDavky.Items.Add(item);						
					}

					if (lstInvDavky.Items.Count > 0)
					{
						this.lstInvDavky.Focus();
						this.lstInvDavky.Items[0].Selected = true;
						// Preselecting the first row lets OK work without a tap.
						this.lstInvDavky.Items[0].Focused = true;
					}
				}
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return true;
			}
			catch (Exception ex) 
			{
				MessageBox.Show("Chybný parametr. " + ex.Message, "!!! Chyba !!!");
			}
			// Reached only after the catch, so the wait cursor is reset on failure too.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			return false;
		}

		#region Tlačítka.
		/// <summary>
		/// Storno návrat.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStorno_Click(object sender, System.EventArgs e)
		{
			#region Konec dialogu.
			// Leaves InvDavkaId and nIDTask unchanged.
			DialogResult = DialogResult.Cancel;
			#endregion
		}

		/// <summary>
		/// Potvrzení volby dialogu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			#region OK dialogu.
			System.Windows.Forms.ListView.SelectedIndexCollection iSelInd = this.lstInvDavky.SelectedIndices;

			// Only the first selected index is read; the break leaves after one pass.
			foreach (int iIndex in iSelInd)
			{
				InvDavkaId = (int)_listInvDavky[iIndex];
				// SubItems[2] is table column 2, shown under Název; SubItems[1] holds the Inv.
				// column.
				NazevInDavky = lstInvDavky.Items[iIndex].SubItems[2].Text;
				// SubItems[5] is the row's sixth column, IDTask. Empty or non-numeric text throws
				// here, and this handler has no catch.
				nIDTask = Convert.ToInt32(lstInvDavky.Items[iIndex].SubItems[5].Text);
				break;
			}

			//Nastavením DialogResult = OK vrátíme úspěch okna a volající kód provede nějakou akci.
			if (InvDavkaId != 0)
			{
					// Reached only with a nonzero ID; with nothing selected, InvDavkaId keeps its
					// earlier value, 0 unless the caller set it. The positions form gets the same
					// terminalWS plus the login and batch values.
					FrmInveturaPozice frmInveturaPozice = 
						new FrmInveturaPozice(this.terminalWS);
				
					//Musíme si zapamatovat přihlášení, protože je potřebujeme v dalším okně.
					frmInveturaPozice.nIDBht = nIDBht; 
					frmInveturaPozice.nIDUser = nIDUser;
					frmInveturaPozice.nIDTask = nIDTask;
					frmInveturaPozice.IdInventDavka = InvDavkaId;

					// ShowDialog blocks until the positions form closes; a form shown modally is
					// hidden rather than disposed, so it is disposed here.
					frmInveturaPozice.ShowDialog();
					frmInveturaPozice.Dispose();

				// OK is set only after the positions form returns, whatever that form's result.
				DialogResult = DialogResult.OK;
			}
			#endregion		
		}		
		#endregion
	}
	#endregion
}
