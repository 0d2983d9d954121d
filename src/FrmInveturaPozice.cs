using System;
using System.Windows.Forms;
using System.Globalization;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using Scanner.InterfaceDevice;

namespace DevInventura
{
    public class FrmInveturaPozice : Form
    {
        private bool _bNotFocusBox;
        private bool _bNovaPozice;
        private bool _bNovaPaleta;

        private string _pozicePredchozi;

        private DevTerminal.Library.CisChyba m_cisChyba;
        private DevTerminal.Library.ValidVersion m_ValidVersion;
        private CallWebServicesProject.TerminalWebService _wsTerminal;
        private IScanner _scanner;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInfoInv;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPozice;
        private System.Windows.Forms.TextBox txtBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbTypPalety;
        private System.Windows.Forms.Button btnSeznamPozic;
        private System.Windows.Forms.Button btnNeniPaleta;
        private System.Windows.Forms.Button btnPrerusit;
        private System.Windows.Forms.Button btnSeznamPalet;
        private System.Windows.Forms.Button btnNovaPozice;
        private System.Windows.Forms.Button btnNovaPaleta;

        private System.ComponentModel.IContainer components = null;

        public int nIDTask { get; set; }
        public int nIDUser { get; set; }
        public int nIDBht { get; set; }
        public int nTyp { get; set; }
        public int IdInventDavka { get; set; }
        public int nCarKod { get; set; }
        public int IdInvLoto { get; set; }

        public CultureInfo CultureInfo { get; set; }

        public DevTerminal.Library.CisChyba cisChyba
        {
            get
            {
                return m_cisChyba;
            }
        }
        public String szInfo
        {
            get
            {
                return lblInfoInv.Text;
            }
            set
            {
                lblInfoInv.Text = value;
            }
        }
        public String Box
        {
            get
            {
                return txtBox.Text;
            }
        }
        public String Pozice
        {
            get
            {
                return txtPozice.Text;
            }
            set
            {
                txtPozice.Text = value;
            }
        }

        /// <summary>
        /// Each form creates its own scanner object. The device event is registered before this
        /// form's handler is attached.
        /// </summary>
        public FrmInveturaPozice(CallWebServicesProject.TerminalWebService wsTerminal)
        {
            _wsTerminal = wsTerminal;
            m_cisChyba = new DevTerminal.Library.CisChyba();

            InitializeComponent();

            // IdInventDavka starts at 0 and is sent with every server call, so a caller has to set
            // it before the form loads.
            IdInventDavka = 0;
            nCarKod = 0;

            _pozicePredchozi = String.Empty;

            _scanner = Scanner.InterfaceDevice.Scanner.CreateScanner();

            _scanner.RegisteredEventScanner();
            RegisterEventScanner();
        }

        private void RegisterEventScanner()
        {
            _scanner.Done += new ActionReadScannerCodeHandler(_scanner_Done);
        }

        private void UnRegisterEventScanner()
        {
            _scanner.Done -= new ActionReadScannerCodeHandler(_scanner_Done);
        }

