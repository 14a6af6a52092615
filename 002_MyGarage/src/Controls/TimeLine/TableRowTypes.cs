/*
 * Lists timeline table row kinds; NORMAL is an alias of CAR, so both equal 0 and compare equal.
 */
namespace MyGarage.Controls.TimeLine
{
    public enum TableRowTypes
    {
        CAR = 0,
        NORMAL = CAR,
        SCALE = 1, 
        KEY = 2
    }
}
