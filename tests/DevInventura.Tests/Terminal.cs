using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CallWebServicesProject;
using Xunit;

namespace DevInventura.Tests
{
    /// <summary>
    /// One step of a worker's session: when the condition holds, the action runs on the UI thread.
    /// </summary>
    public class Krok
    {
        public Krok(string popis, Func<bool> kdy, Action co)
        {
            Popis = popis;
            Kdy = kdy;
            Co = co;
        }

        public string Popis { get; }
        public Func<bool> Kdy { get; }
        public Action Co { get; }
    }

    /// <summary>
    /// Drives the forms as a worker at the terminal: one UI thread for all tests, scans typed on
    /// the program's standard input, steps run by a WinForms timer inside the modal loops.
    /// </summary>
    public static class Terminal
    {
        private static readonly BlockingCollection<string> _skeny = new BlockingCollection<string>();
        private static readonly BlockingCollection<Action> _prace = new BlockingCollection<Action>();
        private static readonly TimeSpan Limit = TimeSpan.FromSeconds(30);

        private class Vstup : TextReader
        {
            public override string ReadLine()
            {
                return _skeny.Take();
            }
        }

        static Terminal()
        {
            Console.SetIn(new Vstup());
            Thread ui = new Thread(() =>
            {
                foreach (Action prace in _prace.GetConsumingEnumerable())
                    prace();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        /// <summary>
        /// The web service as SeznamInvDavek sets it up, on the seed data.
        /// </summary>
        public static TerminalWebService Sluzba(string szSluzba = "Sklad")
        {
            TerminalWebService ws = new TerminalWebService { IPAdress = "127.0.0.1", ServiceName = szSluzba };
            ws.InitializeWebService();
            return ws;
        }

        /// <summary>
        /// Shows the form made by vytvor modally and plays the steps in order. When the last step
        /// has run, the forms still open are closed from the top. Returns the form's DialogResult.
        /// </summary>
        public static DialogResult Spust(Func<Form> vytvor, params Krok[] kroky)
        {
            DialogResult vysledek = DialogResult.None;
            Exception chyba = null;
            int nKrok = 0;
            bool bCeka = false;
            ManualResetEventSlim hotovo = new ManualResetEventSlim();

            _prace.Add(() =>
            {
                DateTime konec = DateTime.Now + Limit;
                System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer { Interval = 25 };
                casovac.Tick += (s, e) =>
                {
                    try
                    {
                        if (bCeka)
                            return;
                        // As a window manager would: the form on top gets the focus back, to its
                        // active control, after the modal dialog above it has closed.
                        Form aktivni = Horni();
                        if (aktivni != null && !aktivni.ContainsFocus && aktivni.ActiveControl != null)
                            aktivni.ActiveControl.Focus();
                        if (chyba != null || nKrok >= kroky.Length || DateTime.Now > konec)
                        {
                            if (chyba == null && nKrok < kroky.Length)
                                chyba = new TimeoutException("Krok " + nKrok + " nenastal: " + kroky[nKrok].Popis + Stav());
                            Form horni = Horni();
                            if (horni != null)
                            {
                                horni.DialogResult = DialogResult.Cancel;
                                horni.Close();
                            }
                        }
                        else if (!bCeka && kroky[nKrok].Kdy())
                        {
                            // The step runs outside the tick: a modal dialog that it opens must
                            // not stop the timer.
                            Krok krok = kroky[nKrok++];
                            bCeka = true;
                            SynchronizationContext.Current.Post(_ =>
                            {
                                bCeka = false;
                                try
                                {
                                    krok.Co();
                                }
                                catch (Exception ex)
                                {
                                    if (chyba == null)
                                        chyba = new Exception(krok.Popis + ": " + ex.Message, ex);
                                }
                            }, null);
                        }
                    }
                    catch (Exception ex)
                    {
                        chyba = chyba ?? ex;
                    }
                };
                if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                try
                {
                    Form form = vytvor();
                    casovac.Start();
                    vysledek = form.ShowDialog();
                    if (chyba == null && nKrok < kroky.Length)
                        chyba = new Exception("Formulář se zavřel před krokem " + nKrok + ": " + kroky[nKrok].Popis);
                }
                catch (Exception ex)
                {
                    chyba = chyba ?? ex;
                }
                finally
                {
                    casovac.Stop();
                    casovac.Dispose();
                    foreach (Form zbyva in Application.OpenForms.Cast<Form>().ToList())
                        zbyva.Dispose();
                    hotovo.Set();
                }
            });

            Assert.True(hotovo.Wait(Limit + TimeSpan.FromSeconds(30)), "UI vlákno neskončilo");
            if (chyba != null)
                throw new Xunit.Sdk.XunitException(chyba.ToString());
            return vysledek;
        }

        private static Form Horni()
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
        }

        private static string Stav()
        {
            Form horni = Horni();
            if (horni == null)
                return "; žádný formulář";
            string szZprava = Zprava(horni);
            return "; otevřeno " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name))
                + (szZprava != null ? " \"" + szZprava + "\"" : "");
        }

