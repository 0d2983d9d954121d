/*
 * Plays counting sessions on the pallet form and checks what the service then holds for the
 * pallet. Paleta builds the form, and Zbozi, Pocet and Klik are steps on that form, passed to
 * Spust in order between Sken and Zprava steps. A scan step is ready at once and only queues the
 * code, so the step after it must wait for the form's reaction. Polozky reads the saved items
 * afterwards.
 */
using System.Windows.Forms;
using CallWebServicesProject;
using DevTerminal.Library;
using Scanner.InterfaceDevice;
using Xunit;
using static DevInventura.Tests.Terminal;

namespace DevInventura.Tests
{
    public class PaletTests
    {
        /// <summary>
        /// The question asked once every item is processed: Yes closes the pallet and No keeps it
        /// open. PoziceTests expects the same text.
        /// </summary>
        public const string Otazka75 = "Vše je zpracováno. Pokračovat dál?";

        /// <summary>The pallet form as FrmInveturaPozice makes it for a confirmed pallet.</summary>
        public static FrmInventuraPalet Paleta(TerminalWebService ws, string szPozice, string szPaleta, int nIdBaleni)
        {
            // This runs inside Spust on the UI thread, so the stub scanner captures that thread's
            // context and posts scans back to it. The stub drops every scan for a scanner that is
            // not registered.
            IScanner scanner = Scanner.InterfaceDevice.Scanner.CreateScanner();
            scanner.RegisteredEventScanner();
            // Batch 1 and task 101 are the values the tests later pass to Polozky.
            return new FrmInventuraPalet(scanner, ws, new CisChyba())
            {
                nIDBht = 1, nIDTask = 101, nIDUser = 1, IdBaleni = nIdBaleni, PoziceNazev = szPozice,
                PaletaNazev = szPaleta, IdInventDavka = 1, NoveZbozi = false, NovaPaleta = false
            };
        }

        public static Krok Zbozi(string szCislo, bool bPocet = false)
        {
            // This step is only a wait. It is ready when txtCislo shows the number and, with
            // bPocet, when the count box has the focus, which means the form awaits a count.
            return Kdyz<FrmInventuraPalet>(f => { },
                f => Text(f, "txtCislo") == szCislo && (!bPocet || Prvek<TextBox>(f, "txtPocet").Focused));
        }

        public static Krok Pocet(string szPocet)
        {
            // The step is ready only when the pallet form is on top with the focus in the count
            // box, so it also waits for any message box to close.
            return Kdyz<FrmInventuraPalet>(f => Napis(f, "txtPocet", szPocet), f => Prvek<TextBox>(f, "txtPocet").Focused);
        }

        public static Krok Klik(string szTlacitko)
        {
            // The click happens as soon as the pallet form is on top, so the step after it must
            // wait for the result.
            return Kdyz<FrmInventuraPalet>(f => Terminal.Klik(f, szTlacitko));
        }

        [Fact]
        public void NapocitaniPaletyAzDoUzavreniADalsiPozice()
        {
            TerminalWebService ws = Sluzba();
            // Row 2 of the position list is A-03, and its pallet P131 is awaited before it is
            // scanned. K002 scanned on item Z001 draws the mismatch message. Z001 is then counted
            // as 3 and Z002 as 6, and Yes to the final question returns to the position form
            // showing A-01.
            Spust(() => PoziceTests.Pozice(ws),
                Kdyz<FrmInveturaPozice>(f => Terminal.Klik(f, "btnSeznamPozic"), f => f.Pozice == "A-01"),
                Kdyz<FrmSeznamPozic>(f => { Vyber(f, "lstSeznamPozic", 2); Terminal.Klik(f, "btnOK"); }),
                Sken("A-03"),
                Kdyz<FrmInveturaPozice>(f => { }, f => f.Box == "P131"),
                Sken("P131"),
                Zbozi("Z001"),
                Kdyz<FrmInventuraPalet>(f =>
                {
                    // P131 opens as an existing pallet of type 3, and the count box is prefilled
                    // from the evidence.
                    Assert.Equal(new object[] { "A-03", "P131", 3, false }, new object[] { f.PoziceNazev, f.PaletaNazev, f.IdBaleni, f.NovaPaleta });
                    Assert.Equal("Položka 1 z 2", f.szInfo);
                    Assert.Equal("3", Text(f, "txtPocet"));
                }),
                Sken("K002"),
                Zprava("Zboží neodpovídá položce."),
                Sken("K001"),
                Pocet("3"),
                Zbozi("Z002"),
                Kdyz<FrmInventuraPalet>(f => Assert.Equal(new object[] { "Položka 2 z 2", 2 }, new object[] { f.szInfo, f.IdZboziUse })),
                Sken("K002"),
                Pocet("6"),
                Zprava(Otazka75, DialogResult.Yes),
                Kdyz<FrmInveturaPozice>(f => { }, f => f.Pozice == "A-01"));

            Assert.Equal(new[] { "Z001=3", "Z002=6" }, Polozky(ws, 1, 101, "P131"));
        }

        [Fact]
        public void JineMnozstvi_Otazka74AnoUlozi_NeNechaPolozkuNenapoctenou()
        {
            TerminalWebService ws = Sluzba();
            // A count that differs from the evidence is asked about first. Yes stores 7, and No
            // keeps Z002 open with the focus back on its count.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Sken("K001"),
                Pocet("7"),
                Zprava("Napočtené množství se liší od evidence. Uložit?", DialogResult.Yes),
                Zbozi("Z002"),
                Sken("K002"),
                Pocet("5"),
                Zprava("Napočtené množství se liší od evidence. Uložit?", DialogResult.No),
                Zbozi("Z002", true));

