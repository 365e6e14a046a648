/*
 * Describes an axis device as a set of 16-bit command codes and a table that turns each code into
 * a localisation text key. Callers cast an E_COMMANDS value to ushort and look it up in
 * dictCommands. wp_index_dict starts empty, and this class adds nothing to either dictionary.
 */
using System;
using System.Collections.Generic;

namespace CALDEREN.Description
{
    public class Axis : Z_IOL_Device
    {
        /// <summary>
        /// Any new member needs a matching dictCommands entry. Without one, TryGetValue finds
        /// nothing for it and the indexer throws KeyNotFoundException.
        /// </summary>
        public enum E_COMMANDS : ushort
        {
            noOperation = 0,
            stop = 0x8000,
            jogPlus = 0x1,
            jogMinus = 0x2,
            simplePositionToMax = 0x4,
            simplePositionToMin = 0x84,
            moveToAbsPosition = 0x104,
            grip = 0x108,
            pressUpToPosition = 0x208,
            start = 0x4000,
            errorService = 0xF01,
            warningService = 0xF02
        }

        public readonly Dictionary<string, int> wp_index_dict = new Dictionary<string, int>();
        /// <summary>
        /// The collection initializer calls Add for each pair. Two members with the same numeric
        /// value would therefore throw ArgumentException when an Axis is constructed. Each instance
        /// builds its own copy of this table.
        /// </summary>
        public Dictionary<UInt16, string> dictCommands = new Dictionary<ushort, string>() {
            { (ushort)E_COMMANDS.noOperation,           "localisetiontext_command_axis_noOperation"},
            { (ushort)E_COMMANDS.stop,                  "localisetiontext_command_axis_stop"},
            { (ushort)E_COMMANDS.jogPlus,               "localisetiontext_command_axis_jogPlus"},
            { (ushort)E_COMMANDS.jogMinus,              "localisetiontext_command_axis_jogMinus"},
            { (ushort)E_COMMANDS.simplePositionToMax,   "localisetiontext_command_axis_simplePositionToMax"},
            { (ushort)E_COMMANDS.simplePositionToMin,   "localisetiontext_command_axis_simplePositionToMin"},
            { (ushort)E_COMMANDS.moveToAbsPosition,     "localisetiontext_command_axis_move_to_abs_position"},
            { (ushort)E_COMMANDS.grip,                  "localisetiontext_command_axis_grip"},
            { (ushort)E_COMMANDS.pressUpToPosition,     "localisetiontext_command_axis_press_upto_position"},
            { (ushort)E_COMMANDS.start,                 "localisetiontext_command_axis_start"},
            { (ushort)E_COMMANDS.errorService,          "localisetiontext_command_axis_errorService"},
            { (ushort)E_COMMANDS.warningService,        "localisetiontext_command_axis_warningService"},
        };
        public Axis()
        {
            
        }
    }
}
