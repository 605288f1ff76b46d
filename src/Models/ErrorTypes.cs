/*
 * Article has value zero, so it is the default.
 */
namespace valderix.Models
{
    public enum ErrorTypes
    {
        Article = 0,
        Customer = 1,
        PriceList = 2,
        Order = 3,
        WayOfTransport = 4,
        Currency = 5
    }
}