        private static string Zprava(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(form);
        }

        #region Kroky

        /// <summary>Form F is on top: the action gets it.</summary>
        public static Krok Kdyz<F>(Action<F> co, Func<F, bool> podminka = null) where F : Form
        {
            return new Krok(typeof(F).Name + (podminka != null ? " s podmínkou" : ""),
                () => Horni() is F f && (podminka == null || podminka(f)),
                () => co((F)Horni()));
        }

        /// <summary>A message box with this text (null: any) is on top: it is answered.</summary>
        public static Krok Zprava(string szText, DialogResult odpoved = DialogResult.OK)
        {
            return new Krok("zpráva \"" + szText + "\"", () => Horni() != null && Zprava(Horni()) != null, () =>
            {
                Form zprava = Horni();
                if (szText != null)
                    Assert.Equal(szText, Zprava(zprava));
                zprava.DialogResult = odpoved;
                zprava.Close();
            });
        }

        /// <summary>A scan: a line on the program's standard input.</summary>
        public static Krok Sken(string szKod)
        {
            return new Krok("sken " + szKod, () => true, () => _skeny.Add(szKod));
        }

        #endregion

        #region Ovládání

        public static T Prvek<T>(Form form, string szNazev)
        {
            return (T)form.GetType().GetField(szNazev, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Klik(Form form, string szTlacitko)
        {
            Prvek<Button>(form, szTlacitko).PerformClick();
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        public static void Napis(Form form, string szPole, string szText)
        {
            TextBox pole = Prvek<TextBox>(form, szPole);
            pole.Text = szText;
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pole, new object[] { new KeyPressEventArgs((char)Keys.Enter) });
        }

        public static string Text(Form form, string szPole)
        {
            return Prvek<Control>(form, szPole).Text;
        }

        /// <summary>Rows of a list view as texts of their columns.</summary>
        public static List<string[]> Radky(Form form, string szSeznam)
        {
            return Prvek<ListView>(form, szSeznam).Items.Cast<ListViewItem>()
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList();
        }

        public static void Vyber(Form form, string szSeznam, int nRadek)
        {
            ListView seznam = Prvek<ListView>(form, szSeznam);
            seznam.SelectedItems.Clear();
            seznam.Items[nRadek].Selected = true;
        }

        #endregion

        /// <summary>
        /// Items of a pallet as the goods list shows them: Cislo and Pocet (empty if not counted).
        /// </summary>
        public static List<string> Polozky(TerminalWebService ws, int nIdDavka, int nIdTask, string szPaleta)
        {
            string s = "", s2 = "", s3 = "", s4 = "", s5 = "", s6 = "", s7 = "", s9 = "";
            int n8 = 0, n10 = 0, n11 = 0, n12 = 0, n13 = 0, n15 = 0, n16 = 0, n17 = 0, n18 = 0, nChyba = 0;
            double d14 = 0;
            DataSet ds = ws.WebServiceTerminal.BHTInventuraBox_V2(1, 1, nIdTask, 27, 6, 0, "", szPaleta, "", 0, "", "", "", "",
                nIdDavka, 0, 0, 0, 0, 0, ref s, ref s2, ref s3, ref s4, ref s5, ref s6, ref s7, ref n8, ref s9, ref n10, ref n11,
                ref n12, ref n13, ref d14, ref n15, ref n16, ref n17, ref n18, ref nChyba);
            Assert.Equal(0, nChyba);
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["Cislo"] + "=" + r["Pocet"]).ToList();
        }
    }
}