        /// <summary>
        /// The pallet buttons start disabled. Only an accepted position enables them, and
        /// txtPozice_GotFocus disables them again.
        /// </summary>
        private void FrmInveturaPozice_Load(object sender, EventArgs e)
        {
            try
            {
                btnSeznamPalet.Enabled = false;
                btnNovaPaleta.Enabled = false;
                btnNeniPaleta.Enabled = false;

                NastavVelikostFormulare();
                NactiDialog();

                // The bar is enabled only after the first server load, so no scan is handled
                // before the form has a position.
                _scanner.EnableBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// After switching to full screen, the form height is reduced by 20 pixels; for example a
        /// height of 320 becomes 300.
        /// </summary>
        private void NastavVelikostFormulare()
        {
            NERO.WindowsCE.Interop.FullScreen.StartFullScreen(this);

            Size newSize = new Size(Size.Width, Size.Height - 20);

            Size = newSize;
        }

        #region NACTENI SE 1. POZICE A NASLEDUJICI PALETY

        /// <summary>
        /// Nacteni pozice a 1. palety
        /// </summary>
        private void NactiDialog()
        {
            // Fetches the next position for this task from the server. It is called on load and
            // after every finished or abandoned pallet.
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                System.Data.DataSet dsTypyPalet;

                // Passes the position loaded last time, which is empty on the first call. The
                // returned DataSet, when present, holds the pallet-type list for the combo.
                dsTypyPalet = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 1, 1, 0, String.Empty, String.Empty, String.Empty, 0, String.Empty, String.Empty, _pozicePredchozi, String.Empty,
                    IdInventDavka, 0, 0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl, ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice,
                    ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                // Any error closes the form. Error 76 closes it without showing a message.
                if (error != 0)
                {
                    if (error != 76)
                        MessageBox.Show(cisChyba.GetErrText(error));

                    Close();
                }
                else
                {
                    if ((dsTypyPalet != null) && (dsTypyPalet.Tables != null) && (dsTypyPalet.Tables.Count > 0))
                    {
                        cbTypPalety.DataSource = dsTypyPalet.Tables[0].DefaultView;
                        cbTypPalety.DisplayMember = "szZkratka";
                        cbTypPalety.ValueMember = "lIDCisBaleni";
                        // The type stays locked until an accepted position comes back without a
                        // pallet, or the user asks for a new position or pallet.
                        cbTypPalety.Enabled = false;
                    }

                    IdInvLoto = idInvLoto;

                    txtPozice.Text = szPozice;
                    // Remembered so the next load can send it back to the server.
                    _pozicePredchozi = szPozice;

                    lblInfoInv.Text = szInfoZbozi;

                    // When the server returns pouzePozice = 1, both "new" buttons stay disabled
                    // for this position.
                    if (pouzePozice == 1)
                    {
                        btnNovaPozice.Enabled = false;
                        btnNovaPaleta.Enabled = false;
                    }
                    else
                    {
                        btnNovaPozice.Enabled = true;
                        btnNovaPaleta.Enabled = true;
                    }

                    txtBox.Text = String.Empty;
                    // Focusing the position field also disables the pallet buttons through
                    // txtPozice_GotFocus.
                    txtPozice.Focus();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region UDALOSTI

        /// <summary>
        /// Scanner callback. It runs the same checks as pressing Enter in the focused field.
        /// </summary>
        private void _scanner_Done(object sender, ActionReadScannerCodeEventArgs e)
        {
            // The bar stays off until the finally block, so a second scan cannot arrive while a
            // server call or a child dialog from this scan is still running.
            _scanner.DisableBar();

            try
            {
                String scannerCode = e.ScannerCode;

                // Which field has focus decides what the scan means. If neither text box is
                // focused, the code is dropped without any message.
                if (txtPozice.Focused)
                {
                    if (!_bNovaPozice)
                        TestPozice(scannerCode);
                    else
                    {
                        TestNovePozice(scannerCode);
                    }
                }
                else if (txtBox.Focused)
                {
                    if (!_bNovaPaleta)
                        TestPaleta(scannerCode);
                    else
                    {
                        // The code goes into the box here because the pallet dialog opened on
                        // success reads PaletaNazev from txtBox.Text, not from the scanned value.
                        txtBox.Text = scannerCode;
                        TestNovaPaleta(scannerCode);
                    }

                    _bNotFocusBox = false;
                }

                // Clears the flag set when a position was accepted; by this point the focus check
                // above has already run, so the flag only lives across one scan.
                if (_bNotFocusBox)
                    _bNotFocusBox = false;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                _scanner.EnableBar();
            }
        }

        #endregion

        #region FUNKCE

        private void TestNovaPaleta(String scannerCode)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                // The pallet is checked against the position in txtPozice. Convert.ToInt32 gives 0
                // when the combo has no selected value.
                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 2, 2, 0, txtPozice.Text, scannerCode,
                    String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, Convert.ToInt32(cbTypPalety.SelectedValue),
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety,
                    ref szZkratkaSkl, ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice,
                    ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                // On a refusal the box is cleared and refocused, so the user can scan again
                // without first deleting the rejected code.
                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));

                    txtBox.Text = String.Empty;
                    txtBox.Focus();
                }
                else
                {
                    // FrmInventuraPalet gets the same scanner instance. Detaching this form's
                    // handler stops both forms from reacting to one scan, and it is attached again
                    // only after the dialog closes.
                    UnRegisterEventScanner();

                    // Set before the dialog is built, so dialog.NovaPaleta is always true on this
                    // path.
                    _bNovaPaleta = true;

                    FrmInventuraPalet dialog = new FrmInventuraPalet(_scanner, _wsTerminal, cisChyba);
                    dialog.nIDBht = nIDBht;
                    dialog.nIDTask = nIDTask;
                    dialog.nIDUser = nIDUser;
                    dialog.nTyp = nTyp;
                    dialog.IdBaleni = Convert.ToInt32(cbTypPalety.SelectedValue);
                    dialog.PoziceNazev = txtPozice.Text;
                    dialog.PaletaNazev = txtBox.Text;
                    dialog.IdInventDavka = IdInventDavka;
                    dialog.NoveZbozi = _bNovaPozice;
                    dialog.NovaPaleta = _bNovaPaleta;

                    // Both results clear the two "new" flags and reload the next position from the
                    // server. The box is emptied only on a non-OK result.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        _bNovaPaleta = false;
                        _bNovaPozice = false;
                        NactiDialog();
                    }
                    else
                    {
                        _bNovaPaleta = false;
                        _bNovaPozice = false;

                        txtBox.Text = String.Empty;
                        NactiDialog();
                    }
                    dialog.Dispose();

                    RegisterEventScanner();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Accepts a position code the server does not yet list. On success the form moves straight
        /// to entering a pallet on that position, with the "new pallet" path armed.
        /// </summary>
        private void TestNovePozice(String scannerCode)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                System.Data.DataSet dsTypyPalet;

                // This is the only call that passes the scanned code as the position. The
                // pallet-type list comes back in the returned DataSet.
                dsTypyPalet = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 1, 2, 0, scannerCode, String.Empty,
                    String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0, 0, 0, 0, 0,
                    ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl, ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice,
                    ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));

