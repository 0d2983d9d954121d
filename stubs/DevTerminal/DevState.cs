// Stand-in for DevTerminal.DevState of the maker's terminal library: the states of the server
// call BHTInventuraBox_V2 that the pallet form names, with the numbers the server expects.
namespace DevTerminal
{
    public enum DevState
    {
        BoxOpenPaleta3 = 3,
        BoxZKODtoBOX = 4,
        BoxOpenMnozstvi = 5,
        BoxOpenUlozInfo = 6,
        BoxOpenNeprovest = 7,
        BoxOpenNulove = 9,
        BoxMimoSklad = 10
    }
}
