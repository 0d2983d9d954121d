/*
 * Shows a DataSet supplied by the caller as a pick list of goods, and returns the chosen row's ID
 * and name. The caller sets SeznamZboziDs before showing the form. On Load the form resizes
 * itself, and if the DataSet is set, ReadZbozi copies its first table into the ListView while
 * keeping each row's ID in a parallel ArrayList. The OK handler maps the selected index back
 * through that ArrayList and the item's subitems. It then sets DialogResult, so a modal caller
 * reads ZboziId and NazevZbozi after the dialog closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using NERO.WindowsCE.Interop;
namespace DevInventura
{
	/// <summary>
	/// Dialog pro výběr inventarizovaného zboží.
	/// </summary>
	public class FrmSeznamZbozi : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds each row's ID as an int, in the same order as the ListView items, so an item index
		/// is also an index here; ReadZbozi clears both together to keep them aligned.
		/// </summary>
		private ArrayList _lstZbozi = new ArrayList();
		private System.Windows.Forms.ListView lstSeznamZbozi;
		private System.Windows.Forms.ColumnHeader ID;
		private System.Windows.Forms.ColumnHeader Cislo;
		private System.Windows.Forms.ColumnHeader Nazev;
		private System.Windows.Forms.ColumnHeader Pocet;
		private System.Windows.Forms.Button btnStorno;
		private System.Windows.Forms.Button btnOK;
		private DataSet _SeznamZboziDs;
		public DataSet SeznamZboziDs
		{
			get { return _SeznamZboziDs; }
			set { _SeznamZboziDs = value; }
		}
		private int _ZboziId;
		public int ZboziId
		{
			get { return _ZboziId; }
			set { _ZboziId = value; }
		}
		private string _Nazev;
		public string NazevZbozi
		{
			get { return _Nazev; }
			set { _Nazev = value; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmSeznamZbozi()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.lstSeznamZbozi = new System.Windows.Forms.ListView();
			this.ID = new System.Windows.Forms.ColumnHeader();
			this.Cislo = new System.Windows.Forms.ColumnHeader();
			this.Nazev = new System.Windows.Forms.ColumnHeader();
			this.Pocet = new System.Windows.Forms.ColumnHeader();
			this.btnStorno = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstSeznamZbozi
			// 
			this.lstSeznamZbozi.Columns.Add(this.ID);
			this.lstSeznamZbozi.Columns.Add(this.Cislo);
			this.lstSeznamZbozi.Columns.Add(this.Nazev);
			this.lstSeznamZbozi.Columns.Add(this.Pocet);
			this.lstSeznamZbozi.Dock = System.Windows.Forms.DockStyle.Top;
			this.lstSeznamZbozi.FullRowSelect = true;
			this.lstSeznamZbozi.Location = new System.Drawing.Point(0, 0);
			this.lstSeznamZbozi.Name = "lstSeznamZbozi";
			this.lstSeznamZbozi.Size = new System.Drawing.Size(234, 191);
			this.lstSeznamZbozi.TabIndex = 8;
			this.lstSeznamZbozi.View = System.Windows.Forms.View.Details;
			// 
			// ID
			// 
			this.ID.Text = "ID";
			this.ID.Width = 0;
			// 
			// Cislo
			// 
			this.Cislo.Text = "Číslo";
			this.Cislo.Width = 80;
			// 
			// Nazev
			// 
			this.Nazev.Text = "Název";
			this.Nazev.Width = 90;
			// 
			// Pocet
			// 
			this.Pocet.Text = "Počet";
			this.Pocet.Width = 60;
			// 
			// btnStorno
			// 
			this.btnStorno.Location = new System.Drawing.Point(141, 211);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(90, 50);
			this.btnStorno.TabIndex = 7;
			this.btnStorno.Text = "Storno";
			this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(3, 211);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 50);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// FrmSeznamZbozi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(234, 263);
			this.ControlBox = false;
			this.Controls.Add(this.lstSeznamZbozi);
			this.Controls.Add(this.btnStorno);
			this.Controls.Add(this.btnOK);
			this.Name = "FrmSeznamZbozi";
			this.Text = "Seznam zboží";
			this.Load += new System.EventHandler(this.FrmSeznamZbozi_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Load dialogu a naplnění prázdnými daty.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrmSeznamZbozi_Load(object sender, System.EventArgs e)
		{
			#region Vyplnění dialogu prázdnými daty.
			// Resizing runs before the list is filled; with no DataSet the form opens with an
			// empty list.
			NastavVelikostFormulare();
			if (SeznamZboziDs != null)
				ReadZbozi();
			#endregion
		}

		/// <summary>
		/// Column 0 of each row becomes the item text and an int ID, and every later column becomes
		/// a subitem in column order, so SubItems[n] matches table column n.
		/// </summary>
		private void ReadZbozi()
		{
			try
			{
				//Smažeme záznamy v seznamech.
				lstSeznamZbozi.Items.Clear();
				_lstZbozi.Clear();
				
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				//Naplníme seznam přijatými daty.
				if (SeznamZboziDs.Tables.Count > 0)
				{
					DataTable dataTable = SeznamZboziDs.Tables[0];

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
								// DBNull values from the DataRow pass this check, and their
								// ToString yields empty text.
								if (oItem != null)
									item.SubItems.Add(oItem.ToString());
								else
									item.SubItems.Add("");
							}
							else
							{
								// The conversion comes before the item is added, so a non-numeric
								// or DBNull ID throws; the catch shows the message and rows added
								// earlier stay in the list.
								_lstZbozi.Add(Convert.ToInt32(oItem));
								item.Text = oItem.ToString();
							}
						}
						lstSeznamZbozi.Items.Add(item);						
					}

					if (lstSeznamZbozi.Items.Count > 0)
					{
						this.lstSeznamZbozi.Focus();
						// Preselecting the first row lets OK work without a tap.
						this.lstSeznamZbozi.Items[0].Selected = true;
						this.lstSeznamZbozi.Items[0].Focused = true;
					}
				}
			}
			catch (Exception ex) 
			{
				MessageBox.Show("Chybný parametr. " + ex.Message, "!!! Chyba !!!");
			}

			// Runs after the catch as well, so the wait cursor is reset whether or not loading
			// failed.
			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Nastavení velikosti dialogu
		/// </summary>
		private void NastavVelikostFormulare()
		{
			FullScreen.StartFullScreen(this);

			// Takes 20 pixels off the height after going full screen, e.g. a 320-pixel-high form
			// becomes 300.
			System.Drawing.Size velikostFormulare = new System.Drawing.Size(this.Size.Width, this.Size.Height - 20);
			this.Size = velikostFormulare;
		}

		#region Metody nad tlačítky
		/// <summary>
		/// Metoda reprezentující tlačítko OK.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ListView.SelectedIndexCollection iSelInd = this.lstSeznamZbozi.SelectedIndices;

			// Only the first selected index is used; the break leaves after one pass.
			foreach (int iIndex in iSelInd)
			{
				ZboziId = (int)_lstZbozi[iIndex];
				// SubItems[2] is the row's third column, Nazev.
				NazevZbozi = lstSeznamZbozi.Items[iIndex].SubItems[2].Text;
				break;
			}
			
			//Nastavením DialogResult = OK vrátíme úspěch okna a volající kód provede nějakou akci.
			if (ZboziId != 0)
			{
				// With nothing selected, ZboziId keeps its earlier value, 0 unless the caller set
				// it, and the dialog stays open; assigning DialogResult on a modal form closes it.
				DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// Storno zadání
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnStorno_Click(object sender, System.EventArgs e)
		{
			// Closes the modal form without changing ZboziId or NazevZbozi.
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	}
}