                    // The rejected code is wiped so the next scan or Enter starts from an empty
                    // field.
                    txtPozice.Text = String.Empty;
                    txtPozice.Focus();
                }
                else
                {
                    if ((dsTypyPalet != null) && (dsTypyPalet.Tables != null) && (dsTypyPalet.Tables.Count > 0))
                    {
                        cbTypPalety.DataSource = dsTypyPalet.Tables[0].DefaultView;
                        cbTypPalety.DisplayMember = "szZkratka";
                        cbTypPalety.ValueMember = "lIDCisBaleni";
                        // Preselects the type the server returned; a value not in the list leaves
                        // the selection unchanged.
                        cbTypPalety.SelectedValue = IdTypPalety;
                    }

                    txtPozice.Text = scannerCode;

                    // A new position can only hold a new pallet, so the next box entry goes
                    // through TestNovaPaleta.
                    _bNovaPaleta = true;
                    _bNovaPozice = false;
                    _bNotFocusBox = true;

                    btnSeznamPalet.Enabled = true;
                    btnNovaPaleta.Enabled = true;
                    btnNeniPaleta.Enabled = true;

                    txtBox.Focus();
                }

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Test na palety.
        /// </summary>
        private void TestPaleta(String kod)
        {
            // The box is read-only and filled by the server, so a scan is accepted only when it
            // matches the pallet already shown. Any other code is refused before any server call.
            if (txtBox.Text != kod)
            {
                _scanner.ErrorBeep();
                MessageBox.Show("Špatný kód palety");
            }
            else
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 2, 2, 0, txtPozice.Text, kod,
                    String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, Convert.ToInt32(cbTypPalety.SelectedValue),
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    // Same handover as in TestNovaPaleta: the dialog owns the scanner until it
                    // returns.
                    UnRegisterEventScanner();

                    FrmInventuraPalet dialog = new FrmInventuraPalet(_scanner, _wsTerminal, cisChyba);
                    dialog.nIDBht = nIDBht;
                    dialog.nIDTask = nIDTask;
                    dialog.nIDUser = nIDUser;
                    dialog.nTyp = nTyp;
                    dialog.IdBaleni = Convert.ToInt32(cbTypPalety.SelectedValue);
                    dialog.PoziceNazev = txtPozice.Text;
                    dialog.PaletaNazev = txtBox.Text;
                    dialog.IdInventDavka = IdInventDavka;
                    // Passes the current flags. They are cleared below no matter how the dialog
                    // ends.
                    dialog.NoveZbozi = _bNovaPozice;
                    dialog.NovaPaleta = _bNovaPaleta;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        _bNovaPaleta = false;
                        _bNovaPozice = false;
                        NactiDialog();
                    }
                    else
                    {
                        _bNovaPaleta = false;
                        _bNovaPozice = false;

                        txtBox.Text = String.Empty;
                        NactiDialog();
                    }
                    dialog.Dispose();

                    RegisterEventScanner();
                }
            }
        }

        private void TestPozice(String kod)
        {
            // Same rule as for pallets: the scan must repeat the position the server put in the
            // read-only field.
            if (txtPozice.Text != kod)
            {
                _scanner.ErrorBeep();
                MessageBox.Show("Špatný kód pozice");
            }
            else
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 2, 1, 0, kod, String.Empty,
                    String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0, 0,
                    0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta,
                    ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    // An empty pallet from the server means the position has none yet. The type
                    // may then be chosen, and the next box entry is treated as a new pallet.
                    if (string.IsNullOrEmpty(szPaleta))
                        cbTypPalety.Enabled = true;

                    cbTypPalety.SelectedValue = IdTypPalety;
                    txtBox.Text = szPaleta;

                    // Marks that focus was moved to the box by this code rather than by the user.
                    // _scanner_Done clears it after the scan.
                    _bNotFocusBox = true;

                    btnSeznamPalet.Enabled = true;
                    btnNovaPaleta.Enabled = true;
                    btnNeniPaleta.Enabled = true;

                    // Focus moves before _bNovaPaleta is set. Nothing here reads that flag until
                    // the next key or scan.
                    txtBox.Focus();

                    // Decides which path the next box entry takes: TestPaleta for an existing
                    // pallet, TestNovaPaleta for a new one.
                    if (string.IsNullOrEmpty(szPaleta))
                        _bNovaPaleta = true;
                    else
                    {
                        _bNovaPaleta = false;
                    }
                }
            }
        }

        #endregion FUNKCE

        /// <summary>
        /// Lets the user pick a position from a server list instead of scanning. A chosen position
        /// replaces the form contents.
        /// </summary>
        private void btnSeznamPozic_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                // The pallet buttons are disabled before the call, whether it succeeds or fails.
                btnNeniPaleta.Enabled = false;
                btnNovaPaleta.Enabled = false;

                System.Data.DataSet dsPozice = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 25, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety,
                    ref szZkratkaSkl, ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice,
                    ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    // seznam pozic
                    FrmSeznamPozic frmSeznamPozic = new FrmSeznamPozic();
                    frmSeznamPozic.SeznamPozicDs = dsPozice;
                    // With a position picked, a second call loads its details by PoziceId.
                    // Cancelling keeps the current entries, refocuses the position field and
                    // enables the pallet list.
                    if (frmSeznamPozic.ShowDialog() == DialogResult.OK)
                    {
                        // zobrazime data o pozici
                        System.Data.DataSet dsPozice2 = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 19, 2, 0, txtPozice.Text,
                            txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                            frmSeznamPozic.PoziceId, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                                ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety,
                                ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                        if (error != 0)
                            MessageBox.Show(cisChyba.GetErrText(error));
                        else
                        {
                            // The form is cleared before the new data is filled in, so no earlier
                            // pallet stays in the box.
                            ClearForm();

                            if ((dsPozice2 != null) && (dsPozice2.Tables != null) && (dsPozice2.Tables.Count > 0))
                            {
                                cbTypPalety.DataSource = dsPozice2.Tables[0].DefaultView;
                                cbTypPalety.DisplayMember = "szZkratka";
                                cbTypPalety.ValueMember = "lIDCisBaleni";
                                cbTypPalety.SelectedValue = IdTypPalety;
                                cbTypPalety.Enabled = false;
                            }

                            IdInvLoto = idInvLoto;

                            txtPozice.Text = szPozice;
                            _pozicePredchozi = szPozice;

                            lblInfoInv.Text = szInfoZbozi;
                            _bNovaPozice = false;
                            txtPozice.Focus();
                            // Disabled after the focus change, so it stays off even though
                            // GotFocus already cleared the other pallet buttons.
                            btnSeznamPalet.Enabled = false;
                        }
                    }
                    else
                    {
                        txtPozice.Focus();
                        btnSeznamPalet.Enabled = true;
                    }
                    frmSeznamPozic.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Lets the user pick a pallet on the current position from a server list.
        /// </summary>
        private void btnSeznamPalet_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                System.Data.DataSet dsPalety = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 26, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty,
                    IdInventDavka, 0, 0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety,
                    ref szZkratkaSkl, ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta,
                    ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    SeznamPalet frmSeznamPalet = new SeznamPalet();
                    frmSeznamPalet.SeznamPaletDs = dsPalety;
                    // The chosen pallet is loaded by PaletaId. An error from this second call
                    // closes the whole form.
                    if (frmSeznamPalet.ShowDialog() == DialogResult.OK)
                    {
                        _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 19, 1, 0, txtPozice.Text,
                            txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                            frmSeznamPalet.PaletaId, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl, ref szNazevCoo,
                                ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice, ref IdTypPalety, ref dTara,
                                ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                        if (error != 0)
                        {
                            MessageBox.Show(cisChyba.GetErrText(error));
                            this.Close();
                        }
                        else
                        {
                            txtBox.Text = szPaleta;
                            // Hak na combobox
                            cbTypPalety.SelectedValue = IdTypPalety;

                            txtBox.Focus();
                        }
                    }
                    else
                    {
                        txtBox.Focus();
                    }
                    frmSeznamPalet.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reports the pallet as not present. Error 75 is not shown as an error but as a Yes/No
        /// question.
        /// </summary>
        private void btnNeniPaleta_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 16, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error == 75)
                {
                    MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                    // The default button is No, so pressing Enter on the prompt starts a new
                    // pallet instead of reloading the next position.
                    DialogResult result = MessageBox.Show(cisChyba.GetErrText(error), "Inventura boxu",
                        buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        NactiDialog();
                    }
                    else
                    {
                        NactiNovouPaletu();
                    }
                }
                else if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    txtBox.Text = szPaleta;
                    cbTypPalety.SelectedValue = IdTypPalety;

                    txtBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server to start a new position. On success both fields are cleared and both
        /// flags are set, so the next position entry goes through TestNovePozice.
        /// </summary>
        private void btnNovaPozice_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                // The type combo is unlocked and "Není pal." is disabled before the server
                // answers; an error does not undo this.
                cbTypPalety.Enabled = true;
                btnNeniPaleta.Enabled = false;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 17, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    ClearForm();

                    _bNovaPozice = true;
                    _bNovaPaleta = true;

                    txtPozice.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Ends the stock-taking only after the server accepts it. On an error the form stays open.
        /// </summary>
        private void btnPrerusit_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 8, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    // Setting DialogResult closes a modally shown form with Cancel.
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks the server for a new pallet on the current position. The type it returns is
        /// preselected and the next box entry goes through TestNovaPaleta.
        /// </summary>
        private void btnNovaPaleta_Click(object sender, EventArgs e)
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                cbTypPalety.Enabled = true;
                btnNeniPaleta.Enabled = false;

                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 18, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();

                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    txtBox.Text = String.Empty;
                    cbTypPalety.SelectedValue = IdTypPalety;

                    _bNovaPaleta = true;
                    txtBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Setting SelectedValue to 0 selects nothing unless the list has a row with that id.
        /// </summary>
        private void ClearForm()
        {
            txtPozice.Text = String.Empty;
            txtBox.Text = String.Empty;
            cbTypPalety.SelectedValue = 0;
        }

        /// <summary>
        /// Turns the bar off and detaches both the device event and this form's handler, so a form
        /// that has been closed gets no more scans.
        /// </summary>
        private void FrmInveturaPozice_Closed(object sender, EventArgs e)
        {
            _scanner.DisableBar();
            _scanner.UnRegisteredEventScanner();

            UnRegisterEventScanner();
        }

        /// <summary>
        /// Enter in the field runs the same check as a scan.
        /// </summary>
        private void txtPozice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (!_bNovaPozice)
                        TestPozice(txtPozice.Text);
                    else
                    {
                        TestNovePozice(txtPozice.Text);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Enter in the box runs the same check as a scan. The flag picks between an existing and a
        /// new pallet.
        /// </summary>
        private void txtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                try
                {
                    if (!_bNovaPaleta)
                        TestPaleta(txtBox.Text);
                    else
                    {
                        TestNovaPaleta(txtBox.Text);
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Pallet actions are allowed only after a position has been accepted, so they are turned
        /// off whenever focus returns to the position field.
        /// </summary>
        private void txtPozice_GotFocus(object sender, EventArgs e)
        {
            btnSeznamPalet.Enabled = false;
            btnNeniPaleta.Enabled = false;
            btnNovaPaleta.Enabled = false;
        }

        /// <summary>
        /// Used when the user answers No to the error-75 prompt. It repeats what the "Nová paleta"
        /// button does.
        /// </summary>
        private void NactiNovouPaletu()
        {
            try
            {
                Int32 error = 0;
                String szInfoZbozi = "";
                String szPozice = "";
                String szPaleta = "";
                String szUkol = "";
                String szZkrTypPalety = "";
                String szZkratkaSkl = "";
                String szNazevCoo = "";
                Int32 iMnozstvi = 0;
                String szVnitrniCarKod = "";
                Int32 pouzePozice = 0;
                Int32 pouzePaleta = 0;

                Int32 lID_AreaZone_pozice = 0;
                Int32 IdTypPalety = 0;
                Double dTara = 0;
                Int32 idInvLoto = 0;
                Int32 lID_AreaZone_zbozi = 0;
                Int32 carKod = 0;
                Int32 iPomocna = 0;

                cbTypPalety.Enabled = true;
                btnNeniPaleta.Enabled = false;
                _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 18, 1, 0, txtPozice.Text,
                    txtBox.Text, String.Empty, 0, String.Empty, String.Empty, String.Empty, String.Empty, IdInventDavka, 0,
                    0, 0, 0, 0, ref szInfoZbozi, ref szPozice, ref szPaleta, ref szUkol, ref szZkrTypPalety, ref szZkratkaSkl,
                    ref szNazevCoo, ref iMnozstvi, ref szVnitrniCarKod, ref pouzePozice, ref pouzePaleta, ref lID_AreaZone_pozice,
                    ref IdTypPalety, ref dTara, ref idInvLoto, ref lID_AreaZone_zbozi, ref carKod, ref iPomocna, ref error);

                if (error != 0)
                {
                    _scanner.ErrorBeep();
                    MessageBox.Show(cisChyba.GetErrText(error));
                }
                else
                {
                    txtBox.Text = String.Empty;
                    cbTypPalety.SelectedValue = IdTypPalety;
                    _bNovaPaleta = true;
                    txtBox.Focus();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblInfoInv = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPozice = new System.Windows.Forms.TextBox();
            this.txtBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbTypPalety = new System.Windows.Forms.ComboBox();
            this.btnSeznamPozic = new System.Windows.Forms.Button();
            this.btnNeniPaleta = new System.Windows.Forms.Button();
            this.btnPrerusit = new System.Windows.Forms.Button();
            this.btnSeznamPalet = new System.Windows.Forms.Button();
            this.btnNovaPozice = new System.Windows.Forms.Button();
            this.btnNovaPaleta = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 99);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 15);
            this.label1.Text = "Paleta";
            // 
            // lblInfoInv
            // 
            this.lblInfoInv.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInfoInv.ForeColor = System.Drawing.Color.DarkRed;
            this.lblInfoInv.Location = new System.Drawing.Point(0, 0);
            this.lblInfoInv.Name = "lblInfoInv";
            this.lblInfoInv.Size = new System.Drawing.Size(234, 63);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(3, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 22);
            this.label6.Text = "Pozice";
            // 
            // txtPozice
            // 
            this.txtPozice.AcceptsTab = true;
            this.txtPozice.Location = new System.Drawing.Point(70, 70);
            this.txtPozice.Name = "txtPozice";
            this.txtPozice.ReadOnly = true;
            this.txtPozice.Size = new System.Drawing.Size(161, 23);
            this.txtPozice.TabIndex = 9;
            this.txtPozice.GotFocus += new System.EventHandler(this.txtPozice_GotFocus);
            this.txtPozice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPozice_KeyPress);
            // 
            // txtBox
            // 
            this.txtBox.AcceptsTab = true;
            this.txtBox.Location = new System.Drawing.Point(70, 95);
            this.txtBox.Name = "txtBox";
            this.txtBox.ReadOnly = true;
            this.txtBox.Size = new System.Drawing.Size(161, 23);
            this.txtBox.TabIndex = 10;
            this.txtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBox_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 124);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 20);
            this.label2.Text = "Typ pal.";
            // 
            // cbTypPalety
            // 
            this.cbTypPalety.Location = new System.Drawing.Point(70, 121);
            this.cbTypPalety.Name = "cbTypPalety";
            this.cbTypPalety.Size = new System.Drawing.Size(100, 23);
            this.cbTypPalety.TabIndex = 12;
            // 
            // btnSeznamPozic
            // 
            this.btnSeznamPozic.Location = new System.Drawing.Point(3, 151);
            this.btnSeznamPozic.Name = "btnSeznamPozic";
            this.btnSeznamPozic.Size = new System.Drawing.Size(98, 29);
            this.btnSeznamPozic.TabIndex = 13;
            this.btnSeznamPozic.Text = "Seznam pozic";
            this.btnSeznamPozic.Click += new System.EventHandler(this.btnSeznamPozic_Click);
            // 
            // btnNeniPaleta
            // 
            this.btnNeniPaleta.Location = new System.Drawing.Point(3, 189);
            this.btnNeniPaleta.Name = "btnNeniPaleta";
            this.btnNeniPaleta.Size = new System.Drawing.Size(98, 29);
            this.btnNeniPaleta.TabIndex = 14;
            this.btnNeniPaleta.Text = "Není pal.";
            this.btnNeniPaleta.Click += new System.EventHandler(this.btnNeniPaleta_Click);
            // 
            // btnPrerusit
            // 
            this.btnPrerusit.Location = new System.Drawing.Point(3, 227);
            this.btnPrerusit.Name = "btnPrerusit";
            this.btnPrerusit.Size = new System.Drawing.Size(98, 29);
            this.btnPrerusit.TabIndex = 15;
            this.btnPrerusit.Text = "Přerušit";
            this.btnPrerusit.Click += new System.EventHandler(this.btnPrerusit_Click);
            // 
            // btnSeznamPalet
            // 
            this.btnSeznamPalet.Location = new System.Drawing.Point(133, 150);
            this.btnSeznamPalet.Name = "btnSeznamPalet";
            this.btnSeznamPalet.Size = new System.Drawing.Size(98, 29);
            this.btnSeznamPalet.TabIndex = 16;
            this.btnSeznamPalet.Text = "Seznam palet";
            this.btnSeznamPalet.Click += new System.EventHandler(this.btnSeznamPalet_Click);
            // 
            // btnNovaPozice
            // 
            this.btnNovaPozice.Location = new System.Drawing.Point(133, 189);
            this.btnNovaPozice.Name = "btnNovaPozice";
            this.btnNovaPozice.Size = new System.Drawing.Size(98, 29);
            this.btnNovaPozice.TabIndex = 17;
            this.btnNovaPozice.Text = "Nová pozice";
            this.btnNovaPozice.Click += new System.EventHandler(this.btnNovaPozice_Click);
            // 
            // btnNovaPaleta
            // 
            this.btnNovaPaleta.Location = new System.Drawing.Point(133, 227);
            this.btnNovaPaleta.Name = "btnNovaPaleta";
            this.btnNovaPaleta.Size = new System.Drawing.Size(98, 29);
            this.btnNovaPaleta.TabIndex = 18;
            this.btnNovaPaleta.Text = "Nová paleta";
            this.btnNovaPaleta.Click += new System.EventHandler(this.btnNovaPaleta_Click);
            // 
            // FrmInveturaPozice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(234, 263);
            this.ControlBox = false;
            this.Controls.Add(this.btnNovaPaleta);
            this.Controls.Add(this.btnNovaPozice);
            this.Controls.Add(this.btnSeznamPalet);
            this.Controls.Add(this.btnPrerusit);
            this.Controls.Add(this.btnNeniPaleta);
            this.Controls.Add(this.btnSeznamPozic);
            this.Controls.Add(this.cbTypPalety);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInfoInv);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtPozice);
            this.Controls.Add(this.txtBox);
            this.MinimizeBox = false;
            this.Name = "FrmInveturaPozice";
            this.Text = "Inventura - Pozice";
            this.Load += new System.EventHandler(this.FrmInveturaPozice_Load);
            this.Closed += new System.EventHandler(this.FrmInveturaPozice_Closed);
            this.ResumeLayout(false);
        }
    }
}
