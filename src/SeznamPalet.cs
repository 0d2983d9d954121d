/*
 * Shows a DataSet supplied by the caller as a list of pallets, and returns the chosen pallet's ID
 * and name. The caller sets SeznamPaletDs before showing the form. Load resizes the form and, if
 * the DataSet is set, ReadPalety fills the ListView from the first table while storing each row's
 * ID in a parallel ArrayList. OK maps the first selected index back to that ID and to the Paleta
 * column text, and closes with OK when the ID is nonzero; Storno closes with Cancel.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using CallWebServicesProject;
using NERO.WindowsCE.Interop;
using DevTerminal.Library;
namespace DevInventura
{
	/// <summary>
	/// Dialog pro výběr palety.
	/// </summary>
	public class SeznamPalet : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lstSeznamPalet;
		private System.Windows.Forms.ColumnHeader ID;
		private System.Windows.Forms.ColumnHeader Paleta;
		private System.Windows.Forms.ColumnHeader PocetZb;
		private System.Windows.Forms.Button btnStorno;
		private System.Windows.Forms.Button btnOK;
		private DataSet _SeznamPaletDs;
		private int _PaletaId;
		private string _Nazev;
		public DataSet SeznamPaletDs
		{
			get { return _SeznamPaletDs; }
			set { _SeznamPaletDs = value; }
		}
		public int PaletaId
		{
			get { return _PaletaId; }
			set { _PaletaId = value; }
		}
		public string NazevPalety
		{
			get { return _Nazev; }
			set { _Nazev = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// IDs in ListView order; cleared together with the items so the indexes stay aligned.
		/// </summary>
		private ArrayList _lstPalety = new ArrayList();

		public SeznamPalet()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Load dialogu a naplnění prázdnými daty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SeznamPalet_Load(object sender, System.EventArgs e)
		{
			#region Vyplnění dialogu prázdnými daty.
			// Resizing runs first; with no DataSet the list stays empty.
			NastavVelikostFormulare();

			if (SeznamPaletDs != null)
				ReadPalety();
			#endregion
		}

		/// <summary>
		/// Nastavení velikosti dialogu
		/// </summary>
		private void NastavVelikostFormulare()
		{
			FullScreen.StartFullScreen(this);

			// Takes 20 pixels off the full-screen height, e.g. a 320-pixel-high form becomes 300.
			System.Drawing.Size velikostFormulare = new System.Drawing.Size(this.Size.Width, this.Size.Height - 20);
			this.Size = velikostFormulare;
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
			this.lstSeznamPalet = new System.Windows.Forms.ListView();
			this.ID = new System.Windows.Forms.ColumnHeader();
			this.Paleta = new System.Windows.Forms.ColumnHeader();
			this.PocetZb = new System.Windows.Forms.ColumnHeader();
			this.btnStorno = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstSeznamPalet
			// 
			this.lstSeznamPalet.Columns.Add(this.ID);
			this.lstSeznamPalet.Columns.Add(this.Paleta);
			this.lstSeznamPalet.Columns.Add(this.PocetZb);
			this.lstSeznamPalet.Dock = System.Windows.Forms.DockStyle.Top;
			this.lstSeznamPalet.FullRowSelect = true;
			this.lstSeznamPalet.Location = new System.Drawing.Point(0, 0);
			this.lstSeznamPalet.Name = "lstSeznamPalet";
			this.lstSeznamPalet.Size = new System.Drawing.Size(234, 191);
			this.lstSeznamPalet.TabIndex = 5;
			this.lstSeznamPalet.View = System.Windows.Forms.View.Details;
			// 
			// ID
			// 
			this.ID.Text = "ID";
			this.ID.Width = 0;
			// 
			// Paleta
			// 
			this.Paleta.Text = "Paleta";
			this.Paleta.Width = 150;
			// 
			// PocetZb
			// 
			this.PocetZb.Text = "Počet zb.";
			this.PocetZb.Width = 80;
			// 
			// btnStorno
			// 
			this.btnStorno.Location = new System.Drawing.Point(141, 210);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(90, 50);
			this.btnStorno.TabIndex = 4;
			this.btnStorno.Text = "Storno";
			this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(3, 210);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 50);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SeznamPalet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(234, 263);
			this.ControlBox = false;
			this.Controls.Add(this.lstSeznamPalet);
			this.Controls.Add(this.btnStorno);
			this.Controls.Add(this.btnOK);
			this.Name = "SeznamPalet";
			this.Text = "Seznam palet";
			this.Load += new System.EventHandler(this.SeznamPalet_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Naplnění datasetu daty.
		/// </summary>
		/// <returns></returns>
		private bool ReadPalety()
		{
			// Column 0 of each row becomes the item text and an int ID, and later columns become
			// subitems, so SubItems[n] matches table column n. Returns true when all rows loaded;
			// after an exception it shows the message and returns false.
			try
			{
				//Smažeme záznamy v seznamech.
				lstSeznamPalet.Items.Clear();
				_lstPalety.Clear();
				
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Naplníme seznam přijatými daty.
				if (SeznamPaletDs.Tables.Count > 0)
				{
					DataTable dataTable = SeznamPaletDs.Tables[0];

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
								// A non-numeric or DBNull ID throws here, before this row's item
								// is added; rows added earlier stay in the list.
								_lstPalety.Add(Convert.ToInt32(oItem));
								item.Text = oItem.ToString();
							}
						}
						lstSeznamPalet.Items.Add(item);						
					}

					if (lstSeznamPalet.Items.Count > 0)
					{
						this.lstSeznamPalet.Focus();
						// Preselecting the first row lets OK work without a tap.
						this.lstSeznamPalet.Items[0].Selected = true;
						this.lstSeznamPalet.Items[0].Focused = true;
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

		#region Metody nad tlačítky dialogu.
		/// <summary>
		/// Metoda reprezentující tlačítko OK.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ListView.SelectedIndexCollection iSelInd =
				lstSeznamPalet.SelectedIndices;

			foreach (int iIndex in iSelInd)
			{
				// Only the first selected index is read; the break leaves after one pass.
				PaletaId = (int)_lstPalety[iIndex];
				// SubItems[1] is table column 1, shown under the Paleta header.
				NazevPalety = lstSeznamPalet.Items[iIndex].SubItems[1].Text;				
				break;
			}

			//Nastavením DialogResult = OK vrátíme úspěch okna a volající kód provede nějakou akci.
			if (PaletaId != 0)
			{
				// With nothing selected, PaletaId keeps its earlier value; while it is 0 the
				// dialog stays open.
				DialogResult = DialogResult.OK;
			}
		}

		private void btnStorno_Click(object sender, System.EventArgs e)
		{
			// Closes the modal form without changing PaletaId or NazevPalety.
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
