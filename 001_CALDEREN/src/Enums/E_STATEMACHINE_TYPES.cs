/*
 * State machine types stored as one byte; galdelia_mini is 3, and the rest count up to z_iol at 7.
 */
using System;

namespace CALDEREN.Enums
{
    public enum E_STATEMACHINE_TYPES : Byte
    {
        undefinded = 0,
        basic = 1,
        advanced = 2,

        //Galdeliasyteme
        galdelia_mini = 3,
        galdelia_basic,
        galnerel_1c,
        galnerel_2c,

        //Z-IOL
        z_iol,
    }
}
