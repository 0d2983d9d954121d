/*
 * Drives the position form, where a position is confirmed by a scan and its pallets are offered
 * one by one. Pozice builds the form as the batch list would, and Ukazano waits for a given
 * position and pallet to be shown. The tests cover picking from lists, skipping pallets, creating
 * positions and pallets, and what each exit returns. The last test starts from the batch list.
 */
using System.Windows.Forms;
using CallWebServicesProject;
using Xunit;
using static DevInventura.Tests.Terminal;

namespace DevInventura.Tests
{
    public class PoziceTests
    {
        /// <summary>The position form as SeznamInvDavek makes it for a batch.</summary>
        public static FrmInveturaPozice Pozice(TerminalWebService ws, int nIdDavka = 1, int nIdTask = 101)
        {
            // The defaults are batch 1 with task 101.
            return new FrmInveturaPozice(ws) { nIDBht = 1, nIDUser = 1, nIDTask = nIdTask, IdInventDavka = nIdDavka };
        }

        private static Krok Ukazano(string szPozice, string szPaleta)
        {
            // An empty szPaleta waits for a form with no pallet offered.
            return Kdyz<FrmInveturaPozice>(f => { }, f => f.Pozice == szPozice && f.Box == szPaleta);
        }

        [Fact]
        public void SkenPoziceUkazePrvniOtevrenouPaletu()
        {
            // The form first offers A-01 without a pallet. Only a scan of that same position is
            // accepted, and it brings up the first open pallet, P111 of type 1.
            Spust(() => Pozice(Sluzba()),
                Ukazano("A-01", ""),
                Sken("A-02"),
                Zprava("Špatný kód pozice"),
                Sken("A-01"),
                Ukazano("A-01", "P111"),
                Kdyz<FrmInveturaPozice>(f => Assert.Equal(1, Prvek<ComboBox>(f, "cbTypPalety").SelectedValue)));
        }

        [Fact]
        public void EnterPriNedostupneSluzbeUkazeChybuMistoPadu()
        {
            // The service is neither given an address nor initialized. The test expects a message
            // rather than a crash at load and on Enter in either box.
            Spust(() => Pozice(new TerminalWebService()),
                Zprava(null),
                Kdyz<FrmInveturaPozice>(f => Napis(f, "txtPozice", "")),
                Zprava(null),
                Kdyz<FrmInveturaPozice>(f => Napis(f, "txtBox", "")),
                Zprava(null));
        }

        [Fact]
        public void VyberPoziceZeSeznamu()
        {
            Spust(() => Pozice(Sluzba()),
                Ukazano("A-01", ""),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnSeznamPozic")),
                Kdyz<FrmSeznamPozic>(f =>
                {
                    // Column 1 holds the position names.
                    Assert.Equal(new[] { "A-01", "A-02", "A-03" }, Radky(f, "lstSeznamPozic").ConvertAll(r => r[1]));
                    // Row 2 is A-03, which is shown without a pallet until it is scanned.
                    Vyber(f, "lstSeznamPozic", 2);
                    Klik(f, "btnOK");
                }),
                Ukazano("A-03", ""),
                Kdyz<FrmInveturaPozice>(f => Assert.Equal("Sklad A: zbývá pozic 3", f.szInfo)));
        }

