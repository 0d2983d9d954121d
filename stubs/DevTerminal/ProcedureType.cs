// Stand-in for DevTerminal.ProcedureType of the maker's terminal library: the procedures of the
// server call BHTInventuraBox_V2 that the pallet form names, with the numbers the server expects.
namespace DevTerminal
{
    public enum ProcedureType
    {
        Konec = 1,
        NactiKD = 2,
        ZadatKod = 3,
        BoxZkodZboziLoto = 4,
        NajdiZbozi = 5,
        SeznamZbozi = 6,
        SeznamZboziVyber = 7,
        StornoDoc = 8,
        StornoDocAKonec = 9,
        MimoSklad = 10,
        Uloz = 11
    }
}
