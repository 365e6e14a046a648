/*
 * Gives E_DATA_TYPE the project-wide alias E_DATATYPE_NAMES. The codes are explicit and have gaps,
 * so no value can be derived from its position, and 0 has no member.
 */
global using E_DATATYPE_NAMES = CALDEREN.E_DATA_TYPE; // DMS_Interface names the type E_DATATYPE_NAMES
namespace CALDEREN
{
    public enum E_DATA_TYPE
    {
        /// <summary>
        /// The five members after UINT8 count up from 1, so INT32 is 6.
        /// </summary>
        UINT8 = 1,
        UINT16,
        UINT32,
        INT8,
        INT16,
        INT32,
        FLOAT = 10,
        STRING = 15,
        UINT32X6 = 30,
        UINT64 = 31,
        INT64 = 32,
        BOOL = 100,
        OCTATE_STRING = 110,
        WORKPIECE = 200,
        COLLECTION_TYPE = 0xC9,
        BASE64STRING = 0x191,
        UNKNOWN = 0xFF,
        POSITIONT_TOLERANCE_WINDOW = 500,
        STATUS_WORD = 510,
        STATUSWORD_CODE = 511,
        CONTROLWORD = 520,
        DEVICEMODE = 530,
        DIAGNOSIS = 540,
    }
}
