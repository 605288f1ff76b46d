/*
 * Ignore has value zero, so it is the default.
 */
namespace valderix.DataTypes
{
    public enum OrderMessageMode
    {
        Ignore = 0,
        SaveToText123 = 1,
        SaveToTextRows = 2,
    }
}
