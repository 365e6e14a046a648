/*
 * Holds raw and computed readings of a magnetic field sensor, with stroke limits and eight boolean
 * outputs. The stroke range starts as 1 to 50, and i8_stroke_value starts at 0.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class MagnetFieldSensor
    {
        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        public Int16 i16_meas_value, i16_meas_open_value, i16_meas_closed_value;
        public float f16_calc_value;
        public sbyte i8_stroke_min = 1, i8_stroke_max = 50, i8_stroke_value;
        public sbyte i8_scale = 50;
        public bool bQint1, bQint2, bQint3, bQint4, bQint5, bQint6, bQint7, bQint8;
        public MagnetFieldSensor()
        {

        }
    }
}
