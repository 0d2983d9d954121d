// Stand-in for the terminal's barcode reader library (Scanner.InterfaceDevice).
// The reader is standard input: one thread for the process reads it, and every non-empty line is
// a scan. The scan is raised on the UI thread that created the scanner, to the Done handlers of
// each scanner whose bar is enabled and whose device event is registered; otherwise it is dropped.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Scanner.InterfaceDevice
{
    public delegate void ActionReadScannerCodeHandler(object sender, ActionReadScannerCodeEventArgs e);

    public class ActionReadScannerCodeEventArgs : EventArgs
    {
        public ActionReadScannerCodeEventArgs(string scannerCode)
        {
            ScannerCode = scannerCode;
        }

        public string ScannerCode { get; private set; }
    }

    public interface IScanner
    {
        event ActionReadScannerCodeHandler Done;
        void EnableBar();
        void DisableBar();
        void ErrorBeep();
        void RegisteredEventScanner();
        void UnRegisteredEventScanner();
    }

    public class Scanner : IScanner
    {
        private static readonly List<Scanner> _registrovane = new List<Scanner>();
        private static Thread _ctecka;

        private readonly SynchronizationContext _kontext;
        private bool _barZapnut;

        public event ActionReadScannerCodeHandler Done;

        private Scanner()
        {
            _kontext = SynchronizationContext.Current ?? new SynchronizationContext();
        }

        public static IScanner CreateScanner()
        {
            lock (_registrovane)
            {
                if (_ctecka == null)
                {
                    _ctecka = new Thread(CtiVstup);
                    _ctecka.IsBackground = true;
                    _ctecka.Start();
                }
            }
            return new Scanner();
        }

        public void EnableBar()
        {
            _barZapnut = true;
        }

        public void DisableBar()
        {
            _barZapnut = false;
        }

        public void ErrorBeep()
        {
            Console.Beep();
        }

        public void RegisteredEventScanner()
        {
            lock (_registrovane)
            {
                if (!_registrovane.Contains(this))
                    _registrovane.Add(this);
            }
        }

        public void UnRegisteredEventScanner()
        {
            lock (_registrovane)
            {
                _registrovane.Remove(this);
            }
        }

        private static void CtiVstup()
        {
            string radek;
            while ((radek = Console.In.ReadLine()) != null)
            {
                string kod = radek.Trim();
                if (kod.Length == 0)
                    continue;

                Scanner[] prijemci;
                lock (_registrovane)
                {
                    prijemci = _registrovane.ToArray();
                }
                foreach (Scanner scanner in prijemci)
                    scanner._kontext.Post(scanner.Precti, kod);
            }
        }

        private void Precti(object kod)
        {
            bool registrovan;
            lock (_registrovane)
            {
                registrovan = _registrovane.Contains(this);
            }
            ActionReadScannerCodeHandler done = Done;
            if (registrovan && _barZapnut && done != null)
                done(this, new ActionReadScannerCodeEventArgs((string)kod));
        }
    }
}
