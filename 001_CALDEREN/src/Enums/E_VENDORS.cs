/*
 * Vendor identifiers written in hex; the member order is not numeric order.
 */
namespace CALDEREN.Enums
{
    public enum E_VENDORS
    {
        //https://io-link.com/share/Share/IO_Link_Company_ID_31082021.pdf

        PELVETIX = 0x344,
        FESTO = 0x14D,
        IFM = 0x136,
        TMG = 0x14F,
        GALDELIA = 0xEA,
        NANOTEC = 0x478
    }
}
