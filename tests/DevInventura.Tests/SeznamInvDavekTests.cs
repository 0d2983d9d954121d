/*
 * Tests the batch list the program starts with: opening a batch's positions, cancelling, and a
 * service whose stated version is newer than the program's. Seznam builds the list as the program
 * does.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;
using static DevInventura.Tests.Terminal;

namespace DevInventura.Tests
{
    public class SeznamInvDavekTests
    {
        /// <summary>The batch list as Program starts it.</summary>
        public static SeznamInvDavek Seznam(string szSluzba = "Sklad")
        {
            return new SeznamInvDavek { szIPAdresa = "127.0.0.1", szSluzba = szSluzba, nIDUser = 1, nIDBht = 1 };
        }

        [Fact]
        public void OkOtevrePoziceVybraneDavkySJejimUkolem()
        {
            FrmInveturaPozice pozice = null;
            DialogResult vysledek = Spust(() => Seznam(),
                Kdyz<SeznamInvDavek>(f =>
                {
                    // Column 2 holds the batch names. Row 1, Kontrola B, is expected to pass batch
                    // 2 and task 102 to the position form.
                    Assert.Equal(new[] { "Sklad A", "Kontrola B" }, Radky(f, "lstInvDavky").ConvertAll(r => r[2]));
                    Vyber(f, "lstInvDavky", 1);
                    Klik(f, "btnOK");
                }),
                Kdyz<FrmInveturaPozice>(f => pozice = f, f => f.Pozice != ""));

            Assert.Equal(2, pozice.IdInventDavka);
            Assert.Equal(102, pozice.nIDTask);
            Assert.Equal("B-01", pozice.Pozice);
            Assert.Equal(DialogResult.OK, vysledek);
        }

        [Fact]
        public void StornoUkonciSeznamBezPozic()
        {
            DialogResult vysledek = Spust(() => Seznam(), Kdyz<SeznamInvDavek>(f => Klik(f, "btnStorno")));

            Assert.Equal(DialogResult.Cancel, vysledek);
        }

        [Fact]
        public void ZastaralyProgramZavreSeznam()
        {
            string szAdresar = System.AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(szAdresar, "SkladNovy.xml"),
                File.ReadAllText(Path.Combine(szAdresar, "Sklad.xml")).Replace("<Cislo>1.0.0.0</Cislo>", "<Cislo>9.0.0.0</Cislo>"));

            SeznamInvDavek seznam = null;
            DialogResult vysledek = Spust(() => seznam = Seznam("SkladNovy"));

            Assert.Equal(DialogResult.Cancel, vysledek);
            // With no steps, Spust cancels whatever form stays open, so the empty list is what
            // shows that no batch was loaded.
            Assert.Empty(Prvek<ListView>(seznam, "lstInvDavky").Items);
        }
    }
}
