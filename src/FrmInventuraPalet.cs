/*
 * Runs one form that exchanges goods data with a web service through a single call,
 * BHTInventuraBox_V2, whose state and procedure arguments pick each step. On Load, NactiDialog
 * fetches the goods to show, or, with NovaPaleta, only the status list for an empty entry. Scans
 * and Enter in txtCislo go to TestNovehoZbozi or TestZbozi, which may open FrmParametry. Enter in
 * txtPocet, or btnUlozit, runs a save chain that loads the next goods, closes the form with OK or
 * prepares an empty entry. Every path shares NoveZbozi, _bNoveZbozi, IdZboziUse and IdInvLotoUse.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevTerminal.Library;
using NERO.WindowsCE.Interop;
using DevTerminal;
using System.Globalization;

using CallWebServicesProject;
using Scanner.InterfaceDevice;

namespace DevInventura {
  /// <summary>
  /// The caller sets the public id and name properties before the form loads, because Load and
  /// every service call read them. The form reports its outcome only through DialogResult: OK when
  /// a save chain ends with code 0 (or 76 after BoxOpenNulove), and Cancel after a successful
  /// btnPrerusit call. While it is open it reacts to the scanner passed to the constructor. It
  /// shares that scanner with FrmParametry and hands it over while that dialog runs.
  /// </summary>
  public class FrmInventuraPalet : System.Windows.Forms.Form {
    #region UiControl
    /// <summary>
    /// Focus on txtCislo gates every scan, because _scanner_Done ignores reads while it is
    /// unfocused. Enter in it runs the same lookup as a scan, and its GotFocus re-enables
    /// btnSeznamZbozi. The designer makes it ReadOnly, so in the code shown its text comes only
    /// from service replies or from ClearForm, while KeyPress still fires for Enter.
    /// </summary>
    private System.Windows.Forms.TextBox txtCislo;
    /// <summary>
    /// Shows szZbozi_nazev from a reply. It is disabled and read-only, so only the code writes it,
    /// and ClearForm empties it.
    /// </summary>
    private System.Windows.Forms.TextBox txtNazev;
    /// <summary>
    /// Shows szZbozi_kod from a reply. Like txtNazev it is disabled and read-only, and it is
    /// refilled whenever a lookup or save reply replaces the current goods.
    /// </summary>
    private System.Windows.Forms.TextBox txtKod;
    /// <summary>
    /// The number in this box is parsed with the current culture before each save and sent as m.
    /// Enter in it starts the save chain. Its GotFocus enables btnUlozit and disables
    /// btnSeznamZbozi and btnNoveZbozi. The lookups enable it only after a code has been checked,
    /// and NactiDialog locks it after a load.
    /// </summary>
    private System.Windows.Forms.TextBox txtPocet;
    /// <summary>
    /// Bound to the first table of a reply, it shows the szZkratka column and yields the
    /// lIDCisSkoda column as SelectedValue. The first save call sends that value as idPoskozen. It
    /// is locked after an NactiKD load and unlocked after ZadatKod replies or btnNoveZbozi. If no
    /// table was ever bound, SelectedValue is null and the save code turns it into 0.
    /// </summary>
    private System.Windows.Forms.ComboBox cboPoskozen;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    /// <summary>
    /// Holds the szInfo text of the last reply that the code chose to show. The szInfo property
    /// reads and writes it directly.
    /// </summary>
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Enabled by txtCislo_GotFocus. Disabled once a number is to be entered (txtPocet_GotFocus and
    /// the lookup paths) or after a ZadatKod reply, so its state depends on the order of Focus
    /// calls and Enabled assignments.
    /// </summary>
    private System.Windows.Forms.Button btnSeznamZbozi;
    /// <summary>
    /// Starts a _bNoveZbozi entry without any service call. txtPocet_GotFocus disables it.
    /// NactiDialog, a list selection and the successful first save round in txtPocet_KeyPress
    /// enable it again.
    /// </summary>
    private System.Windows.Forms.Button btnNoveZbozi;
    /// <summary>
    /// Enabled by btnNoveZbozi_Click and NactiDialogProNoveZbozi. Disabled after NactiDialog, a
    /// list selection or txtPocet_KeyPress's first successful save. Its handler also checks both
    /// flags, so a click with both false sends nothing.
    /// </summary>
    private System.Windows.Forms.Button btnStorno;
    /// <summary>
    /// Load disables it unless NovaPaleta is set, and txtPocet_GotFocus enables it. NactiDialog and
    /// txtPocet_KeyPress's first successful save disable it again.
    /// </summary>
    private System.Windows.Forms.Button btnUlozit;
    /// <summary>
    /// Closes the form through the service: the handler sends StornoDocAKonec or Konec, chosen by
    /// the two flags, and sets DialogResult Cancel only if the call succeeds.
    /// </summary>
    private System.Windows.Forms.Button btnPrerusit;
    /// <summary>
    /// Sends MimoSklad for the current goods and reloads through NactiDialog. Disabled while a
    /// _bNoveZbozi entry is prepared (btnNoveZbozi_Click, NactiDialogProNoveZbozi). Re-enabled when
    /// goods come from NactiDialog, the list or txtPocet_KeyPress's save.
    /// </summary>
    private System.Windows.Forms.Button btnNeniZb;
    #endregion UiControl

    #region Properties
    /// <summary>
    /// nIDUser, nIDBht and nIDTask open every BHTInventuraBox_V2 call in this order and are copied
    /// into FrmParametry. Nothing in the form assigns them, so the caller must set them before the
    /// form loads.
    /// </summary>
    public int nIDTask { get; set; }
    public int nIDUser { get; set; }
    public int nIDBht { get; set; }
    /// <summary>
    /// Not sent to the service by this form; it is only handed on to FrmParametry.
    /// </summary>
    public int nTyp { get; set; }
    /// <summary>
    /// The constructor sets it to 0, after which the caller assigns it. It is sent unchanged in
    /// every service call and copied into FrmParametry.
    /// </summary>
    public int IdInventDavka { get; set; }
    public int nCarKod { get; set; }
    /// <summary>
    /// Sent in the NactiDialog, lookup, MimoSklad and save calls. The list, list-selection,
    /// StornoDoc and btnPrerusit calls pass 0 in this slot instead.
    /// </summary>
    public int IdBaleni { get; set; }
    /// <summary>
    /// PoziceNazev and PaletaNazev are sent unchanged as the two name arguments of every call and
    /// passed on to FrmParametry. The form never changes them.
    /// </summary>
    public string PoziceNazev { get; set; }
    public string PaletaNazev { get; set; }
    /// <summary>
    /// The constructor sets it false, Load sets it true for NovaPaleta, and NactiDialog then
    /// overwrites it with NovaPaleta. A value the caller assigns before showing the form therefore
    /// never survives Load. Most branches test it together with _bNoveZbozi.
    /// </summary>
    public bool NoveZbozi { get; set; }
    /// <summary>
    /// Picks the start path in Load and NactiDialog. True sets both flags and asks the service for
    /// ZadatKod, an empty entry with only the status list. False loads goods with NactiKD and shows
    /// them read-only. btnNeniZb_Click's reload reads it again.
    /// </summary>
    public bool NovaPaleta { get; set; }
    /// <summary>
    /// Id of the goods on screen, taken from nZbozi in NactiKD, list-selection and save replies. It
    /// is sent back by TestZbozi, the list calls, StornoDoc, MimoSklad, btnPrerusit and the save
    /// calls. btnNoveZbozi_Click and NactiDialogProNoveZbozi do not reset it, so a prepared entry
    /// still carries the last goods id.
    /// </summary>
    public int IdZboziUse { get; set; }
    /// <summary>
    /// Taken from nSkody in replies. btnNoveZbozi_Click and NactiDialogProNoveZbozi reset it to 0,
    /// so TestNovehoZbozi then sends 0 in that slot until a reply refills it. TestZbozi sends it
    /// but never updates it.
    /// </summary>
    public int IdInvLotoUse { get; set; }
    public CultureInfo CultureInfo { get; set; }

    /// <summary>
    /// Pass-through to lblInfo.Text. Each method below declares a local named szInfo, which hides
    /// this property inside that method. Their ref szInfo arguments therefore receive the local
    /// string, and the label changes only where lblInfo.Text is assigned explicitly.
    /// </summary>
    public string szInfo {
      get { return lblInfo.Text; }
      set { lblInfo.Text = value; }
    }
     

    #endregion Properties

    #region Clear
    /// <summary>
    /// InitializeComponent never creates it, so it stays null, and Dispose's null check skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion Clear

    /// <summary>
    /// Turns a service error code into message text. Every message box that reports a nonzero
    /// nErrCode from a reply goes through its GetErrText.
    /// </summary>
    private DevTerminal.Library.CisChyba cisChyba;
    /// <summary>
    /// The only flag that routes a scan or Enter in txtCislo: true goes to TestNovehoZbozi, false
    /// to TestZbozi. btnNoveZbozi_Click sets it without touching NoveZbozi, and NactiDialog sets
    /// NoveZbozi without touching it. Most branches therefore test NoveZbozi || _bNoveZbozi so that
    /// either flag counts.
    /// </summary>
    private bool _bNoveZbozi;
    /// <summary>
    /// Comes from the constructor's caller and is handed on to FrmParametry. Every service exchange
    /// in this form goes through its WebServiceTerminal.BHTInventuraBox_V2.
    /// </summary>
    CallWebServicesProject.TerminalWebService _wsTerminal;
    /// <summary>Rozhraní čtečky kódů.</summary>
    private Scanner.InterfaceDevice.IScanner _scanner;
    #region Construktor

    /// <summary>
    /// InitializeComponent runs before anything touches a control. The defaults are set after it,
    /// so the caller's property assignments must come after construction. The scanner handler is
    /// attached here, but EnableBar is first called in Load, after the initial reply has been
    /// applied.
    /// </summary>
    public FrmInventuraPalet(Scanner.InterfaceDevice.IScanner scanner, CallWebServicesProject.TerminalWebService wsTerminal, DevTerminal.Library.CisChyba cisChyba) {
      _wsTerminal = wsTerminal;
      this.cisChyba = cisChyba;

      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // These defaults hold only until the caller assigns the properties; NactiDialog later
      // overwrites NoveZbozi again from NovaPaleta.
      IdInventDavka = 0;
      nCarKod = 0;
      NoveZbozi = false;

      // The same scanner instance is later passed to FrmParametry. The handler attached here must
      // be detached while that dialog is open and when the form closes, otherwise this form would
      // keep reacting to its reads.
      this._scanner = scanner;
      this.RegisterEventScanner();
    }
    /// <summary>Registrace obslužných procedur události čtečky</summary>
    private void RegisterEventScanner() {
      // Each call adds one subscription, so calls must alternate with UnRegisterEventScanner. A
      // second Register without an Unregister would run _scanner_Done twice for one read. The
      // pairs are in TestNovehoZbozi and TestZbozi around FrmParametry, and in the constructor
      // with FrmInventuraPalet_Closed.
      _scanner.Done += new ActionReadScannerCodeHandler(_scanner_Done);
    }
    /// <summary>Odregistrace obslužných procedur události čtečky</summary>
    private void UnRegisterEventScanner() {
      // Removing a new delegate instance works because delegates compare equal when target and
      // method match, so the handler added in RegisterEventScanner is the one removed.
      _scanner.Done -= new ActionReadScannerCodeHandler(_scanner_Done);
    }
    #endregion Construktor

    #region LoadDialog
    /// <summary>
    /// Any exception from sizing, the load path or EnableBar is shown and closes the form.
    /// NactiDialog catches its own errors, and may already have closed the form or run a save,
    /// before EnableBar is reached.
    /// </summary>
    private void FrmInventuraPalet_Load(object sender, System.EventArgs e) {
      try {

        this.NastavVelikostFormulare();

        // With NovaPaleta both flags start true, so the first scan goes to TestNovehoZbozi and
        // btnUlozit and btnStorno stay enabled from the designer. Otherwise both are disabled
        // until txtPocet gains focus or a _bNoveZbozi entry is started.
        if (this.NovaPaleta) {
          this.NoveZbozi = true;
          this._bNoveZbozi = true;
        }
        else {
          this.btnUlozit.Enabled = false;
          this.btnStorno.Enabled = false;
        }
        // EnableBar follows NactiDialog, so reading is enabled only after the first reply has
        // filled the controls, or after the immediate save for bStavSkladu 1.
        NactiDialog();
        this._scanner.EnableBar();
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
        this.Close();
      }
    }

    /// <summary>
    /// After the StartFullScreen call, the height is cut by 20 pixels and the width is kept. For
    /// example, a 240×320 form becomes 240×300.
    /// </summary>
    private void NastavVelikostFormulare() {
      NERO.WindowsCE.Interop.FullScreen.StartFullScreen(this);
      Size size = new Size(this.Size.Width, this.Size.Height - 20);
      this.Size = size;
    }

    /// <summary>
    /// Loads the form's start state with one call in state BoxOpenPaleta3. Without NovaPaleta it
    /// asks NactiKD for the goods to show and locks everything but txtCislo. With NovaPaleta it
    /// asks ZadatKod, which binds only the status list and info text. It runs from Load and again
    /// from btnNeniZb_Click after a MimoSklad. Each local below is one ref slot of the service
    /// call, and the same block repeats in every method that calls it.
    /// </summary>
    private void NactiDialog() {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;

      try {

        #region MyRegion
        // NoveZbozi is reset from NovaPaleta on every run, so a reload from btnNeniZb_Click
        // returns to the start path the caller chose, whatever the flag was before. _bNoveZbozi is
        // not touched here.
        this.NoveZbozi = this.NovaPaleta;
        if (!(this.NoveZbozi)) {
          // Argument order, the same in every call: user, Bht and task ids; state; procedure; 0;
          // the two names; an empty string; the number m (0 outside saves); three empty strings;
          // the scanned code; IdInventDavka; IdBaleni; an extra id (idPoskozen or ZboziId);
          // IdZboziUse; IdInvLotoUse; nProved; then the ref outputs ending with nErrCode.
          DataSet ds = _wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenPaleta3,
                                                                            (int)ProcedureType.NactiKD, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            0,
                                                                            0,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
          // A nonzero code on this path shows its text and closes the form. The ZadatKod path
          // below keeps the form open on the same kind of error.
          if (nErrCode != 0) {
            MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
            this.Close();
          }
          else if (bStavSkladu == 1) {
            this.SaveDialog();
          }
          else { //ok
            // The status list is bound only when the reply holds a table. The reply's lIDCisSkoda
            // selects the row, and in this branch the combo stays locked. With no table the combo
            // keeps any earlier binding.
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0) {
              cboPoskozen.DataSource = ds.Tables[0].DefaultView;
              cboPoskozen.DisplayMember = "szZkratka";
              cboPoskozen.ValueMember = "lIDCisSkoda";
              cboPoskozen.SelectedValue = lIDCisSkoda;
              cboPoskozen.Enabled = false;
            }
            txtCislo.Text = szZbozi_cislo;
            txtNazev.Text = szZbozi_nazev;
            txtKod.Text = szZbozi_kod;
            lblInfo.Text = szInfo;
            // nMnozstvi is formatted with the current culture, the same culture SaveDialog parses
            // with. For example, 2.5 shows as 2,5 where the decimal separator is a comma and reads
            // back as 2.5.
            txtPocet.Text = nMnozstvi.ToString();
            // These ids become the context that TestZbozi, the list calls, MimoSklad, StornoDoc
            // and the save calls send back.
            this.IdZboziUse = nZbozi;
            this.IdInvLotoUse = nSkody;
            btnStorno.Enabled = false;
            // The number box stays locked until a lookup in TestZbozi enables it, so a number can
            // be typed only after a code has been checked against the service.
            txtPocet.Enabled = false;

            NoveZbozi = false;
            btnNoveZbozi.Enabled = true;
            btnNeniZb.Enabled = true;
            btnUlozit.Enabled = false;
            // Focus on txtCislo is what lets the next scan through, since _scanner_Done acts only
            // while txtCislo is focused.
            txtCislo.Focus();
          }
        }
        else {
          // With NovaPaleta no goods are loaded. The ZadatKod reply supplies only the status list
          // and info text, and the ids keep their current values.
          DataSet ds = this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                              (int)DevState.BoxOpenPaleta3,
                                                                              (int)ProcedureType.ZadatKod, 
                                                                              0,
                                                                              this.PoziceNazev,
                                                                              this.PaletaNazev,
                                                                              string.Empty,
                                                                              0,
                                                                              string.Empty,
                                                                              string.Empty,
                                                                              string.Empty,
                                                                              string.Empty,
                                                                              this.IdInventDavka,
                                                                              this.IdBaleni,
                                                                              0,
                                                                              0,
                                                                              0,
                                                                              0,
                                                                              ref szInfo,
                                                                              ref szMessage1,
                                                                              ref szMessage2,
                                                                              ref szZbozi_cislo,
                                                                              ref szZbozi_popis,
                                                                              ref szZbozi_kod,
                                                                              ref szZbozi_nazev,
                                                                              ref nArtMj,
                                                                              ref szJOZkratka,
                                                                              ref nMnozstviZbyvaZadano,
                                                                              ref nMnozstviNaskladnit,
                                                                              ref nMnozstviNaskladneno,
                                                                              ref nMnozstviZbyva,
                                                                              ref nMnozstvi,
                                                                              ref lIDCisSkoda,
                                                                              ref nZbozi, 
                                                                              ref nSkody, 
                                                                              ref bStavSkladu, 
                                                                              ref nErrCode);
          // Unlike the NactiKD path, an error here leaves the form open with focus on txtCislo, so
          // scanning can go on.
          if (nErrCode != 0) {
            MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
            txtCislo.Focus();
          }
          else { //ok

            if (ds != null && ds.Tables != null && ds.Tables.Count > 0) {
              cboPoskozen.DataSource = ds.Tables[0].DefaultView;
              cboPoskozen.DisplayMember = "szZkratka";
              cboPoskozen.ValueMember = "lIDCisSkoda";
              cboPoskozen.SelectedValue = lIDCisSkoda;
              // The combo is unlocked on this path, so the row the user picks is what SaveDialog
              // or txtPocet_KeyPress sends as idPoskozen.
              cboPoskozen.Enabled = true;
            }
            lblInfo.Text = szInfo;
            txtCislo.Focus();
            // The button is disabled after the Focus call, so if txtCislo_GotFocus runs during
            // Focus and re-enables the list button, this assignment turns it off again.
            btnSeznamZbozi.Enabled = false;
          }
        }
        #endregion MyRegion
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
        this.Close();
      }
    }

    /// <summary>
    /// Prepares an empty entry when the user answers No to the code-75 question in a save chain. It
    /// clears the four boxes, sets both flags so the next scan goes to TestNovehoZbozi, and asks
    /// ZadatKod for the status list. On success IdInvLotoUse becomes 0, while IdZboziUse keeps the
    /// last goods id.
    /// </summary>
    private void NactiDialogProNoveZbozi() {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;

      try {
        #region MyRegion
        // Clearing and both flags come before the call, so even when the reply reports an error
        // the form is already in _bNoveZbozi mode with empty boxes.
        this.ClearForm();
        this._bNoveZbozi = true;
        this.NoveZbozi = true;

        DataSet ds = this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenPaleta3,
                                                                            (int)ProcedureType.ZadatKod, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0d,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            0,
                                                                            0,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        // On an error the flags stay set and IdInvLotoUse keeps its old value, because the reset
        // below happens only on success.
        if (nErrCode != 0) {
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
          txtCislo.Focus();
        }
        else { //ok
          if (ds != null && ds.Tables != null && ds.Tables.Count > 0) {
            cboPoskozen.DataSource = ds.Tables[0].DefaultView;
            cboPoskozen.DisplayMember = "szZkratka";
            cboPoskozen.ValueMember = "lIDCisSkoda";
            cboPoskozen.SelectedValue = lIDCisSkoda;
            cboPoskozen.Enabled = true;
          }

          this.IdInvLotoUse = 0;
          lblInfo.Text = szInfo;
          txtCislo.Focus();
          btnSeznamZbozi.Enabled = false;

          this._bNoveZbozi = true;
          // btnStorno becomes available and btnNeniZb is locked while this entry is pending.
          // txtPocet_KeyPress's first successful save reverses both.
          btnStorno.Enabled = true;
          btnNeniZb.Enabled = false;
        }
        #endregion MyRegion
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
        this.Close();
      }
    }

    #endregion LoadDialog

    #region Scanner

    /// <summary>
    /// Handles one read from the shared scanner. The bar is disabled for the whole handling,
    /// including any service call and FrmParametry. The finally block re-enables it even after an
    /// exception, so a failing lookup never leaves the reader off.
    /// </summary>
    private void _scanner_Done(object sender, ActionReadScannerCodeEventArgs e) {
      _scanner.DisableBar();
      try {

        string szCode =  e.ScannerCode;

        // A read is dropped unless txtCislo has focus; for example, while txtPocet is focused for
        // the number, a scan does nothing. _bNoveZbozi alone picks the lookup, and NoveZbozi is
        // not consulted here.
        if (txtCislo.Focused) {
          if (_bNoveZbozi)
            TestNovehoZbozi(szCode);
          else this.TestZbozi(szCode);
        }
      }
      catch (Exception ex) {
        // Both lookups catch their own exceptions, so this catch only sees failures outside them,
        // such as reading e.ScannerCode.
        MessageBox.Show(ex.Message);
      }
      finally {
        _scanner.EnableBar();
      }
    }

    #endregion Scanner

    #region TestZbozi
    /// <summary>
    /// Looks up a code while _bNoveZbozi is set. One call in state BoxZKODtoBOX with
    /// BoxZkodZboziLoto sends the code and IdInvLotoUse, with 0 in IdZboziUse's slot. On success
    /// the returned goods and ids become current. A reply table with rows opens FrmParametry before
    /// a number may be typed; otherwise txtPocet is unlocked at once.
    /// </summary>
    private void TestNovehoZbozi(string scannerCode) {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;
      try {

        DataSet ds = this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxZKODtoBOX,
                                                                            (int)ProcedureType.BoxZkodZboziLoto, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            scannerCode,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            0,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        // A failed lookup beeps, shows the text and puts focus back on txtCislo for another scan.
        // The displayed goods and ids are not changed.
        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
          txtCislo.Focus();
        }
        else { //ok
          // Both callers reach this method only with _bNoveZbozi true, so this block runs on every
          // successful lookup. It replaces the displayed goods and both ids, which FrmParametry
          // and the later save then use.
          if (NoveZbozi || _bNoveZbozi) {
            txtCislo.Text = szZbozi_cislo;
            txtNazev.Text = szZbozi_nazev;
            txtKod.Text = szZbozi_kod;
            lblInfo.Text = szInfo;
            this.IdZboziUse = nZbozi;
            this.IdInvLotoUse = nSkody;
          }
          // FrmParametry opens only if the first table has at least one row. For example, a reply
          // with one empty table goes straight to txtPocet. TestZbozi checks only that a table
          // exists.
          if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
            // The handler is detached before FrmParametry is built because that dialog gets the
            // same scanner. Left attached, a read during the dialog would also run _scanner_Done
            // on this form.
            this.UnRegisterEventScanner();
            FrmParametry frmParametry = new FrmParametry(this._scanner, this._wsTerminal, cisChyba);
            frmParametry.nIDBht = this.nIDBht;
            frmParametry.nIDTask = this.nIDTask;
            frmParametry.nIDUser = this.nIDUser;
            frmParametry.nTyp = this.nTyp;
            frmParametry.IdBaleni = this.IdBaleni;
            frmParametry.PoziceNazev = this.PoziceNazev;
            frmParametry.PaletaNazev = this.PaletaNazev;
            frmParametry.IdInventDavka = this.IdInventDavka;
            // The dialog gets everything it needs by copy: context ids, names, the _bNoveZbozi
            // flag, the reply DataSet with the rows it shows, and the goods ids just taken from
            // the reply.
            frmParametry.IsNoveZbozi = this._bNoveZbozi;
            frmParametry.DsParametry = ds;
            frmParametry.IdZboziUse = this.IdZboziUse;
            frmParametry.IdInvLotoUse = this.IdInvLotoUse;
            // OK unlocks and focuses txtPocet, which through its GotFocus enables saving. Any
            // other result clears the four boxes and returns focus to txtCislo with the list
            // button on. The ids from the reply stay set.
            if (frmParametry.ShowDialog() == DialogResult.OK) {
              txtPocet.Enabled = true;
              txtPocet.Focus();
              txtPocet.SelectAll();
              btnSeznamZbozi.Enabled = false;
            }
            else {
              this.ClearForm();
              txtCislo.Focus();
              btnSeznamZbozi.Enabled = true;
            }
            // The dialog is disposed and the handler re-attached after ShowDialog returns,
            // whichever result it gave, so scans reach this form again.
            frmParametry.Dispose();

            this.RegisterEventScanner();
          }
          else {
            txtPocet.Enabled = true;
            txtPocet.Focus();
            txtPocet.SelectAll();
            btnSeznamZbozi.Enabled = false;
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Looks up goods in existing-goods mode. The scanned or typed code is sent together with
    /// the current goods and record ids.
    /// </summary>
    private void TestZbozi(string scannerCode) {
      // Unlike TestNovehoZbozi, the reply's nZbozi and nSkody are never stored here. IdZboziUse
      // and IdInvLotoUse keep the values from NactiDialog, the list or the last save, and those
      // are what FrmParametry and the save receive.
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;

      try {

        DataSet ds = this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxZKODtoBOX,
                                                                            (int)ProcedureType.NajdiZbozi, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            scannerCode,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        // Errors are handled as in TestNovehoZbozi: beep, the code's text, focus back on txtCislo,
        // and no field changes.
        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
          txtCislo.Focus();
        }
        else { //ok
          // This method runs only with _bNoveZbozi false, so the fields are replaced only when
          // NoveZbozi is still true. That can happen after btnNeniZb_Click reloads with
          // NovaPaleta. Otherwise the displayed goods stay.
          if (this.NoveZbozi || _bNoveZbozi) {
            txtCislo.Text = szZbozi_cislo;
            txtNazev.Text = szZbozi_nazev;
            txtKod.Text = szZbozi_kod;
            lblInfo.Text = szInfo;
          }
          // Any returned table opens FrmParametry, even one without rows. Only a null reply or one
          // with no tables goes straight to txtPocet.
          if (ds != null && ds.Tables != null && ds.Tables.Count > 0) {
            // As in the new-goods lookup, scans reach only the parameter dialog while it is open.
            this.UnRegisterEventScanner();
            FrmParametry frmParametry = new FrmParametry(this._scanner, this._wsTerminal, cisChyba);
            frmParametry.nIDBht = this.nIDBht;
            frmParametry.nIDTask = this.nIDTask;
            frmParametry.nIDUser = this.nIDUser;
            frmParametry.nTyp = this.nTyp;
            frmParametry.IdBaleni = this.IdBaleni;
            frmParametry.PoziceNazev = this.PoziceNazev;
            frmParametry.PaletaNazev = this.PaletaNazev;
            frmParametry.IdInventDavka = this.IdInventDavka;
            frmParametry.IsNoveZbozi = this._bNoveZbozi;
            frmParametry.DsParametry = ds;
            frmParametry.IdZboziUse = this.IdZboziUse;
            frmParametry.IdInvLotoUse = this.IdInvLotoUse;
            // OK unlocks and focuses txtPocet; its GotFocus then enables btnUlozit and locks the
            // list and btnNoveZbozi.
            if (frmParametry.ShowDialog() == DialogResult.OK) {
              txtPocet.Enabled = true;
              txtPocet.Focus();
              txtPocet.SelectAll();
              btnSeznamZbozi.Enabled = false;
            }
            else {
             // On any other result the boxes are cleared only when NoveZbozi is set, so loaded
             // goods normally stay on screen for another scan.
             if (this.NoveZbozi || _bNoveZbozi) this.ClearForm();
              txtCislo.Focus();
              btnSeznamZbozi.Enabled = true;
            }
            frmParametry.Dispose();

            this.RegisterEventScanner();
          }
          else {
            txtPocet.Enabled = true;
            txtPocet.Focus();
            txtPocet.SelectAll();
            btnSeznamZbozi.Enabled = false;
          }
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }
    #endregion TestZbozi

    #region UiEvents

    /// <summary>
    /// Detaching here stops the shared scanner from calling into this form after it closes. This
    /// pairs with the Register call in the constructor.
    /// </summary>
    private void FrmInventuraPalet_Closed(object sender, System.EventArgs e) {
      this.UnRegisterEventScanner();
    }

    /// <summary>
    /// Empties only the four text boxes. lblInfo, the combo selection, both flags and both ids are
    /// left alone, so each caller sets those itself.
    /// </summary>
    private void ClearForm() {
      txtCislo.Text = string.Empty;
      txtNazev.Text = string.Empty;
      txtKod.Text = string.Empty;
      txtPocet.Text = string.Empty;
    }

    /// <summary>
    /// Lets the user pick goods from a list in two calls. SeznamZbozi fetches the list for
    /// FrmSeznamZbozi. After OK, SeznamZboziVyber sends the chosen ZboziId, and its reply's goods,
    /// number and ids become current. A successful selection clears both flags, so the next scan
    /// goes to TestZbozi.
    /// </summary>
    private void btnSeznamZbozi_Click(object sender, System.EventArgs e) {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;
      try {

        // The state slot gets the literal 27 and IdBaleni's slot gets 0, where most other calls
        // pass a DevState value and IdBaleni.
        DataSet ds = this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            27,
                                                                            (int)ProcedureType.SeznamZbozi, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            0,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        // A failing list request beeps and shows the text. No dialog opens and the form keeps its
        // values and focus.
        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
        }
        else { //ok

          // The whole reply DataSet goes to the list dialog, which exposes the chosen row as
          // ZboziId once it returns OK.
          FrmSeznamZbozi frmSeznamZbozi = new FrmSeznamZbozi { SeznamZboziDs = ds };
          // Only OK sends the choice. The second call puts the literal 19 in the state slot and
          // ZboziId in the slot the saves use for idPoskozen. The DataSet it returns is not kept;
          // only the ref outputs are used.
          if (frmSeznamZbozi.ShowDialog() == DialogResult.OK) {

            // Odešle událost. (ZboziId)
            this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            19,
                                                                            (int)ProcedureType.SeznamZboziVyber, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            0,
                                                                            frmSeznamZbozi.ZboziId,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
            // Unlike the first call, an error here shows the text without a beep and puts focus
            // back on txtCislo. Flags and ids stay unchanged.
            if (nErrCode != 0) {
              MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
              txtCislo.Focus();
            }
            else {
              txtCislo.Text = szZbozi_cislo;
              txtNazev.Text = szZbozi_nazev;
              txtKod.Text = szZbozi_kod;
              lblInfo.Text = szInfo;
              // The number from the reply is shown with the current culture, as in NactiDialog.
              // Both ids come from the chosen goods, and the button states match an NactiKD load,
              // except that txtPocet's lock is not changed here.
              txtPocet.Text = nMnozstvi.ToString();
              this.IdZboziUse = nZbozi;
              this.IdInvLotoUse = nSkody;
              txtCislo.Focus();
              btnNoveZbozi.Enabled = true;
              this._bNoveZbozi = false;
              NoveZbozi = false;
              btnStorno.Enabled = false;
              btnNeniZb.Enabled = true;
            }
          }
          else {
            txtCislo.Focus();
          }
          // Disposed after either dialog result, once the second call, if any, has returned.
          frmSeznamZbozi.Dispose();
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }
    
    /// <summary>
    /// Starts a _bNoveZbozi entry without asking the service. It clears the boxes, sets only
    /// _bNoveZbozi, unlocks the status combo and zeroes IdInvLotoUse, so the next scan goes to
    /// TestNovehoZbozi with 0 in that slot. IdZboziUse and whatever list the combo had bound stay
    /// from earlier calls.
    /// </summary>
    private void btnNoveZbozi_Click(object sender, System.EventArgs e) {
      this.ClearForm();
      _bNoveZbozi = true;
      btnStorno.Enabled = true;
      cboPoskozen.Enabled = true;
      btnNeniZb.Enabled = false;
      this.IdInvLotoUse = 0;
      txtCislo.Focus();
    }

    /// <summary>
    /// Acts only when either flag is set. CallStornoProcedure catches its own errors, so the boxes
    /// are cleared and focus returns to txtCislo whatever the service answered. Neither flag is
    /// changed, so scans keep going to the same lookup as before.
    /// </summary>
    private void btnStorno_Click(object sender, System.EventArgs e) {
      if (NoveZbozi || _bNoveZbozi) {
        this.CallStornoProcedure();
        this.ClearForm();
        txtCislo.Focus();
      }
    }

    /// <summary>
    /// Sends StornoDoc with the literal 8 in the state slot, 0 for IdBaleni, and the current ids.
    /// An error beeps and shows its text. On success nothing here changes, and the returned DataSet
    /// is ignored.
    /// </summary>
    private void CallStornoProcedure() {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;
      try {

        this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            8,
                                                                            (int)ProcedureType.StornoDoc, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            0,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);

        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Runs SaveDialog, which, unlike Enter in txtPocet, sends an empty number box as m = 0 instead
    /// of failing to parse it.
    /// </summary>
    private void btnUlozit_Click(object sender, System.EventArgs e) {
      this.SaveDialog();
    }

    /// <summary>
    /// Leaves the form through the service. While either flag is set, StornoDocAKonec is sent;
    /// otherwise Konec is sent. Both calls put the literal 8 in the state slot and 0 for IdBaleni.
    /// On success DialogResult becomes Cancel, which closes a form shown with ShowDialog. On an
    /// error it beeps and the form stays open.
    /// </summary>
    private void btnPrerusit_Click(object sender, System.EventArgs e) {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;
      try {

        if (NoveZbozi || _bNoveZbozi) {
          this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            8,
                                                                            (int)ProcedureType.StornoDocAKonec, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            0,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        }
        else {
          this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            8,
                                                                            (int)ProcedureType.Konec, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            0,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        }
        // Both branches write the same nErrCode local, so one check covers whichever call was
        // made.
        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
        }
        else { //ok
          DialogResult = DialogResult.Cancel;
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>
    /// Enter in the number box follows the same path as a scan, for manual entry.
    /// </summary>
    private void txtCislo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      // Only Enter triggers a lookup, with whatever text txtCislo holds. Because the box is
      // ReadOnly, that is the text of the last reply, or an empty string after ClearForm. Unlike a
      // scan, this path does not disable the bar around the lookup.
      if (e.KeyChar == (char)Keys.Enter) {
        if (_bNoveZbozi)
          TestNovehoZbozi(txtCislo.Text);
        else this.TestZbozi(txtCislo.Text);
      }
    }

    /// <summary>
    /// Sends MimoSklad in state BoxMimoSklad with IdBaleni and both current ids. On success the
    /// boxes are cleared only if NoveZbozi is set, and NactiDialog reloads from the start. That
    /// reload may close the form on an error or save at once when its reply has bStavSkladu 1. On
    /// an error it beeps and nothing else changes.
    /// </summary>
    private void btnNeniZb_Click(object sender, System.EventArgs e) {
      int nErrCode = 0;
      string szInfo = "";
      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;
      try {

        this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxMimoSklad,
                                                                            (int)ProcedureType.MimoSklad, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        if (nErrCode != 0) {
          this._scanner.ErrorBeep();
          MessageBox.Show(this.cisChyba.GetErrText(nErrCode));
        }
        else { //ok
          if(this.NoveZbozi)
            ClearForm();
          NactiDialog();
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }

    #region Ulozit
    /// <summary>
    /// Runs the same save chain as SaveDialog, with two differences. An empty or unreadable number
    /// throws in double.Parse and is only shown by the catch, with no call sent. The first success
    /// branch also clears both flags and resets the buttons, which SaveDialog does not do. Keys
    /// other than Enter are ignored.
    /// </summary>
    private void txtPocet_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      if (e.KeyChar == (char)Keys.Enter) {
        int nErrCode = 0;
        DialogResult result = DialogResult.None;
        MessageBoxButtons btnMsg = MessageBoxButtons.YesNo;

        string szInfo = "";
        string szMessage1 = "";
        string szMessage2 = "";
        string szZbozi_cislo = "";
        string szZbozi_popis = "";
        string szZbozi_kod = "";
        string szZbozi_nazev = "";
        int nMnozstviZbyvaZadano = 0;
        string szJOZkratka = "";
        int nArtMj = 0;
        int nMnozstviNaskladnit = 0;
        int nMnozstviNaskladneno = 0;
        int nMnozstviZbyva = 0;
        double nMnozstvi = 0;
        int lIDCisSkoda = 0;
        int nSkody = 0;
        int nZbozi = 0;
        int bStavSkladu = 0;
        try {

          double m;
          // Parsed with NumberStyles.Any and the current culture. For example, where the decimal
          // separator is a comma, "2,5" gives 2.5. An empty box throws FormatException before any
          // call is made.
          m = double.Parse(txtPocet.Text, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat);
          // SelectedValue is the lIDCisSkoda of the chosen status row. With no list bound it is
          // null, and Convert.ToInt32 turns that into 0.
          int idPoskozen = Convert.ToInt32(cboPoskozen.SelectedValue);
          int nProved = 0;
          // nProved is 1 while either flag is set and 0 otherwise. Only the first call sends it;
          // every follow-up call in the chain sends 0 in that slot.
          if (NoveZbozi || _bNoveZbozi) nProved = 1;

          // First step, state BoxOpenMnozstvi with procedure Uloz, sends m, idPoskozen and
          // nProved. Its nErrCode picks the path: 0 goes on to BoxOpenUlozInfo, 74 asks the user
          // first, and any other code is only shown.
          this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenMnozstvi,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            idPoskozen,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            nProved,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
          // Second step, BoxOpenUlozInfo, with the same m. The same ref locals are reused, so this
          // reply overwrites the first call's outputs, including nErrCode.
          if (nErrCode == 0) {
            this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenUlozInfo,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
            // Code 0: the reply carries the next goods. They become current with an empty number
            // box and focus on txtCislo, both flags are cleared, and the buttons return to their
            // NactiKD state for the next count.
            if (nErrCode == 0) {
              lblInfo.Text = szInfo;
              txtCislo.Text = szZbozi_cislo;
              txtNazev.Text = szZbozi_nazev;
              txtKod.Text = szZbozi_kod;
              cboPoskozen.SelectedValue = lIDCisSkoda;
              txtPocet.Text = "";
              this.IdZboziUse = nZbozi;
              this.IdInvLotoUse = nSkody;
              txtCislo.Focus();
              this._bNoveZbozi = false;
              NoveZbozi = false;
              btnNoveZbozi.Enabled = true;
              btnNeniZb.Enabled = true;
              btnUlozit.Enabled = false;
              btnStorno.Enabled = false;
            }
            else if (nErrCode == 75) {
              result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
              if (result == DialogResult.Yes) {
                this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNeprovest,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                // If BoxOpenNeprovest answers 76, that text is shown and BoxOpenNulove is sent. A
                // result of 0 or 76 from it ends the form with OK; any other code is shown and the
                // form stays open.
                if (nErrCode == 76) {
                  MessageBox.Show(cisChyba.GetErrText(nErrCode));
                  this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNulove,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                  if (nErrCode == 0 || nErrCode == 76) {
                    DialogResult = DialogResult.OK;
                    this.Close();
                  }
                  else {
                    MessageBox.Show(cisChyba.GetErrText(nErrCode));
                  }
                }
                else {
                  // Any other BoxOpenNeprovest result: 0 ends the form with OK, and a nonzero code
                  // is shown while the form stays open.
                  if (nErrCode == 0) {
                    DialogResult = DialogResult.OK;
                    this.Close();
                  }
                  else
                    MessageBox.Show(cisChyba.GetErrText(nErrCode));
                }
              }
              else {
                // The form stays open with the prepared entry, and return ends the handler here.
                this.NactiDialogProNoveZbozi();
                return;
              }
            }
          }
          else if (nErrCode == 74) {
            result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes) {
              this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenUlozInfo,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
              // Code 0 is handled as in the branch above, but here the flags and buttons are left
              // as they were.
              if (nErrCode == 0) {
                lblInfo.Text = szInfo;
                txtCislo.Text = szZbozi_cislo;
                txtNazev.Text = szZbozi_nazev;
                txtKod.Text = szZbozi_kod;
                cboPoskozen.SelectedValue = lIDCisSkoda;
                txtPocet.Text = "";
                this.IdZboziUse = nZbozi;
                this.IdInvLotoUse = nSkody;
                txtCislo.Focus();
              }
              else if (nErrCode == 75) {
                result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes) {
                  // On this 74 path the BoxOpenNeprovest and BoxOpenNulove calls send 0 in the m
                  // slot, where the branch above sends m.
                  this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNeprovest,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                  if (nErrCode == 76) {
                    MessageBox.Show(cisChyba.GetErrText(nErrCode));
                    this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNulove,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                    if (nErrCode == 0 || nErrCode == 76) {
                      DialogResult = DialogResult.OK;
                      this.Close();
                    }
                    else {
                      MessageBox.Show(cisChyba.GetErrText(nErrCode));
                    }
                  }
                  else {
                    if (nErrCode == 0) {
                      DialogResult = DialogResult.OK;
                      this.Close();
                    }
                    else
                      MessageBox.Show(cisChyba.GetErrText(nErrCode));
                  }
                }
                else {
                  this.NactiDialogProNoveZbozi();
                  return;
                }
              }
            }
          }
          else {
            // Any other first-step code is only shown. Nothing more is sent, and the typed number
            // stays in txtPocet for another try.
            MessageBox.Show(cisChyba.GetErrText(nErrCode));
          }
        }
        catch (Exception ex) {
          MessageBox.Show(ex.Message);
        }
      }
    }

    /// <summary>
    /// Re-enables the list each time txtCislo gains focus. Code that needs the list off sets
    /// Enabled = false after its Focus call.
    /// </summary>
    private void txtCislo_GotFocus(object sender, EventArgs e) {
      btnSeznamZbozi.Enabled = true;
    }

    private void txtCislo_LostFocus(object sender, EventArgs e) {

    }

    /// <summary>
    /// Typing a number enables saving and locks btnSeznamZbozi and btnNoveZbozi, so the goods
    /// cannot be switched while a number is being typed. btnNoveZbozi comes back after NactiDialog,
    /// a list selection or txtPocet_KeyPress's first successful save.
    /// </summary>
    private void txtPocet_GotFocus(object sender, EventArgs e) {
      btnUlozit.Enabled = true;
      btnSeznamZbozi.Enabled = false;
      btnNoveZbozi.Enabled = false;
    }

    /// <summary>
    /// Save chain for btnUlozit, and for NactiDialog when a reply has bStavSkladu 1. Each call uses
    /// procedure Uloz, in this state order: BoxOpenMnozstvi; BoxOpenUlozInfo on 0, or after Yes to
    /// 74; BoxOpenNeprovest after Yes to 75; BoxOpenNulove on 76. The chain ends in one of three
    /// ways: the next goods are shown, the form closes with OK, or NactiDialogProNoveZbozi prepares
    /// an empty entry.
    /// </summary>
    private void SaveDialog() {
      int nProved = 0;
      int nErrCode = 0;
      DialogResult result = DialogResult.None;
      MessageBoxButtons btnMsg = MessageBoxButtons.YesNo;

      string szInfo = "";

      string szMessage1 = "";
      string szMessage2 = "";
      string szZbozi_cislo = "";
      string szZbozi_popis = "";
      string szZbozi_kod = "";
      string szZbozi_nazev = "";
      int nMnozstviZbyvaZadano = 0;
      string szJOZkratka = "";
      int nArtMj = 0;
      int nMnozstviNaskladnit = 0;
      int nMnozstviNaskladneno = 0;
      int nMnozstviZbyva = 0;
      double nMnozstvi = 0;
      int lIDCisSkoda = 0;
      int nSkody = 0;
      int nZbozi = 0;
      int bStavSkladu = 0;

      try {

        double m = 0;
        // An empty number box is sent as 0 instead of failing. For example, the immediate save
        // from NactiDialog runs before txtPocet is ever filled. Non-empty text that does not parse
        // still throws to the catch, and nothing is sent.
        if (!string.IsNullOrEmpty(txtPocet.Text)) {
          m = double.Parse(txtPocet.Text, NumberStyles.Any, CultureInfo.CurrentCulture.NumberFormat);
        }
        int idPoskozen = Convert.ToInt32(cboPoskozen.SelectedValue);
        // nProved is 1 while either flag is set and goes only with the first call; each follow-up
        // call sends 0.
        if (NoveZbozi || _bNoveZbozi) nProved = 1;

        this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenMnozstvi,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            idPoskozen,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            nProved,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
        // BoxOpenUlozInfo follows only a 0 from the first step, with the same m. Its outputs
        // replace the first call's in the shared ref locals.
        if (nErrCode == 0) {
          this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenUlozInfo,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
          // Code 0: the next goods become current with an empty number box and focus on txtCislo.
          // Unlike txtPocet_KeyPress, the flags and button states are kept.
          if (nErrCode == 0) {
            lblInfo.Text = szInfo;
            txtCislo.Text = szZbozi_cislo;
            txtNazev.Text = szZbozi_nazev;
            txtKod.Text = szZbozi_kod;
            cboPoskozen.SelectedValue = lIDCisSkoda;
            txtPocet.Text = "";
            this.IdZboziUse = nZbozi;
            this.IdInvLotoUse = nSkody;
            txtCislo.Focus();
          }
          else if (nErrCode == 75) {
            result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes) {
              this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNeprovest,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
              // A 76 from BoxOpenNeprovest is shown and followed by BoxOpenNulove. A 0 or 76 from
              // that call closes with OK; any other code is shown.
              if (nErrCode == 76) {
                MessageBox.Show(cisChyba.GetErrText(nErrCode));
                this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNulove,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                // Setting DialogResult to OK and then calling Close ends the form, and the caller
                // reads OK.
                if (nErrCode == 0 || nErrCode == 76) {
                  DialogResult = DialogResult.OK;
                  this.Close();
                }
                else {
                  MessageBox.Show(cisChyba.GetErrText(nErrCode));
                }
              }
              else {
                if (nErrCode == 0) {
                  DialogResult = DialogResult.OK;
                  this.Close();
                }
                else
                  MessageBox.Show(cisChyba.GetErrText(nErrCode));
              }
            }
            else {
              this.NactiDialogProNoveZbozi();
              return;
            }
          }
        }
        else if (nErrCode == 74) {
          result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
          if (result == DialogResult.Yes) {
            this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenUlozInfo,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            m,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
            if (nErrCode == 0) {
              lblInfo.Text = szInfo;
              txtCislo.Text = szZbozi_cislo;
              txtNazev.Text = szZbozi_nazev;
              txtKod.Text = szZbozi_kod;
              cboPoskozen.SelectedValue = lIDCisSkoda;
              txtPocet.Text = "";
              this.IdZboziUse = nZbozi;
              this.IdInvLotoUse = nSkody;
              txtCislo.Focus();
            }
            else if (nErrCode == 75) {
              result = MessageBox.Show(cisChyba.GetErrText(nErrCode), "Inventura boxu", btnMsg, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
              if (result == DialogResult.Yes) {
                // On this 74 path the BoxOpenNeprovest and BoxOpenNulove calls send 0 in the m
                // slot instead of the parsed number.
                this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNeprovest,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                if (nErrCode == 76) {
                  MessageBox.Show(cisChyba.GetErrText(nErrCode));
                  this._wsTerminal.WebServiceTerminal.BHTInventuraBox_V2(this.nIDUser,this.nIDBht,this.nIDTask,
                                                                            (int)DevState.BoxOpenNulove,
                                                                            (int)ProcedureType.Uloz, 
                                                                            0,
                                                                            this.PoziceNazev,
                                                                            this.PaletaNazev,
                                                                            string.Empty,
                                                                            0,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            this.IdInventDavka,
                                                                            this.IdBaleni,
                                                                            0,
                                                                            this.IdZboziUse,
                                                                            this.IdInvLotoUse,
                                                                            0,
                                                                            ref szInfo,
                                                                            ref szMessage1,
                                                                            ref szMessage2,
                                                                            ref szZbozi_cislo,
                                                                            ref szZbozi_popis,
                                                                            ref szZbozi_kod,
                                                                            ref szZbozi_nazev,
                                                                            ref nArtMj,
                                                                            ref szJOZkratka,
                                                                            ref nMnozstviZbyvaZadano,
                                                                            ref nMnozstviNaskladnit,
                                                                            ref nMnozstviNaskladneno,
                                                                            ref nMnozstviZbyva,
                                                                            ref nMnozstvi,
                                                                            ref lIDCisSkoda,
                                                                            ref nZbozi, 
                                                                            ref nSkody, 
                                                                            ref bStavSkladu, 
                                                                            ref nErrCode);
                  if (nErrCode == 0 || nErrCode == 76) {
                    DialogResult = DialogResult.OK;
                    this.Close();
                  }
                  else {
                    MessageBox.Show(cisChyba.GetErrText(nErrCode));
                  }
                }
                else {
                  if (nErrCode == 0) {
                    DialogResult = DialogResult.OK;
                    this.Close();
                  }
                  else
                    MessageBox.Show(cisChyba.GetErrText(nErrCode));
                }
              }
              else {
                this.NactiDialogProNoveZbozi();
                return;
              }
            }
          }
        }
        else {
          // Any other first-step code is only shown, and the form keeps its values for another
          // save.
          MessageBox.Show(cisChyba.GetErrText(nErrCode));
        }
      }
      catch (Exception ex) {
        MessageBox.Show(ex.Message);
      }
    }
    #endregion Ulozit
    #endregion UiEvents

    #region Clear
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // components is never assigned, so in practice this only forwards to the base. The scanner
      // handler is detached in FrmInventuraPalet_Closed, not here.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion Clear

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.txtCislo = new System.Windows.Forms.TextBox();
      this.txtNazev = new System.Windows.Forms.TextBox();
      this.txtKod = new System.Windows.Forms.TextBox();
      this.txtPocet = new System.Windows.Forms.TextBox();
      this.cboPoskozen = new System.Windows.Forms.ComboBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lblInfo = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnSeznamZbozi = new System.Windows.Forms.Button();
      this.btnNoveZbozi = new System.Windows.Forms.Button();
      this.btnStorno = new System.Windows.Forms.Button();
      this.btnUlozit = new System.Windows.Forms.Button();
      this.btnPrerusit = new System.Windows.Forms.Button();
      this.btnNeniZb = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // txtCislo
      // 
      this.txtCislo.Location = new System.Drawing.Point(65, 53);
      this.txtCislo.Name = "txtCislo";
      this.txtCislo.ReadOnly = true;
      this.txtCislo.Size = new System.Drawing.Size(166, 23);
      this.txtCislo.TabIndex = 19;
      this.txtCislo.GotFocus += new System.EventHandler(this.txtCislo_GotFocus);
      this.txtCislo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCislo_KeyPress);
      this.txtCislo.LostFocus += new System.EventHandler(this.txtCislo_LostFocus);
      // 
      // txtNazev
      // 
      this.txtNazev.Enabled = false;
      this.txtNazev.Location = new System.Drawing.Point(65, 78);
      this.txtNazev.Name = "txtNazev";
      this.txtNazev.ReadOnly = true;
      this.txtNazev.Size = new System.Drawing.Size(166, 23);
      this.txtNazev.TabIndex = 20;
      // 
      // txtKod
      // 
      this.txtKod.Enabled = false;
      this.txtKod.Location = new System.Drawing.Point(65, 103);
      this.txtKod.Name = "txtKod";
      this.txtKod.ReadOnly = true;
      this.txtKod.Size = new System.Drawing.Size(166, 23);
      this.txtKod.TabIndex = 21;
      // 
      // txtPocet
      // 
      this.txtPocet.Location = new System.Drawing.Point(65, 154);
      this.txtPocet.Name = "txtPocet";
      this.txtPocet.Size = new System.Drawing.Size(101, 23);
      this.txtPocet.TabIndex = 22;
      this.txtPocet.GotFocus += new System.EventHandler(this.txtPocet_GotFocus);
      this.txtPocet.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPocet_KeyPress);
      // 
      // cboPoskozen
      // 
      this.cboPoskozen.Enabled = false;
      this.cboPoskozen.Location = new System.Drawing.Point(65, 128);
      this.cboPoskozen.Name = "cboPoskozen";
      this.cboPoskozen.Size = new System.Drawing.Size(166, 23);
      this.cboPoskozen.TabIndex = 24;
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(5, 157);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(52, 16);
      this.label6.Text = "Počet";
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(5, 106);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(29, 16);
      this.label5.Text = "Kód";
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(5, 57);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(50, 16);
      this.label4.Text = "Číslo";
      // 
      // lblInfo
      // 
      this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblInfo.ForeColor = System.Drawing.Color.DarkRed;
      this.lblInfo.Location = new System.Drawing.Point(0, 0);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(234, 48);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(5, 131);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(54, 16);
      this.label2.Text = "Status";
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(5, 82);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(42, 16);
      this.label1.Text = "Název";
      // 
      // btnSeznamZbozi
      // 
      this.btnSeznamZbozi.Location = new System.Drawing.Point(130, 179);
      this.btnSeznamZbozi.Name = "btnSeznamZbozi";
      this.btnSeznamZbozi.Size = new System.Drawing.Size(101, 25);
      this.btnSeznamZbozi.TabIndex = 38;
      this.btnSeznamZbozi.Text = "Seznam zboží";
      this.btnSeznamZbozi.Click += new System.EventHandler(this.btnSeznamZbozi_Click);
      // 
      // btnNoveZbozi
      // 
      this.btnNoveZbozi.Location = new System.Drawing.Point(5, 179);
      this.btnNoveZbozi.Name = "btnNoveZbozi";
      this.btnNoveZbozi.Size = new System.Drawing.Size(103, 25);
      this.btnNoveZbozi.TabIndex = 39;
      this.btnNoveZbozi.Text = "Nové zboží";
      this.btnNoveZbozi.Click += new System.EventHandler(this.btnNoveZbozi_Click);
      // 
      // btnStorno
      // 
      this.btnStorno.Location = new System.Drawing.Point(5, 235);
      this.btnStorno.Name = "btnStorno";
      this.btnStorno.Size = new System.Drawing.Size(103, 25);
      this.btnStorno.TabIndex = 40;
      this.btnStorno.Text = "Storno";
      this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
      // 
      // btnUlozit
      // 
      this.btnUlozit.Location = new System.Drawing.Point(130, 207);
      this.btnUlozit.Name = "btnUlozit";
      this.btnUlozit.Size = new System.Drawing.Size(101, 25);
      this.btnUlozit.TabIndex = 41;
      this.btnUlozit.Text = "Uložit";
      this.btnUlozit.Click += new System.EventHandler(this.btnUlozit_Click);
      // 
      // btnPrerusit
      // 
      this.btnPrerusit.Location = new System.Drawing.Point(130, 235);
      this.btnPrerusit.Name = "btnPrerusit";
      this.btnPrerusit.Size = new System.Drawing.Size(101, 25);
      this.btnPrerusit.TabIndex = 42;
      this.btnPrerusit.Text = "Zpět";
      this.btnPrerusit.Click += new System.EventHandler(this.btnPrerusit_Click);
      // 
      // btnNeniZb
      // 
      this.btnNeniZb.Location = new System.Drawing.Point(5, 207);
      this.btnNeniZb.Name = "btnNeniZb";
      this.btnNeniZb.Size = new System.Drawing.Size(103, 25);
      this.btnNeniZb.TabIndex = 49;
      this.btnNeniZb.Text = "Není zboží";
      this.btnNeniZb.Click += new System.EventHandler(this.btnNeniZb_Click);
      // 
      // FrmInventuraPalet
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.AutoScroll = true;
      this.ClientSize = new System.Drawing.Size(234, 263);
      this.ControlBox = false;
      this.Controls.Add(this.btnNeniZb);
      this.Controls.Add(this.btnPrerusit);
      this.Controls.Add(this.btnUlozit);
      this.Controls.Add(this.btnStorno);
      this.Controls.Add(this.btnNoveZbozi);
      this.Controls.Add(this.btnSeznamZbozi);
      this.Controls.Add(this.txtCislo);
      this.Controls.Add(this.txtNazev);
      this.Controls.Add(this.txtKod);
      this.Controls.Add(this.txtPocet);
      this.Controls.Add(this.cboPoskozen);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.lblInfo);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.MinimizeBox = false;
      this.Name = "FrmInventuraPalet";
      this.Text = "Inventura - Palet";
      this.Load += new System.EventHandler(this.FrmInventuraPalet_Load);
      this.Closed += new System.EventHandler(this.FrmInventuraPalet_Closed);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
