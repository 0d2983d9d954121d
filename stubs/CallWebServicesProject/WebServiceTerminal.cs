// Stand-in for the warehouse server behind the terminal's web service (BHTInventuraBox_V2). It
// runs in the program's process and answers every call from an in-memory store, loaded from a
// data file by TerminalWebService.InitializeWebService(). Every answer is computed from the store
// and the arguments, and the calls change the store; nothing is written back to the file.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CallWebServicesProject
{
    public class WebServiceTerminal
    {
        private const int PaletaOtevrena = 0;
        private const int PaletaNapoctena = 1;
        private const int PaletaChybi = 2;

        private readonly DataSet _sklad;
        /// <summary>Aktuální položka terminálu (nIDBht -> ID položky).</summary>
        private readonly Dictionary<int, int> _aktualniPolozka = new Dictionary<int, int>();

        /// <summary>Výstupy jednoho volání; na konci se zapíší do ref parametrů.</summary>
        private class Odpoved
        {
            public string Info, Pozice, Paleta, Cislo, Kod, Nazev;
            public int PouzePozice, TypPalety, IdSkody, IdZbozi, IdPolozky, StavSkladu, Chyba;
            public double Mnozstvi;
            public DataSet Data;
        }

        public WebServiceTerminal(string szSoubor)
        {
            _sklad = new DataSet("Sklad");
            Tabulka("Verze", "Program", typeof(string), "Cislo", typeof(string));
            Tabulka("Davky", "ID", typeof(int), "Inventura", typeof(string), "Nazev", typeof(string), "Kontrola", typeof(int), "IDTask", typeof(int));
            Tabulka("Pozice", "ID", typeof(int), "IDDavka", typeof(int), "Nazev", typeof(string));
            Tabulka("Palety", "ID", typeof(int), "IDPozice", typeof(int), "Nazev", typeof(string), "IDCisBaleni", typeof(int), "Stav", typeof(int));
            Tabulka("TypyPalet", "lIDCisBaleni", typeof(int), "szZkratka", typeof(string));
            Tabulka("Skody", "lIDCisSkoda", typeof(int), "szZkratka", typeof(string));
            Tabulka("Zbozi", "ID", typeof(int), "Cislo", typeof(string), "Nazev", typeof(string), "Kod", typeof(string));
            Tabulka("Polozky", "ID", typeof(int), "IDPaleta", typeof(int), "IDZbozi", typeof(int), "Mnozstvi", typeof(double),
                "Zadano", typeof(double), "Napocteno", typeof(double), "IDCisSkoda", typeof(int), "Nova", typeof(int));
            Tabulka("Parametry", "ID", typeof(int), "IDZbozi", typeof(int), "IDCisParam", typeof(int), "Nazev", typeof(string), "Povinny", typeof(int));
            Tabulka("Hodnoty", "IDPolozka", typeof(int), "IDParametr", typeof(int), "Hodnota", typeof(string), "Zadano", typeof(int));
            _sklad.ReadXml(szSoubor, XmlReadMode.IgnoreSchema);
        }

        /// <summary>
        /// Verze programu, kterou server požaduje; null, když ji pro program nezná.
        /// </summary>
        public string PozadovanaVerze(string szProgram)
        {
            DataRow verze = Radky("Verze", r => (string)r["Program"] == szProgram).FirstOrDefault();
            return verze == null ? null : (string)verze["Cislo"];
        }

        public DataSet BHTInventuraBox_V2(int nIDUser, int nIDBht, int nIDTask, int nStav, int nProcedura, int nNepouzito6,
            string szPozice, string szPaleta, string szNepouzito9, double dMnozstvi, string szNepouzito11, string szNepouzito12,
            string szPredchoziPozice, string szKod, int nIdInventDavka, int nTypPalety, int nVybraneId, int nIdZbozi,
            int nIdPolozky, int nProved,
            ref string szInfo, ref string szPoziceOut, ref string szPaletaOut, ref string szCislo, ref string szNepouzito5,
            ref string szKodOut, ref string szNazev, ref int nNepouzito8, ref string szNepouzito9Out, ref int nPouzePozice,
            ref int nNepouzito11, ref int nNepouzito12, ref int nTypPaletyOut, ref double dMnozstviOut, ref int nIdSkody,
            ref int nIdZboziOut, ref int nIdPolozkyOut, ref int bStavSkladu, ref int nError)
        {
            Odpoved o = new Odpoved
            {
                Info = szInfo, Pozice = szPoziceOut, Paleta = szPaletaOut, Cislo = szCislo, Kod = szKodOut, Nazev = szNazev,
                PouzePozice = nPouzePozice, TypPalety = nTypPaletyOut, Mnozstvi = dMnozstviOut, IdSkody = nIdSkody,
                IdZbozi = nIdZboziOut, IdPolozky = nIdPolozkyOut, StavSkladu = bStavSkladu
            };

            DataRow davka = Radek("Davky", nIdInventDavka);
            if (nStav != 24 && (davka == null || (int)davka["IDTask"] != nIDTask))
                o.Chyba = 11;
            else
                Proved(nIDBht, nStav * 100 + nProcedura, davka, szPozice, szPaleta, dMnozstvi, szPredchoziPozice, szKod,
                    nTypPalety, nVybraneId, o);

            szInfo = o.Info; szPoziceOut = o.Pozice; szPaletaOut = o.Paleta; szCislo = o.Cislo; szKodOut = o.Kod;
            szNazev = o.Nazev; nPouzePozice = o.PouzePozice; nTypPaletyOut = o.TypPalety; dMnozstviOut = o.Mnozstvi;
            nIdSkody = o.IdSkody; nIdZboziOut = o.IdZbozi; nIdPolozkyOut = o.IdPolozky; bStavSkladu = o.StavSkladu;
            nError = o.Chyba;
            return o.Data;
        }

        private void Proved(int nIDBht, int nPozadavek, DataRow davka, string szPozice, string szPaleta, double dMnozstvi,
            string szPredchoziPozice, string szKod, int nTypPalety, int nVybraneId, Odpoved o)
        {
            DataRow polozka = AktualniPolozka(nIDBht);
            switch (nPozadavek)
            {
                case 2401:
                    o.Data = Vysledek("Davky", new[] { "ID", "Inventura", "Nazev", "Kontrola", "PocetPozic", "IDTask" },
                        Radky("Davky", r => true).Select(r => new object[] { r["ID"], r["Inventura"], r["Nazev"], r["Kontrola"],
                            PoziceDavky(r).Count(Otevrena), r["IDTask"] }));
                    break;
                case 101:
                    NactiPozici(davka, szPredchoziPozice, o);
                    break;
                case 102:
                    if (string.IsNullOrEmpty(szPozice)) o.Chyba = 13;
                    else if (Pozice(davka, szPozice) != null) o.Chyba = 4;
                    else
                    {
                        Pridej("Pozice", NoveId("Pozice"), davka["ID"], szPozice);
                        o.Data = Kopie("TypyPalet");
                        o.TypPalety = (int)Tab("TypyPalet").Rows[0]["lIDCisBaleni"];
                    }
                    break;
                case 201:
                    if (string.IsNullOrEmpty(szPozice)) { o.Chyba = 13; break; }
                    DataRow pozice = Pozice(davka, szPozice);
                    if (pozice == null) { o.Chyba = 1; break; }
                    DataRow otevrena = PrvniOtevrenaPaleta(pozice);
                    o.Paleta = otevrena == null ? "" : (string)otevrena["Nazev"];
                    if (otevrena != null) o.TypPalety = (int)otevrena["IDCisBaleni"];
                    break;
                case 202:
                    PotvrdPaletu(davka, szPozice, szPaleta, nTypPalety, o);
                    break;
                case 2501:
                    o.Data = Vysledek("Pozice", new[] { "ID", "Pozice", "PocetPal" }, PoziceDavky(davka).Select(p =>
                        new object[] { p["ID"], p["Nazev"], PaletyPozice(p).Count(a => (int)a["Stav"] == PaletaOtevrena) }));
                    break;
                case 1902:
                    DataRow vybrana = PoziceDavky(davka).FirstOrDefault(p => (int)p["ID"] == nVybraneId);
                    if (vybrana == null) { o.Chyba = 1; break; }
                    ZobrazPozici(davka, vybrana, o);
                    break;
                case 2601:
                    DataRow poziceSeznam = Pozice(davka, szPozice);
                    if (poziceSeznam == null) { o.Chyba = 1; break; }
                    o.Data = Vysledek("Palety", new[] { "ID", "Paleta", "PocetZb" }, PaletyPozice(poziceSeznam).Select(a =>
                        new object[] { a["ID"], a["Nazev"], PolozkyPalety(a).Count() }));
                    break;
                case 1901:
                    DataRow paletaVybrana = PaletyDavky(davka).FirstOrDefault(a => (int)a["ID"] == nVybraneId);
                    if (paletaVybrana == null) { o.Chyba = 2; break; }
                    o.Paleta = (string)paletaVybrana["Nazev"];
                    o.TypPalety = (int)paletaVybrana["IDCisBaleni"];
                    break;
                case 1601:
                    DataRow chybi = Paleta(davka, szPaleta);
                    if (chybi == null) { o.Chyba = 2; break; }
                    chybi["Stav"] = PaletaChybi;
                    DataRow dalsi = PrvniOtevrenaPaleta(Radek("Pozice", (int)chybi["IDPozice"]));
                    if (dalsi == null) { o.Chyba = 75; break; }
                    o.Paleta = (string)dalsi["Nazev"];
                    o.TypPalety = (int)dalsi["IDCisBaleni"];
                    break;
                case 1701:
                    break;
                case 1801:
                    DataRow puvodni = Paleta(davka, szPaleta);
                    o.TypPalety = (int)(puvodni != null ? puvodni["IDCisBaleni"] : Tab("TypyPalet").Rows[0]["lIDCisBaleni"]);
                    break;
                case 801:
                    _aktualniPolozka.Remove(nIDBht);
                    break;
                case 302:
                    DataRow paletaKD = Paleta(davka, szPaleta);
                    if (paletaKD == null) { o.Chyba = 2; break; }
                    DataRow prvni = PolozkyPalety(paletaKD).FirstOrDefault(Nenapoctena);
                    NastavAktualni(nIDBht, prvni);
                    if (prvni == null) o.StavSkladu = 1;
                    else ZobrazPolozku(prvni, o);
                    o.Data = Kopie("Skody");
                    break;
                case 303:
                    _aktualniPolozka.Remove(nIDBht);
                    o.Data = Kopie("Skody");
                    o.IdSkody = (int)Tab("Skody").Rows[0]["lIDCisSkoda"];
                    o.Info = "Naskenujte zboží";
                    break;
                case 404:
                    NoveZbozi(nIDBht, davka, szPaleta, szKod, polozka, o);
                    break;
                case 405:
                    if (polozka == null) { o.Chyba = 10; break; }
                    if (string.IsNullOrEmpty(szKod)) { o.Chyba = 13; break; }
                    DataRow naskenovane = Zbozi(szKod);
                    if (naskenovane == null || (int)naskenovane["ID"] != (int)polozka["IDZbozi"]) { o.Chyba = 7; break; }
                    if (ParametryZbozi((int)polozka["IDZbozi"]).Any())
                        o.Data = ParametryPolozky(polozka);
                    break;
                case 1201:
                case 1202:
                case 1203:
                case 1204:
                    if (polozka == null) { o.Chyba = 10; break; }
                    if (string.IsNullOrEmpty(szKod)) { o.Chyba = 13; break; }
                    UlozHodnotu(polozka, nTypPalety, szKod);
                    o.Data = ParametryPolozky(polozka);
                    break;
                case 1205:
                    if (polozka == null) { o.Chyba = 10; break; }
                    if (!string.IsNullOrEmpty(szKod))
                        UlozHodnotu(polozka, nTypPalety, szKod);
                    if (ParametryZbozi((int)polozka["IDZbozi"]).Any(p => (int)p["Povinny"] == 1
                        && string.IsNullOrEmpty((string)Hodnota(polozka, p)["Hodnota"])))
                        o.Chyba = 8;
                    o.Data = ParametryPolozky(polozka);
                    break;
                case 1207:
                    if (polozka == null) { o.Chyba = 10; break; }
                    foreach (DataRow parametr in ParametryZbozi((int)polozka["IDZbozi"]))
                        Hodnota(polozka, parametr)["Zadano"] = 1;
                    o.Data = ParametryPolozky(polozka);
                    break;
                case 1206:
                    break;
                case 1208:
                case 808:
                case 809:
                    if (NovaNenapoctena(polozka))
                        SmazPolozku(polozka);
                    _aktualniPolozka.Remove(nIDBht);
                    break;
                case 2706:
                    DataRow paletaSeznam = Paleta(davka, szPaleta);
                    if (paletaSeznam == null) { o.Chyba = 2; break; }
                    o.Data = Vysledek("Polozky", new[] { "ID", "Cislo", "Nazev", "Pocet" }, PolozkyPalety(paletaSeznam).Select(p =>
                    {
                        DataRow zbozi = Radek("Zbozi", (int)p["IDZbozi"]);
                        return new object[] { p["ID"], zbozi["Cislo"], zbozi["Nazev"], Convert.ToString(p["Napocteno"]) };
                    }));
                    break;
                case 1907:
                    DataRow vybranaPolozka = Radek("Polozky", nVybraneId);
                    if (vybranaPolozka == null) { o.Chyba = 10; break; }
                    NastavAktualni(nIDBht, vybranaPolozka);
                    ZobrazPolozku(vybranaPolozka, o);
                    break;
                case 1010:
                    if (polozka == null) { o.Chyba = 10; break; }
                    polozka["Zadano"] = 0d;
                    polozka["Napocteno"] = 0d;
                    break;
                case 511:
                    if (polozka == null) break;
                    if (dMnozstvi < 0) { o.Chyba = 9; break; }
                    polozka["Zadano"] = dMnozstvi;
                    polozka["IDCisSkoda"] = nVybraneId;
                    if ((int)polozka["Nova"] == 0 && dMnozstvi != (double)polozka["Mnozstvi"])
                        o.Chyba = 74;
                    break;
                case 611:
                    DalsiPolozka(nIDBht, davka, szPaleta, polozka, o);
                    break;
                case 711:
                    DataRow uzavrit = Paleta(davka, szPaleta);
                    if (uzavrit == null) { o.Chyba = 2; break; }
                    if (PolozkyPalety(uzavrit).Any(Nenapoctena)) { o.Chyba = 76; break; }
                    uzavrit["Stav"] = PaletaNapoctena;
                    break;
                case 911:
                    DataRow vynulovat = Paleta(davka, szPaleta);
                    if (vynulovat == null) { o.Chyba = 2; break; }
                    foreach (DataRow zbyva in PolozkyPalety(vynulovat).Where(Nenapoctena))
                        zbyva["Napocteno"] = 0d;
                    vynulovat["Stav"] = PaletaNapoctena;
                    break;
                default:
                    o.Chyba = 12;
                    break;
            }
        }

        #region Kroky

        /// <summary>
        /// První otevřená pozice dávky od předchozí pozice (včetně ní) dál podle ID, dokola.
        /// </summary>
        private void NactiPozici(DataRow davka, string szPredchoziPozice, Odpoved o)
        {
            List<DataRow> pozice = PoziceDavky(davka).ToList();
            int nZacatek = Math.Max(0, pozice.FindIndex(p => (string)p["Nazev"] == szPredchoziPozice));
            DataRow otevrena = pozice.Skip(nZacatek).Concat(pozice.Take(nZacatek)).FirstOrDefault(Otevrena);
            if (otevrena == null)
            {
                o.Chyba = 76;
                return;
            }
            ZobrazPozici(davka, otevrena, o);
            o.PouzePozice = (int)davka["Kontrola"];
        }

        private void ZobrazPozici(DataRow davka, DataRow pozice, Odpoved o)
        {
            o.Pozice = (string)pozice["Nazev"];
            o.Info = davka["Nazev"] + ": zbývá pozic " + PoziceDavky(davka).Count(Otevrena);
            DataRow paleta = PrvniOtevrenaPaleta(pozice);
            if (paleta != null)
                o.TypPalety = (int)paleta["IDCisBaleni"];
            o.Data = Kopie("TypyPalet");
        }

        private void PotvrdPaletu(DataRow davka, string szPozice, string szPaleta, int nTypPalety, Odpoved o)
        {
            if (string.IsNullOrEmpty(szPaleta))
            {
                o.Chyba = 13;
                return;
            }
            DataRow pozice = Pozice(davka, szPozice);
            if (pozice == null)
            {
                o.Chyba = 1;
                return;
            }
            DataRow paleta = Paleta(davka, szPaleta);
            if (paleta != null)
            {
                if ((int)paleta["IDPozice"] != (int)pozice["ID"])
                    o.Chyba = 3;
            }
            else if (nTypPalety == 0)
                o.Chyba = 5;
            else
                Pridej("Palety", NoveId("Palety"), pozice["ID"], szPaleta, nTypPalety, PaletaOtevrena);
        }

        /// <summary>
        /// Nové zboží na paletu: zboží podle kódu nebo čísla; nová nenapočtená aktuální položka ho
        /// převezme, jinak vznikne nová položka.
        /// </summary>
        private void NoveZbozi(int nIDBht, DataRow davka, string szPaleta, string szKod, DataRow polozka, Odpoved o)
        {
            if (string.IsNullOrEmpty(szKod))
            {
                o.Chyba = 13;
                return;
            }
            DataRow paleta = Paleta(davka, szPaleta);
            if (paleta == null)
            {
                o.Chyba = 2;
                return;
            }
            DataRow zbozi = Zbozi(szKod);
            if (zbozi == null)
            {
                o.Chyba = 6;
                return;
            }
            if (NovaNenapoctena(polozka))
            {
                SmazHodnoty(polozka);
                polozka["IDZbozi"] = zbozi["ID"];
            }
            else
            {
                polozka = Pridej("Polozky", NoveId("Polozky"), paleta["ID"], zbozi["ID"], 0d, DBNull.Value, DBNull.Value,
                    Tab("Skody").Rows[0]["lIDCisSkoda"], 1);
                NastavAktualni(nIDBht, polozka);
            }
            ZobrazPolozku(polozka, o);
            o.Data = ParametryPolozky(polozka);
        }

        /// <summary>
        /// Aktuální položka je napočtena; další nenapočtená položka palety za ní se stane aktuální.
        /// </summary>
        private void DalsiPolozka(int nIDBht, DataRow davka, string szPaleta, DataRow polozka, Odpoved o)
        {
            DataRow paleta = Paleta(davka, szPaleta);
            if (paleta == null)
            {
                o.Chyba = 2;
                return;
            }
            int nPoId = 0;
            if (polozka != null)
            {
                polozka["Napocteno"] = polozka["Zadano"] is DBNull ? 0d : polozka["Zadano"];
                nPoId = (int)polozka["ID"];
            }
            DataRow dalsi = PolozkyPalety(paleta).FirstOrDefault(p => (int)p["ID"] > nPoId && Nenapoctena(p));
            NastavAktualni(nIDBht, dalsi);
            if (dalsi == null)
                o.Chyba = 75;
            else
                ZobrazPolozku(dalsi, o);
        }

        private void ZobrazPolozku(DataRow polozka, Odpoved o)
        {
            DataRow zbozi = Radek("Zbozi", (int)polozka["IDZbozi"]);
            List<DataRow> polozky = PolozkyPalety(Radek("Palety", (int)polozka["IDPaleta"])).ToList();
            o.Info = "Položka " + (polozky.IndexOf(polozka) + 1) + " z " + polozky.Count;
            o.Cislo = (string)zbozi["Cislo"];
            o.Kod = (string)zbozi["Kod"];
            o.Nazev = (string)zbozi["Nazev"];
            o.Mnozstvi = (double)polozka["Mnozstvi"];
            o.IdSkody = (int)polozka["IDCisSkoda"];
            o.IdZbozi = (int)zbozi["ID"];
            o.IdPolozky = (int)polozka["ID"];
        }

        private void UlozHodnotu(DataRow polozka, int nIdParametru, string szHodnota)
        {
            DataRow parametr = ParametryZbozi((int)polozka["IDZbozi"]).FirstOrDefault(p => (int)p["ID"] == nIdParametru);
            if (parametr == null)
                return;
            DataRow hodnota = Hodnota(polozka, parametr);
            hodnota["Hodnota"] = szHodnota;
            hodnota["Zadano"] = 1;
        }

        /// <summary>
        /// Parametry položky: lIDCteckaParam, Parametr, Hodnota, IDCisParam, Pov. ("OK" po zadání).
        /// </summary>
        private DataSet ParametryPolozky(DataRow polozka)
        {
            return Vysledek("Parametry", new[] { "lIDCteckaParam", "Parametr", "Hodnota", "IDCisParam", "Pov." },
                ParametryZbozi((int)polozka["IDZbozi"]).Select(p =>
                {
                    DataRow hodnota = Hodnota(polozka, p);
                    return new object[] { p["ID"], p["Nazev"], hodnota["Hodnota"], p["IDCisParam"], (int)hodnota["Zadano"] == 1 ? "OK" : "" };
                }));
        }

        private DataRow Hodnota(DataRow polozka, DataRow parametr)
        {
            DataRow hodnota = Radky("Hodnoty", h => (int)h["IDPolozka"] == (int)polozka["ID"] && (int)h["IDParametr"] == (int)parametr["ID"]).FirstOrDefault();
            return hodnota ?? Pridej("Hodnoty", polozka["ID"], parametr["ID"], "", 0);
        }

        private void SmazPolozku(DataRow polozka)
        {
            SmazHodnoty(polozka);
            polozka.Delete();
        }

        private void SmazHodnoty(DataRow polozka)
        {
            foreach (DataRow hodnota in Radky("Hodnoty", h => (int)h["IDPolozka"] == (int)polozka["ID"]))
                hodnota.Delete();
        }

        #endregion

        #region Sklad

        private void Tabulka(string szNazev, params object[] sloupce)
        {
            DataTable tabulka = _sklad.Tables.Add(szNazev);
            for (int i = 0; i < sloupce.Length; i += 2)
                tabulka.Columns.Add((string)sloupce[i], (Type)sloupce[i + 1]);
        }

        private DataTable Tab(string szNazev)
        {
            return _sklad.Tables[szNazev];
        }

        private IEnumerable<DataRow> Radky(string szTabulka, Func<DataRow, bool> podminka)
        {
            return Tab(szTabulka).Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).Where(podminka).OrderBy(r =>
                r.Table.Columns.Contains("ID") ? (int)r["ID"] : 0).ToList();
        }

        private DataRow Radek(string szTabulka, int nId)
        {
            return Radky(szTabulka, r => (int)r["ID"] == nId).FirstOrDefault();
        }

        private DataRow Pridej(string szTabulka, params object[] hodnoty)
        {
            return Tab(szTabulka).Rows.Add(hodnoty);
        }

        private int NoveId(string szTabulka)
        {
            return Radky(szTabulka, r => true).Select(r => (int)r["ID"]).DefaultIfEmpty(0).Max() + 1;
        }

        private IEnumerable<DataRow> PoziceDavky(DataRow davka)
        {
            return Radky("Pozice", p => (int)p["IDDavka"] == (int)davka["ID"]);
        }

        private DataRow Pozice(DataRow davka, string szPozice)
        {
            return PoziceDavky(davka).FirstOrDefault(p => (string)p["Nazev"] == szPozice);
        }

        private IEnumerable<DataRow> PaletyPozice(DataRow pozice)
        {
            return Radky("Palety", a => (int)a["IDPozice"] == (int)pozice["ID"]);
        }

        private IEnumerable<DataRow> PaletyDavky(DataRow davka)
        {
            return PoziceDavky(davka).SelectMany(PaletyPozice);
        }

        private DataRow Paleta(DataRow davka, string szPaleta)
        {
            return PaletyDavky(davka).FirstOrDefault(a => (string)a["Nazev"] == szPaleta);
        }

        /// <summary>Zboží podle kódu (Kod) nebo čísla (Cislo).</summary>
        private DataRow Zbozi(string szKod)
        {
            return Radky("Zbozi", z => (string)z["Kod"] == szKod || (string)z["Cislo"] == szKod).FirstOrDefault();
        }

        private IEnumerable<DataRow> PolozkyPalety(DataRow paleta)
        {
            return Radky("Polozky", p => (int)p["IDPaleta"] == (int)paleta["ID"]);
        }

        private IEnumerable<DataRow> ParametryZbozi(int nIdZbozi)
        {
            return Radky("Parametry", p => (int)p["IDZbozi"] == nIdZbozi);
        }

        private DataRow PrvniOtevrenaPaleta(DataRow pozice)
        {
            return PaletyPozice(pozice).FirstOrDefault(a => (int)a["Stav"] == PaletaOtevrena);
        }

        /// <summary>Pozice je otevřená, dokud má otevřenou paletu.</summary>
        private bool Otevrena(DataRow pozice)
        {
            return PrvniOtevrenaPaleta(pozice) != null;
        }

        private static bool Nenapoctena(DataRow polozka)
        {
            return polozka["Napocteno"] is DBNull;
        }

        /// <summary>Položka přidaná jako nové zboží a dosud nenapočtená; nové zboží ji přepíše, konec ji zahodí.</summary>
        private static bool NovaNenapoctena(DataRow polozka)
        {
            return polozka != null && (int)polozka["Nova"] == 1 && Nenapoctena(polozka);
        }

        private DataRow AktualniPolozka(int nIDBht)
        {
            int nId;
            return _aktualniPolozka.TryGetValue(nIDBht, out nId) ? Radek("Polozky", nId) : null;
        }

        private void NastavAktualni(int nIDBht, DataRow polozka)
        {
            if (polozka == null)
                _aktualniPolozka.Remove(nIDBht);
            else
                _aktualniPolozka[nIDBht] = (int)polozka["ID"];
        }

        private DataSet Kopie(string szTabulka)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(Tab(szTabulka).Copy());
            return ds;
        }

        private static DataSet Vysledek(string szNazev, string[] sloupce, IEnumerable<object[]> radky)
        {
            DataTable tabulka = new DataTable(szNazev);
            foreach (string szSloupec in sloupce)
                tabulka.Columns.Add(szSloupec);
            foreach (object[] radek in radky)
                tabulka.Rows.Add(radek);
            DataSet ds = new DataSet();
            ds.Tables.Add(tabulka);
            return ds;
        }

        #endregion
    }
}
