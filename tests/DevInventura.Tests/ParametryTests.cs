/*
 * Checks the parameters form that scanning certain goods opens from the pallet form, reusing the
 * pallet steps from PaletTests. Radek waits for a row of the parameter list to be marked and for
 * the selection to move, then checks the row's value. Each test ends on the pallet form or on what
 * the service saved.
 */
using System.Windows.Forms;
using CallWebServicesProject;
using Microsoft.WindowsCE.Forms;
using Xunit;
using static DevInventura.Tests.PaletTests;
using static DevInventura.Tests.Terminal;

namespace DevInventura.Tests
{
    public class ParametryTests
    {
        private static Krok Radek(int nRadek, string szHodnota, string szPov, int nVybrany)
        {
            // Column 4 holds the row's state and column 2 its value. The wait covers the scan or
            // Enter that fills the row, and nVybrany is where the selection is expected to go
            // next.
            return Kdyz<FrmParametry>(f => Assert.Equal(szHodnota, Radky(f, "listParametry")[nRadek][2]), f =>
                Radky(f, "listParametry")[nRadek][4] == szPov && Prvek<ListView>(f, "listParametry").SelectedIndices.Contains(nVybrany));
        }

        [Fact]
        public void ParametryExistujicihoZboziSkenemAPsanim()
        {
            TerminalWebService ws = Sluzba();
            // A scan fills the selected row, Šarže, and moves the selection to row 1. Typing with
            // Enter fills Odstín. After OK the item is counted as 5 and the form moves on to Z001.
            Spust(() => Paleta(ws, "A-01", "P112", 2),
                Zbozi("Z003"),
                Sken("K003"),
                Kdyz<FrmParametry>(f =>
                {
                    Assert.Equal(new[] { "Šarže", "Odstín" }, Radky(f, "listParametry").ConvertAll(r => r[1]));
                    // The input box starts with the first row's stored value.
                    Assert.Equal("S-2026-01", Text(f, "txtCarKod"));
                    Terminal.Klik(f, "btnKeyboard");
                    Assert.True(Prvek<InputPanel>(f, "klavesnice").Enabled);
                    Terminal.Klik(f, "btnKeyboard");
                    Assert.False(Prvek<InputPanel>(f, "klavesnice").Enabled);
                }),
                Sken("S-2026-09"),
                Radek(0, "S-2026-09", "OK", 1),
                Kdyz<FrmParametry>(f => Napis(f, "txtCarKod", "bílá")),
                Radek(1, "bílá", "OK", 1),
                Kdyz<FrmParametry>(f => Terminal.Klik(f, "btnOK")),
                Pocet("5"),
                Zbozi("Z001"));

            Assert.Equal(new[] { "Z003=5", "Z001=" }, Polozky(ws, 1, 101, "P112"));
        }

        [Fact]
        public void NoveZbozi_OkOdmitnutoBezPovinnehoParametru()
        {
            TerminalWebService ws = Sluzba();
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNoveZbozi"),
                Sken("K003"),
                Kdyz<FrmParametry>(f =>
                {
                    // For new goods btnPotvrditVse is disabled, so every mandatory row must be
                    // filled by hand.
                    Assert.False(Prvek<Button>(f, "btnPotvrditVse").Enabled);
                    Vyber(f, "listParametry", 1);
                    // Filling row 1 first moves the selection to row 0, which is still empty, and
                    // OK is refused until row 0 is scanned.
                    Napis(f, "txtCarKod", "bílá");
                }),
                Radek(1, "bílá", "OK", 0),
                Kdyz<FrmParametry>(f => Terminal.Klik(f, "btnOK")),
                Zprava("Nejsou vyplněny povinné parametry."),
                Sken("S-1"),
                Radek(0, "S-1", "OK", 0),
                Kdyz<FrmParametry>(f => Terminal.Klik(f, "btnOK")),
                Pocet("2"),
                Zprava(Otazka75, DialogResult.No));

            Assert.Equal(new[] { "Z001=", "Z002=", "Z003=2" }, Polozky(ws, 1, 101, "P111"));
        }

        [Fact]
        public void PotvrditVsePotvrdiParametryExistujicihoZbozi()
        {
            // For existing goods btnPotvrditVse confirms every row and returns to an enabled count
            // box.
            Spust(() => Paleta(Sluzba(), "A-01", "P112", 2),
                Zbozi("Z003"),
                Sken("K003"),
                Kdyz<FrmParametry>(f => Terminal.Klik(f, "btnPotvrditVse")),
                Zbozi("Z003", true),
                Kdyz<FrmInventuraPalet>(f => Assert.True(Prvek<TextBox>(f, "txtPocet").Enabled)));
        }

        [Fact]
        public void KonecUNovehoZboziZahodiPolozku()
        {
            TerminalWebService ws = Sluzba();
            // btnKonec on new goods returns to the pallet form with an empty name and saves
            // nothing.
            Spust(() => Paleta(ws, "A-01", "P111", 1),
                Zbozi("Z001"),
                Klik("btnNoveZbozi"),
                Sken("K003"),
                Kdyz<FrmParametry>(f => Terminal.Klik(f, "btnKonec")),
                Kdyz<FrmInventuraPalet>(f => Assert.Equal("", Text(f, "txtNazev"))));

            Assert.Equal(new[] { "Z001=", "Z002=" }, Polozky(ws, 1, 101, "P111"));
        }
    }
}
