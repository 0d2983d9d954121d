// Stand-in for DevTerminal.Library.ValidVersion of the maker's terminal library: compares the
// program's version with the one the server requires for it.
using System;
using System.Reflection;
using CallWebServicesProject;

namespace DevTerminal.Library
{
    public class ValidVersion
    {
        private readonly TerminalWebService _wsTerminal;

        public ValidVersion(TerminalWebService wsTerminal)
        {
            _wsTerminal = wsTerminal;
        }

        /// <summary>
        /// 0 when the assembly's version is the required one or newer, 1 when older, 3 when the
        /// server names no version for the assembly.
        /// </summary>
        public int CheckVersion(Assembly assembly)
        {
            AssemblyName nazev = assembly.GetName();
            string szVerze = _wsTerminal.WebServiceTerminal.PozadovanaVerze(nazev.Name);
            if (string.IsNullOrEmpty(szVerze))
                return 3;

            return nazev.Version < new Version(szVerze) ? 1 : 0;
        }
    }
}
