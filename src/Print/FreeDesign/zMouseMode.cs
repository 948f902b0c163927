/*
 * Defines six mouse modes, each with an explicit integer value from 0 to 5.
 */
namespace Fenroza.com.Zebra6.Print.FreeDesign
{
    public enum zMouseMode : int
    {
        Data = 0,
        Arrow = 1,
        Label = 2,
        Line = 3,
        Image = 4,
        ExtImageFile = 5,
    }
}