        [Fact]
        public void VyberPaletyZeSeznamu()
        {
            Spust(() => Pozice(Sluzba()),
                Sken("A-01"),
                Ukazano("A-01", "P111"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnSeznamPalet")),
                Kdyz<SeznamPalet>(f =>
                {
                    // These are the pallets of A-01, and row 1 is P112, of type 2.
                    Assert.Equal(new[] { "P111", "P112" }, Radky(f, "lstSeznamPalet").ConvertAll(r => r[1]));
                    Vyber(f, "lstSeznamPalet", 1);
                    Klik(f, "btnOK");
                }),
                Ukazano("A-01", "P112"),
                Kdyz<FrmInveturaPozice>(f => Assert.Equal(2, Prvek<ComboBox>(f, "cbTypPalety").SelectedValue)));
        }

        [Fact]
        public void NeniPaletaAnoPokracujeDalsiPozici()
        {
            // btnNeniPaleta moves from P111 to P112. On the last pallet it asks the final
            // question, and Yes moves on to A-02.
            Spust(() => Pozice(Sluzba()),
                Sken("A-01"),
                Ukazano("A-01", "P111"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNeniPaleta")),
                Ukazano("A-01", "P112"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNeniPaleta")),
                Zprava(PaletTests.Otazka75, DialogResult.Yes),
                Ukazano("A-02", ""));
        }

        [Fact]
        public void NeniPaletaNeZalozeniNovePalety()
        {
            // A scan of a position other than the one shown is refused, so A-03 is first picked
            // from the list. After No the type combo is enabled, and the unknown P139 opens as a
            // new pallet.
            Spust(() => Pozice(Sluzba()),
                Sken("A-03"),
                Zprava("Špatný kód pozice"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnSeznamPozic")),
                Kdyz<FrmSeznamPozic>(f => { Vyber(f, "lstSeznamPozic", 2); Klik(f, "btnOK"); }),
                Sken("A-03"),
                Ukazano("A-03", "P131"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNeniPaleta")),
                Zprava(PaletTests.Otazka75, DialogResult.No),
                Ukazano("A-03", ""),
                Kdyz<FrmInveturaPozice>(f => Assert.True(Prvek<ComboBox>(f, "cbTypPalety").Enabled)),
                Sken("P139"),
                Kdyz<FrmInventuraPalet>(f =>
                {
                    Assert.True(f.NovaPaleta);
                    Assert.Equal("P139", f.PaletaNazev);
                    // Type 3 is the one P131 had when it was offered.
                    Assert.Equal(3, f.IdBaleni);
                }));
        }

        [Fact]
        public void NovaPoziceSNovouPaletou()
        {
            // btnNovaPozice clears both fields. An existing position is refused, while A-09 is
            // accepted with three pallet types, and P901 opens as a new pallet of type 1.
            Spust(() => Pozice(Sluzba()),
                Ukazano("A-01", ""),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNovaPozice")),
                Ukazano("", ""),
                Sken("A-01"),
                Zprava("Pozice již existuje."),
                Sken("A-09"),
                Ukazano("A-09", ""),
                Kdyz<FrmInveturaPozice>(f => Assert.Equal(3, Prvek<ComboBox>(f, "cbTypPalety").Items.Count)),
                Sken("P901"),
                Kdyz<FrmInventuraPalet>(f =>
                {
                    Assert.True(f.NovaPaleta);
                    Assert.Equal("A-09", f.PoziceNazev);
                    Assert.Equal("P901", f.PaletaNazev);
                    Assert.Equal(1, f.IdBaleni);
                }));
        }

        [Fact]
        public void NovaPaletaNaPozici()
        {
            // A pallet recorded on another position is refused, and so is a scan with no type
            // selected. With index 1 selected, P119 opens as a new pallet of type 2, and
            // interrupting it still leaves P119 on the position's pallet list.
            Spust(() => Pozice(Sluzba()),
                Sken("A-01"),
                Ukazano("A-01", "P111"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNovaPaleta")),
                Ukazano("A-01", ""),
                Sken("P121"),
                Zprava("Paleta je evidována na jiné pozici."),
                Kdyz<FrmInveturaPozice>(f => Prvek<ComboBox>(f, "cbTypPalety").SelectedIndex = -1),
                Sken("P119"),
                Zprava("Vyberte typ palety."),
                Kdyz<FrmInveturaPozice>(f => Prvek<ComboBox>(f, "cbTypPalety").SelectedIndex = 1),
                Sken("P119"),
                Kdyz<FrmInventuraPalet>(f =>
                {
                    Assert.True(f.NovaPaleta);
                    Assert.Equal("P119", f.PaletaNazev);
                    Assert.Equal(2, f.IdBaleni);
                    Klik(f, "btnPrerusit");
                }),
                Ukazano("A-01", ""),
                Sken("A-01"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnSeznamPalet"), f => f.Box == "P111"),
                Kdyz<SeznamPalet>(f => Assert.Equal(new[] { "P111", "P112", "P119" }, Radky(f, "lstSeznamPalet").ConvertAll(r => r[1]))));
        }

        [Fact]
        public void PrerusitZavrePozice()
        {
            // btnPrerusit ends the position form with Cancel.
            DialogResult vysledek = Spust(() => Pozice(Sluzba()),
                Ukazano("A-01", ""),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnPrerusit")));

            Assert.Equal(DialogResult.Cancel, vysledek);
        }

        [Fact]
        public void PosledniPaletaPosledniPozice_ZavrePoziceISeznamDavek()
        {
            // Row 1 of the batch list leads to B-01, whose pallet P211 is its only one. Skipping
            // P211 and answering Yes closes both forms, and the batch list returns OK.
            DialogResult vysledek = Spust(() => SeznamInvDavekTests.Seznam(),
                Kdyz<SeznamInvDavek>(f => { Vyber(f, "lstInvDavky", 1); Klik(f, "btnOK"); }),
                Sken("B-01"),
                Kdyz<FrmInveturaPozice>(f => Klik(f, "btnNeniPaleta"), f => f.Box == "P211"),
                Zprava(PaletTests.Otazka75, DialogResult.Yes));

            Assert.Equal(DialogResult.OK, vysledek);
        }
    }
}
