/*
 * Shows the parameters of an inventory item in a list and lets the user fill each one by scanning
 * or typing. Each value goes to the terminal web service method BHTInventuraBox_V2, and the list
 * is redrawn from the DataSet it returns. The caller sets the public properties, including
 * DsParametry for the first list, before showing the form; Load fills the list and turns on the
 * scanner bar. Selecting a row stores its IDs, name and value in private fields, which every later
 * service call sends along. IsNoveZbozi picks the mode value sent at each step and how the first
 * unfinished row is found.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using CallWebServicesProject;
using DevTerminal.Library;
using Microsoft.WindowsCE.Forms;
using Scanner.InterfaceDevice;
using System.ComponentModel;

namespace DevInventura
{
    /// <summary>
    /// Parametry
    /// </summary>
    public class FrmParametry : Form
    {
        #region [ Private variables ] 

        private Button btnOK;
        /// <summary>
        /// Columns in order are: hidden ID, parameter name, value, hidden ID, and the required
        /// flag. The two ID columns have width 0, but their text is still read back in
        /// listParametry_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ListView listParametry;
        private System.Windows.Forms.ColumnHeader lIDCteckaParam;
        private System.Windows.Forms.ColumnHeader Parametr;
        private System.Windows.Forms.ColumnHeader Hodnota;
        private System.Windows.Forms.ColumnHeader IDCisParam;
        private System.Windows.Forms.ColumnHeader Povinost;

        private System.Windows.Forms.TextBox txtCarKod;
        private System.Windows.Forms.Label lblParametr;
        private System.Windows.Forms.Button btnKonec;
        private Button btnPotvrditVse;
        private Button btnKeyboard;

        private InputPanel klavesnice;

        //readed parameter of the code
        private string _nazevParametr;
        /// <summary>
        /// Taken from the selected row's first column and sent with every service call. It stays 0
        /// until a row is selected.
        /// </summary>
        private int _idCteckaParametru;

        /// <summary>
        /// Value of the selected row, copied into txtCarKod so the user sees what is already
        /// stored.
        /// </summary>
        private string _hodnotaParametru;
        /// <summary>
        /// Taken from the selected row's fourth column and sent with every service call. It stays 0
        /// until a row is selected.
        /// </summary>
        private int _idCisParametru;

        /// <summary>
        /// Supplied by the caller. Every call to the server goes through its WebServiceTerminal
        /// member.
        /// </summary>
        private TerminalWebService _wsTerminal;
        /// <summary>
        /// The Done event is subscribed in the constructor and removed in FrmParametry_Closed. The
        /// handlers turn the bar off during a service call and back on afterwards.
        /// </summary>
        private IScanner _scanner;
        /// <summary>
        /// Turns a nonzero error number returned by the service into the text shown to the user.
        /// </summary>
        private CisChyba cisChyba;

        #endregion

        /// <summary>
        /// Disposes the designer container when disposing, then lets the base Form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires the handlers. Load and Closed, hooked at the end, start
        /// and stop the scanner and input panel work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.listParametry = new System.Windows.Forms.ListView();
            this.lIDCteckaParam = new System.Windows.Forms.ColumnHeader();
            this.Parametr = new System.Windows.Forms.ColumnHeader();
            this.Hodnota = new System.Windows.Forms.ColumnHeader();
            this.IDCisParam = new System.Windows.Forms.ColumnHeader();
            this.Povinost = new System.Windows.Forms.ColumnHeader();
            this.txtCarKod = new System.Windows.Forms.TextBox();
            this.lblParametr = new System.Windows.Forms.Label();
            this.btnKonec = new System.Windows.Forms.Button();
            this.btnPotvrditVse = new System.Windows.Forms.Button();
            this.btnKeyboard = new System.Windows.Forms.Button();
            this.klavesnice = new Microsoft.WindowsCE.Forms.InputPanel();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(3, 228);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(83, 32);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // listParametry
            // 
            this.listParametry.Columns.Add(this.lIDCteckaParam);
            this.listParametry.Columns.Add(this.Parametr);
            this.listParametry.Columns.Add(this.Hodnota);
            this.listParametry.Columns.Add(this.IDCisParam);
            this.listParametry.Columns.Add(this.Povinost);
            this.listParametry.FullRowSelect = true;
            this.listParametry.Location = new System.Drawing.Point(3, 3);
            this.listParametry.Name = "listParametry";
            this.listParametry.Size = new System.Drawing.Size(228, 122);
            this.listParametry.TabIndex = 9;
            this.listParametry.View = System.Windows.Forms.View.Details;
            this.listParametry.SelectedIndexChanged += new System.EventHandler(this.listParametry_SelectedIndexChanged);
            // 
            // lIDCteckaParam
            // 
            this.lIDCteckaParam.Text = "lIDCteckaParam";
            this.lIDCteckaParam.Width = 0;
            // 
            // Parametr
            // 
            this.Parametr.Text = "Parametr";
            this.Parametr.Width = 70;
            // 
            // Hodnota
            // 
            this.Hodnota.Text = "Hodnota";
            this.Hodnota.Width = 120;
            // 
            // IDCisParam
            // 
            this.IDCisParam.Text = "IDCisParam";
            this.IDCisParam.Width = 0;
            // 
            // Povinost
            // 
            this.Povinost.Text = "Pov.";
            this.Povinost.Width = 35;
            // 
            // txtCarKod
            // 
            this.txtCarKod.Location = new System.Drawing.Point(3, 163);
            this.txtCarKod.Name = "txtCarKod";
            this.txtCarKod.Size = new System.Drawing.Size(228, 23);
            this.txtCarKod.TabIndex = 8;
            this.txtCarKod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarKod_KeyPress);
            // 
            // lblParametr
            // 
            this.lblParametr.Location = new System.Drawing.Point(3, 128);
            this.lblParametr.Name = "lblParametr";
            this.lblParametr.Size = new System.Drawing.Size(228, 35);
            this.lblParametr.Text = "Naskenujte parametr (Vybraný parametr)";
            // 
            // btnKonec
            // 
            this.btnKonec.Location = new System.Drawing.Point(148, 228);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(83, 32);
            this.btnKonec.TabIndex = 7;
            this.btnKonec.Text = "Konec";
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // btnPotvrditVse
            // 
            this.btnPotvrditVse.Location = new System.Drawing.Point(148, 191);
            this.btnPotvrditVse.Name = "btnPotvrditVse";
            this.btnPotvrditVse.Size = new System.Drawing.Size(83, 31);
            this.btnPotvrditVse.TabIndex = 12;
            this.btnPotvrditVse.Text = "Potvrdit vše";
            this.btnPotvrditVse.Click += new System.EventHandler(this.btnPotvrditVse_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(3, 191);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(33, 31);
            this.btnKeyboard.TabIndex = 14;
            this.btnKeyboard.Text = "K";
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // FrmParametry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(234, 263);
            this.ControlBox = false;
            this.Controls.Add(this.btnKeyboard);
            this.Controls.Add(this.btnPotvrditVse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.listParametry);
            this.Controls.Add(this.txtCarKod);
            this.Controls.Add(this.lblParametr);
            this.Controls.Add(this.btnKonec);
            this.Name = "FrmParametry";
            this.Text = "Parametry";
            this.Load += new System.EventHandler(this.FrmParametry_Load);
            this.Closed += new System.EventHandler(this.FrmParametry_Closed);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties

        /// <summary>
        /// When true, the service calls send modes 2, 4 and 8 instead of 1, 3 and 6. Rows count as
        /// unfinished when their fifth column is not "OK", and Potvrdit vše is disabled at Load.
        /// </summary>
        public bool IsNoveZbozi { get; set; }

        /// <summary>
        /// nIDUser, nIDBht, nIDTask, IdInventDavka, PoziceNazev, PaletaNazev, IdZboziUse and
        /// IdInvLotoUse are set by the caller and passed unchanged into every BHTInventuraBox_V2
        /// call.
        /// </summary>
        public int nIDTask { get; set; }

        public int nIDUser { get; set; }

        public int nIDBht { get; set; }

        public int nTyp { get; set; }

        public int IdInventDavka { get; set; }

        public int nCarKod { get; set; }

        public int IdBaleni { get; set; }

        public string PoziceNazev { get; set; }

        public string PaletaNazev { get; set; }        

        /// <summary>
        /// When non-null at Load, it fills the first list. Each service call replaces it with the
        /// returned DataSet, and ReadParametry reads only its first table.
        /// </summary>
        public DataSet DsParametry { get; set; }

        public int IdZboziUse { get; set; }

        public int IdInvLotoUse { get; set; }

        public CultureInfo CultureInfo { get; set; }

        #endregion
        private IContainer components = null;

        #region Constructor

        /// <summary>
        /// InitializeComponent runs before any control is touched. The scanner subscription made
        /// here is paired with the removal in FrmParametry_Closed.
        /// </summary>
        public FrmParametry(IScanner scanner, TerminalWebService wsTerminal, CisChyba cisChyba)
        {
            _wsTerminal = wsTerminal;
            this.cisChyba = cisChyba;

            InitializeComponent();

            _scanner = scanner;
            RegisterEventScanner();
        }

        #endregion

        #region private variables
        /// <summary>
        /// Last selected row index, -1 until the user or ReadParametry selects a row. ReadParametry
        /// falls back to it when no unfinished row is found.
        /// </summary>
        ArrayList _lstParametry = new ArrayList();
        int _indexList = -1;
        #endregion private variables

        #region private methods
        
        private void RegisterEventScanner()
        {
            _scanner.Done += new ActionReadScannerCodeHandler(_scanner_Done);
        }

        /// <summary>
        /// A new delegate can remove the handler because delegates to the same method on the same
        /// instance compare equal.
        /// </summary>
        private void UnRegisterEventScanner()
        {
            //unregister event            
            _scanner.Done -= new ActionReadScannerCodeHandler(_scanner_Done);
        }

        /// <summary>
        /// Any exception during setup shows its message and closes the form.
        /// </summary>
        private void FrmParametry_Load(object sender, EventArgs e)
        {
            try
            {
                //set height of the form
                NastavVelikostFormulare();

                // The soft input panel starts hidden. The K button toggles it.
                klavesnice.Enabled = false;
                
                // Without an initial DataSet, the list stays empty until the first service call
                // returns one.
                if (DsParametry != null)
                {
                    ReadParametry();
                }

                if (IsNoveZbozi)
                    btnPotvrditVse.Enabled = false;

                // The caller's scan handler left the bar off; a scan here sends the value.
                _scanner.EnableBar();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Close();
            }
        }

        /// <summary>
        /// Goes full screen first, then cuts 20 pixels from the height; a height of 320 becomes
        /// 300, and the width is unchanged.
        /// </summary>
        private void NastavVelikostFormulare()
        {
            //odstraneni taskbar
            NERO.WindowsCE.Interop.FullScreen.StartFullScreen(this);
            Size parentSize = new Size(Size.Width, Size.Height - 20);
            Size = parentSize;
        }

        #region working with scanner, if document is reading from OxOut  mobile

        /// <summary>
        /// Sends the scanned code for the selected parameter: mode 1 normally, mode 2 for new
        /// goods. On success the list is rebuilt from the returned DataSet. The finally block turns
        /// the bar back on after success, after a service error that returns early, and after an
        /// exception.
        /// </summary>
        private void _scanner_Done(object sender, ActionReadScannerCodeEventArgs e)
        {
            try
            {
                //disable scanner
                _scanner.DisableBar();

                txtCarKod.Text = e.ScannerCode;
                
                // These locals exist only to satisfy the ref parameters. Only errorNumber and the
                // returned DataSet are used afterwards.
                int errorNumber = 0;
                string strOutLogin = "";
                string strInFirmName = "";
                string strInGestCode = "";
                string strOutFirmName = "";
                string strOutUserName = "";
                string strOutGestName = "";
                string strOutLocations = "";
                int nOutIGestCount = 0;
                string strOutDefaultCarCode = "";
                int nMWSIsInterni = 0;
                int nOutFirmCount = 0;
                int nOutWareHouseCount = 0;
                int nOutGestCount = 0;
                double dOutValue = 0;
                int nOutIdFirm = 0;
                int nOutIDWareHouse = 0;
                int nOutIdGestBalik = 0;
                int nOutValue = 0;
                if (!IsNoveZbozi)
                {
                    DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 1, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", e.ScannerCode, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                        , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                    // DsParametry has already been replaced by the call's result, but the list is
                    // not redrawn, so the rows on screen stay as they were.
                    if (errorNumber != 0)
                    {
                        _scanner.ErrorBeep();
                        MessageBox.Show(cisChyba.GetErrText(errorNumber));
                        txtCarKod.Focus();
                        return;
                    }

                    if (errorNumber == 0)
                    {
                        ReadParametry();
                    }
                }
                else if (IsNoveZbozi)
                {
                    DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 2, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", e.ScannerCode, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                        , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                    if (errorNumber != 0)
                    {
                        _scanner.ErrorBeep();
                        MessageBox.Show(cisChyba.GetErrText(errorNumber));
                        txtCarKod.Focus();
                        return;
                    }

                    if (errorNumber == 0)
                    {
                        ReadParametry();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a lost connection, shows the exception text and then the
                // no-signal warning. The list is left unchanged.
                MessageBox.Show(ex.Message);
                MessageBox.Show("Není signál. Nelze zpracovat naskenovaný kód.", "CHYBA SPOJENÍ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
            finally
            {
                _scanner.EnableBar();
            }
        }

        #endregion

        /// <summary>
        /// Clears and refills the list from the first table of DsParametry: column 0 becomes the
        /// item text and every later column a subitem. It then selects the first unfinished row,
        /// judged by the fifth column. For example, rows with fifth-column values "X", "" and ""
        /// select row 1; with IsNoveZbozi, values "OK", "OK" and "" select row 2. It returns true
        /// on success and false after showing the message of any exception.
        /// </summary>
        private bool ReadParametry()
        {
            try
            {
                listParametry.Items.Clear();

                int indexPovinny = -1;
                int i = 0;

                Cursor.Current = Cursors.WaitCursor;

                // A DataSet with no tables leaves the list empty and still returns true. A null
                // DsParametry throws and ends in the catch.
                if (DsParametry.Tables.Count != 0)
                {
                    DataTable dt = DsParametry.Tables[0];

                    foreach (DataRow dr in dt.Rows)
                    {
                        int columnCount = dr.ItemArray.Length;
                        ListViewItem lw = new ListViewItem();

                        for (int j = 0; j < columnCount; j++)
                        {                            
                            // DBNull turns into an empty string through ToString, so a null fifth
                            // column counts as empty here.
                            object o = dr[j];

                            if (j == 0)
                                lw.Text = o.ToString();
                            else
                            {

                                ListViewItem.ListViewSubItem sw = new ListViewItem.ListViewSubItem();
                                sw.Text = o.ToString();

                                if (!IsNoveZbozi)
                                {
                                    if (j == 4)
                                    {
                                        if (String.IsNullOrEmpty(sw.Text))
                                        {
                                            if (indexPovinny == -1)
                                                indexPovinny = i;
                                        }
                                    }
                                }
                                else if (IsNoveZbozi)
                                {
                                    if (j == 4)
                                    {
                                        if (sw.Text != "OK")
                                        {
                                            if (indexPovinny == -1)
                                                indexPovinny = i;
                                        }
                                    }
                                }

                                   
                                lw.SubItems.Add(sw);
                            }
                        }
           
                        listParametry.Items.Add(lw);

                        // i counts rows in the same order as the items added, so it is the list
                        // index of the current item.
                        i++;                      
                    }

                    if (listParametry.Items.Count > 0)
                    {
                        // Setting Selected raises SelectedIndexChanged, which reloads the
                        // selected-row fields, the text box and the prompt for that row.
                        listParametry.Focus();

                        if (indexPovinny < listParametry.Items.Count && indexPovinny != -1)
                        {
                            listParametry.Items[indexPovinny].Selected = true;
                            listParametry.Items[indexPovinny].Focused = true;
                        }
                        else
                        {
                            //pokud není předešlý index výběru nastav podle okolností
                            if (_indexList == -1 || _indexList >= listParametry.Items.Count)
                                _indexList = 0;
                            if (listParametry.Items.Count > 0)
                            {
                                listParametry.Items[_indexList].Selected = true;
                                listParametry.Items[_indexList].Focused = true;
                            }
                        }
                    }
                }

                Cursor.Current = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                // Errors are shown with the exception text and the method returns false, with the
                // cursor reset below.
                MessageBox.Show("Chybný parametr. " + ex.Message, "!!! Chyba !!!");
            }
            Cursor.Current = Cursors.Default;
            return false;
        }

        #endregion

        /// <summary>
        /// Copies the selected row into the fields that every service call sends, and points the
        /// user to the text box. With no selection, the loop does not run and the fields keep their
        /// old values.
        /// </summary>
        private void listParametry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Get the value of the SelectedIndices property.
            ListView.SelectedIndexCollection lst = listParametry.SelectedIndices;

            //get the first (and only) index value if any
            // The list allows one selection at a time, so only the first selected index is used.
            // The break leaves the loop after it.
            foreach (int index in lst)
            {
                _indexList = index;

                // SubItems[0] is the item text, that is the first column. Convert.ToInt32 throws
                // FormatException when the hidden ID is not numeric text.
                _idCteckaParametru = Convert.ToInt32(listParametry.Items[_indexList].SubItems[0].Text);
                _nazevParametr = listParametry.Items[_indexList].SubItems[1].Text;

                _hodnotaParametru = listParametry.Items[_indexList].SubItems[2].Text;
                // An empty value clears the text box, so a code typed for the previous row does
                // not carry over.
                txtCarKod.Text = !String.IsNullOrEmpty(_hodnotaParametru) ? _hodnotaParametru : String.Empty;

                _idCisParametru = Convert.ToInt32(listParametry.Items[_indexList].SubItems[3].Text);

                //parametr
                lblParametr.Text = "Naskenujte parametr(" + _nazevParametr + ")";
                txtCarKod.Focus();
                break;
            }
        }

        /// <summary>
        /// Manual entry path. Only Enter with non-empty text sends the value. Other
        /// keys just edit the text box.
        /// </summary>
        private void txtCarKod_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Sends the text with mode 3 normally, or mode 4 for new goods, and rebuilds the
                // list on success.
                if (e.KeyChar == (char)Keys.Enter && !String.IsNullOrEmpty(((TextBox)sender).Text))
                {
                    //disable scanner
                    _scanner.DisableBar();

                    int errorNumber = 0;
                    string strOutLogin = "";
                    string strInFirmName = "";
                    string strInGestCode = "";
                    string strOutFirmName = "";
                    string strOutUserName = "";
                    string strOutGestName = "";
                    string strOutLocations = "";
                    int nOutIGestCount = 0;
                    string strOutDefaultCarCode = "";
                    int nMWSIsInterni = 0;
                    int nOutFirmCount = 0;
                    int nOutWareHouseCount = 0;
                    int nOutGestCount = 0;
                    double dOutValue = 0;
                    int nOutIdFirm = 0;
                    int nOutIDWareHouse = 0;
                    int nOutIdGestBalik = 0;
                    int nOutValue = 0;
                    if (!IsNoveZbozi)
                        DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 3, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                            , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);
                    else if (IsNoveZbozi)
                        DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 4, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                            , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                    // On failure the list is not redrawn. Focus returns to the text box so the
                    // user can correct the entry.
                    if (errorNumber == 0)
                    {
                        ReadParametry();
                    }
                    else
                    {
                        _scanner.ErrorBeep();
                        MessageBox.Show(cisChyba.GetErrText(errorNumber));
                        txtCarKod.Focus();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("Není signál. Nelze zpracovat naskenovaný kód.", "CHYBA SPOJENÍ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
            finally
            {
                // This finally runs on every key press, not only Enter, so each key turns the bar
                // back on.
                _scanner.EnableBar();
            }
        }

        /// <summary>
        /// Sends the current text with mode 5. A zero error number sets DialogResult to OK, which
        /// closes the modal dialog; otherwise the form stays open with the error shown.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                int errorNumber = 0;
                string strOutLogin = "";
                string strInFirmName = "";
                string strInGestCode = "";
                string strOutFirmName = "";
                string strOutUserName = "";
                string strOutGestName = "";
                string strOutLocations = "";
                int nOutIGestCount = 0;
                string strOutDefaultCarCode = "";
                int nMWSIsInterni = 0;
                int nOutFirmCount = 0;
                int nOutWareHouseCount = 0;
                int nOutGestCount = 0;
                double dOutValue = 0;
                int nOutIdFirm = 0;
                int nOutIDWareHouse = 0;
                int nOutIdGestBalik = 0;
                int nOutValue = 0;

                DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 5, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                    , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                if (errorNumber == 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    _scanner.ErrorBeep();
                    MessageBox.Show(cisChyba.GetErrText(errorNumber));
                    txtCarKod.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("Není signál. Nelze zpracovat naskenovaný kód.", "CHYBA SPOJENÍ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// Sends the current text with mode 8 for new goods or mode 6 otherwise. Only a zero error
        /// number closes the dialog, with Cancel.
        /// </summary>
        private void btnKonec_Click(object sender, EventArgs e)
        {
            try
            {
                int errorNumber = 0;
                string strOutLogin = "";
                string strInFirmName = "";
                string strInGestCode = "";
                string strOutFirmName = "";
                string strOutUserName = "";
                string strOutGestName = "";
                string strOutLocations = "";
                int nOutIGestCount = 0;
                string strOutDefaultCarCode = "";
                int nMWSIsInterni = 0;
                int nOutFirmCount = 0;
                int nOutWareHouseCount = 0;
                int nOutGestCount = 0;
                double dOutValue = 0;
                int nOutIdFirm = 0;
                int nOutIDWareHouse = 0;
                int nOutIdGestBalik = 0;
                int nOutValue = 0;

                if (IsNoveZbozi)
                    DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 8, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                        , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);
                else
                    DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 6, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                        , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                if (errorNumber == 0)
                {
                    DialogResult = DialogResult.Cancel;
                }
                else
                {
                    _scanner.ErrorBeep();
                    MessageBox.Show(cisChyba.GetErrText(errorNumber));
                    txtCarKod.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("Není signál. Nelze zpracovat naskenovaný kód.", "CHYBA SPOJENÍ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmParametry_Closed(object sender, EventArgs e)
        {
            // The InputPanel should be closed and disposed. Otherwise,
            // it would remain visible, even after the form is closed.
            klavesnice.Enabled = false;
            klavesnice.Dispose();
            // Unsubscribing stops later scans from calling into this closed form.
            UnRegisterEventScanner();
        }

        /// <summary>
        /// Sends mode 7 and closes the dialog with OK when the error number is zero. Load disables
        /// this button for new goods.
        /// </summary>
        private void btnPotvrditVse_Click(object sender, EventArgs e)
        {
            try
            {
                int errorNumber = 0;
                string strOutLogin = "";
                string strInFirmName = "";
                string strInGestCode = "";
                string strOutFirmName = "";
                string strOutUserName = "";
                string strOutGestName = "";
                string strOutLocations = "";
                int nOutIGestCount = 0;
                string strOutDefaultCarCode = "";
                int nMWSIsInterni = 0;
                int nOutFirmCount = 0;
                int nOutWareHouseCount = 0;
                int nOutGestCount = 0;
                double dOutValue = 0;
                int nOutIdFirm = 0;
                int nOutIDWareHouse = 0;
                int nOutIdGestBalik = 0;
                int nOutValue = 0;

                DsParametry = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(nIDUser, nIDBht, nIDTask, 12, 7, 0, PoziceNazev, PaletaNazev, "", 0, "", "", "", txtCarKod.Text, IdInventDavka, _idCteckaParametru, _idCisParametru, IdZboziUse, IdInvLotoUse, 0
                    , ref strOutLogin, ref strInFirmName, ref strInGestCode, ref strOutFirmName, ref strOutUserName, ref strOutGestName, ref strOutLocations, ref nOutIGestCount, ref strOutDefaultCarCode, ref nMWSIsInterni, ref nOutFirmCount, ref nOutWareHouseCount, ref nOutGestCount, ref dOutValue, ref nOutIdFirm, ref nOutIDWareHouse, ref nOutIdGestBalik, ref nOutValue, ref errorNumber);

                if (errorNumber == 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    _scanner.ErrorBeep();
                    MessageBox.Show(cisChyba.GetErrText(errorNumber));
                    txtCarKod.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                MessageBox.Show("Není signál. Nelze zpracovat naskenovaný kód.", "CHYBA SPOJENÍ", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            }
        }

        /// <summary>
        /// Toggles the soft input panel, then puts focus back on the text box so typed keys land
        /// there.
        /// </summary>
        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            klavesnice.Enabled = !klavesnice.Enabled;
            txtCarKod.Focus();
        }
    }
}
