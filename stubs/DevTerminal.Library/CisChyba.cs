// Stand-in for DevTerminal.Library.CisChyba of the maker's terminal library: turns the error
// number returned by the server call into the text shown to the worker.
using System.Collections.Generic;

namespace DevTerminal.Library
{
    public class CisChyba
    {
        private static readonly Dictionary<int, string> _texty = new Dictionary<int, string>
        {
            { 1, "Neznámá pozice." },
            { 2, "Neznámá paleta." },
            { 3, "Paleta je evidována na jiné pozici." },
            { 4, "Pozice již existuje." },
            { 5, "Vyberte typ palety." },
            { 6, "Neznámé zboží." },
            { 7, "Zboží neodpovídá položce." },
            { 8, "Nejsou vyplněny povinné parametry." },
            { 9, "Chybné množství." },
            { 10, "Není vybrána žádná položka." },
            { 11, "Neplatný úkol pro tuto dávku." },
            { 12, "Neznámý požadavek." },
            { 13, "Zadejte kód." },
            { 74, "Napočtené množství se liší od evidence. Uložit?" },
            { 75, "Vše je zpracováno. Pokračovat dál?" },
            { 76, "Nenapočtené položky budou uloženy s nulovým množstvím." }
        };

        public string GetErrText(int nError)
        {
            string text;
            if (_texty.TryGetValue(nError, out text))
                return text;
            return "Chyba č. " + nError;
        }
    }
}