            Assert.Equal(new[] { "Z001=7", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void PosledniPolozka_Otazka75NeNechaPaletuOtevrenou_ZnovuOtevrenaSeHnedUzavira()
        {
            TerminalWebService ws = Sluzba();
            // No to the final question leaves the pallet open, and btnPrerusit then closes it with
            // Cancel.
            DialogResult vysledek = Spust(() => Paleta(ws, "A-03", "P131", 3),
                Zbozi("Z001"),
                Sken("K001"),
                Pocet("3"),
                Zbozi("Z002"),
                Sken("K002"),
                Pocet("6"),
                Zprava(Otazka75, DialogResult.No),
                Kdyz<FrmInventuraPalet>(f => Terminal.Klik(f, "btnPrerusit"), f => f.szInfo == "Naskenujte zboží"));

            Assert.Equal(DialogResult.Cancel, vysledek);

            // When the pallet is reopened with both counts stored, it asks the final question at
            // once.
            vysledek = Spust(() => Paleta(ws, "A-03", "P131", 3), Zprava(Otazka75, DialogResult.Yes));

            Assert.Equal(DialogResult.OK, vysledek);
        }

        [Fact]
        public void Otazka76_NenapocteneZbyvajiciPolozkyNuluje()
        {
            TerminalWebService ws = Sluzba();
            // Z001 is skipped through the goods list. Closing the pallet then warns that uncounted
            // items are saved as zero.
            DialogResult vysledek = Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnSeznamZbozi"),
                Kdyz<FrmSeznamZbozi>(f => { Vyber(f, "lstSeznamZbozi", 1); Terminal.Klik(f, "btnOK"); }),
                Zbozi("Z002"),
                Sken("K002"),
                Pocet("20"),
                Zprava(Otazka75, DialogResult.Yes),
                Zprava("Nenapočtené položky budou uloženy s nulovým množstvím."));

            Assert.Equal(DialogResult.OK, vysledek);
            Assert.Equal(new[] { "Z001=0", "Z002=20" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void ChybneMnozstviNeuklada()
        {
            TerminalWebService ws = Sluzba();
            // A negative count gets the wrong-quantity message, and for text any message is
            // accepted. Both leave Z001 uncounted.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Sken("K001"),
                Pocet("-1"),
                Zprava("Chybné množství."),
                Pocet("abc"),
                Zprava(null),
                Zbozi("Z001"));

            Assert.Equal(new[] { "Z001=", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void NoveZboziUlozeneJakoNove()
        {
            TerminalWebService ws = Sluzba();
            // In new-goods mode an unknown code is refused and K004 loads Z004. No at the end
            // leaves Spust to cancel the open pallet.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNoveZbozi"),
                Sken("X999"),
                Zprava("Neznámé zboží."),
                Sken("K004"),
                Zbozi("Z004", true),
                Kdyz<FrmInventuraPalet>(f => Assert.Equal("Lepidlo", Text(f, "txtNazev"))),
                Pocet("3"),
                Zprava(Otazka75, DialogResult.No));

            // Z004 is stored as a third item after the pallet's own two.
            Assert.Equal(new[] { "Z001=", "Z002=", "Z004=3" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void VyberZboziZeSeznamu()
        {
            Spust(() => Paleta(Sluzba(), "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnSeznamZbozi"),
                Kdyz<FrmSeznamZbozi>(f =>
                {
                    Assert.Equal(new[] { "Z001", "Z002" }, Radky(f, "lstSeznamZbozi").ConvertAll(r => r[1]));
                    Vyber(f, "lstSeznamZbozi", 1);
                    Terminal.Klik(f, "btnOK");
                    // NazevZbozi is read after OK has closed the list, and it names the picked
                    // row.
                    Assert.Equal("Matice M6", f.NazevZbozi);
                }),
                Zbozi("Z002"),
                Kdyz<FrmInventuraPalet>(f => Assert.Equal("20", Text(f, "txtPocet"))));
        }

        [Fact]
        public void NeniZboziNapocteNulaADalsiPolozka()
        {
            TerminalWebService ws = Sluzba();
            // btnNeniZb records zero for Z001 and moves to the next item without a scan.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNeniZb"),
                Zbozi("Z002"));

            Assert.Equal(new[] { "Z001=0", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void StornoOdeberePouzeNovouPolozku()
        {
            TerminalWebService ws = Sluzba();
            // Storno with nothing scanned, and Storno on the loaded Z004, both end with an empty
            // goods number and save nothing.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNoveZbozi"),
                Klik("btnStorno"),
                Klik("btnNoveZbozi"),
                Sken("K004"),
                Zbozi("Z004", true),
                Klik("btnStorno"),
                Zbozi(""));

            Assert.Equal(new[] { "Z001=", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void ZpetZavrePaletuANoveZboziZahodi()
        {
            TerminalWebService ws = Sluzba();
            // btnPrerusit while Z004 awaits its count closes the form with Cancel and drops Z004.
            DialogResult vysledek = Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNoveZbozi"),
                Sken("K004"),
                Zbozi("Z004", true),
                Klik("btnPrerusit"));

            Assert.Equal(DialogResult.Cancel, vysledek);
            Assert.Equal(new[] { "Z001=", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void UlozitTlacitkem()
        {
            TerminalWebService ws = Sluzba();
            // The count is set without Enter, so only btnUlozit saves it. The form then moves to
            // Z002.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Sken("K001"),
                Zbozi("Z001", true),
                Kdyz<FrmInventuraPalet>(f => { Prvek<TextBox>(f, "txtPocet").Text = "10"; Terminal.Klik(f, "btnUlozit"); }),
                Zbozi("Z002"));

            Assert.Equal(new[] { "Z001=10", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }
    }
}
