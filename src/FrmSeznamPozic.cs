/*
 * A dialog that lists positions from the first table of a caller-supplied DataSet and returns the
 * chosen row's id and name. The caller sets SeznamPozicDs before showing the form. On Load the
 * form resizes itself and fills the list. Each row's first column becomes the item text and is
 * also stored as an int in a parallel list. The other columns become subitems. OK copies the
 * selected row's id and second-column text into PoziceId and NazevPozice, while Storno cancels.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NERO.WindowsCE.Interop;

namespace DevInventura
{
	public class FrmSeznamPozic : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lstSeznamPozic;
		private System.Windows.Forms.ColumnHeader ID;
		private System.Windows.Forms.ColumnHeader Pozice;
		private System.Windows.Forms.ColumnHeader PocetPal;
		private System.Windows.Forms.Button btnStorno;
		private System.Windows.Forms.Button btnOK;
		private System.Data.DataSet _seznamPozicDs;
		private int _poziceId;
		private string _nazevPozice;
        
		protected override void Dispose( bool disposing )
		{
			if( disposing ) if( components != null )
                                components.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
            this.lstSeznamPozic = new System.Windows.Forms.ListView();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.Pozice = new System.Windows.Forms.ColumnHeader();
            this.PocetPal = new System.Windows.Forms.ColumnHeader();
            this.btnStorno = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstSeznamPozic
            // 
            this.lstSeznamPozic.Columns.Add(this.ID);
            this.lstSeznamPozic.Columns.Add(this.Pozice);
            this.lstSeznamPozic.Columns.Add(this.PocetPal);
            this.lstSeznamPozic.Dock = System.Windows.Forms.DockStyle.Top;
            this.lstSeznamPozic.FullRowSelect = true;
            this.lstSeznamPozic.Location = new System.Drawing.Point(0, 0);
            this.lstSeznamPozic.Name = "lstSeznamPozic";
            this.lstSeznamPozic.Size = new System.Drawing.Size(234, 191);
            this.lstSeznamPozic.TabIndex = 8;
            this.lstSeznamPozic.View = System.Windows.Forms.View.Details;
            // 
            // ID
            // 
            this.ID.Text = "ID";
            this.ID.Width = 0;
            // 
            // Pozice
            // 
            this.Pozice.Text = "Pozice";
            this.Pozice.Width = 150;
            // 
            // PocetPal
            // 
            this.PocetPal.Text = "Počet pal.";
            this.PocetPal.Width = 80;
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
            // FrmSeznamPozic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(234, 263);
            this.ControlBox = false;
            this.Controls.Add(this.lstSeznamPozic);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.btnOK);
            this.Name = "FrmSeznamPozic";
            this.Text = "Seznam pozic";
            this.Load += new System.EventHandler(this.FrmSeznamPozic_Load);
            this.ResumeLayout(false);

        }
		public System.Data.DataSet SeznamPozicDs
		{
			get { return _seznamPozicDs; }
			set { _seznamPozicDs = value; }
		}

        public int PoziceId
        {
            get
            {
                return _poziceId;
            }
            set
            {
                _poziceId = value;
            }
        }

        public string NazevPozice
		{
			get { return _nazevPozice; }
			set { _nazevPozice = value; }
		}
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Holds each row's first column as an int, in the same order as the list items, so a
		/// selected index maps straight to its id.
		/// </summary>
		private System.Collections.ArrayList _lstPozice = new ArrayList();
        
		public FrmSeznamPozic()
		{
			InitializeComponent();
		}

		private void FrmSeznamPozic_Load(object sender, System.EventArgs e)
		{
			NastavVelikostFormulare();
			// With no DataSet the list stays empty, so OK closes only if PoziceId was already set
			// to a nonzero value.
			if(SeznamPozicDs != null)
				ReadPozice();
		}
		private void NastavVelikostFormulare()
		{
			FullScreen.StartFullScreen(this);
			// After StartFullScreen the height is reduced by 20 pixels.
			System.Drawing.Size novaVelikost = new System.Drawing.Size(this.Size.Width, this.Size.Height-20);
			this.Size = novaVelikost;    
		}
		private bool ReadPozice()
		{
			try
			{
				lstSeznamPozic.Items.Clear();
				_lstPozice.Clear();
				Cursor.Current = Cursors.WaitCursor;
				if (SeznamPozicDs.Tables.Count > 0)
				{
					DataTable dataTable = SeznamPozicDs.Tables[0];
					foreach(DataRow row in dataTable.Rows)
					{
						int pocetSloupcu = row.ItemArray.Length;
						ListViewItem item = new ListViewItem();
						for (int i = 0; i < pocetSloupcu; ++i) 
						{
							object oItem = row[i];
							if (i == 0) 
							{
								// Convert.ToInt32 throws on DBNull or non-numeric ids. The catch
								// then shows the message and returns false, and rows added before
								// the failure stay listed.
								_lstPozice.Add(System.Convert.ToInt32(oItem));
								item.Text = oItem.ToString();
							}
							else
							{
                                if(oItem != null)
                                    item.SubItems.Add(oItem.ToString());
                                else
                                    item.SubItems.Add("");
							}
						}
						lstSeznamPozic.Items.Add(item);
					}
					if (lstSeznamPozic.Items.Count > 0)
					{
						lstSeznamPozic.Focus();
						// Preselecting the first row lets OK succeed without a tap.
						lstSeznamPozic.Items[0].Selected = true;
						lstSeznamPozic.Items[0].Focused = true;
					}
				}
				Cursor.Current = Cursors.Default;
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Chybný parametr. " + ex.Message, "!!! Chyba !!!");
			}
			Cursor.Current = Cursors.Default;
			return false;
		}

		private void btnStorno_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ListView.SelectedIndexCollection iSelInd = lstSeznamPozic.SelectedIndices;
            foreach (int iIndex in iSelInd)
            {
                // Only the first selected index is used. SubItems[1] needs at least two columns in
                // the table.
                this.PoziceId = (int)_lstPozice[iIndex];
                this.NazevPozice = lstSeznamPozic.Items[iIndex].SubItems[1].Text;
                break;
            }
            // A zero id keeps the dialog open.
            if (this.PoziceId != 0)
                DialogResult = DialogResult.OK;
        }
	}
}
