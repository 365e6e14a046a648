/*
 * Enumerations for button roles, connection and gripper kinds, control modes, digital I/O signals
 * and scenarios; most reserve -1 as NONE and start at 1.
 */
namespace SOLTEREL.Enums
{
    public enum E_BUTTON_ROLE { next, back, close, delete, save };
    /// <summary>
    /// MATCH takes 2, following GRIPPER = 1.
    /// </summary>
    public enum E_CONNTYPE { NONE = -1, GRIPPER = 1, MATCH };
    /// <summary>
    /// ReadOnly is 0, Move is 1, Full is 99.
    /// </summary>
    public enum E_CONTROL_MODES { ReadOnly, Move, Full = 99 }
    /// <summary>
    /// Commands run from 1 to 10 and states start at 100, keeping both ranges apart; the workpiece
    /// state bits follow statHomingOK = 106 as 107 to 110.
    /// </summary>
    public enum E_DIO_TYPE
    {       
        NONE = -1,			
	    //command to gripper
	    cmdOpen = 1,	
        cmdClose, 
	    cmdReset, 
	    cmdMotorOnOff, 
	    cmdHoming, 
	    cmdWorkpieceBit0, 
	    cmdWorkpieceBit1, 
	    cmdWorkpieceBit2, 
	    cmdWorkpieceBit3,
	    cmdTeachAdj,
	
	    //general state of gripper
	    statIsOpened = 100,      
        statIsClosed,    
        statIsGripped,   
        statUndefinedPos,
        statError,       
        statMotorOn,     
        statHomingOK,    

	    //state of workpiece grip  
	    statActWorkpieceBit0, 
	    statActWorkpieceBit1, 
	    statActWorkpieceBit2, 
	    statActWorkpieceBit3, 
    
    }
    public enum E_GRIPPER_DIRECTION { NONE = -1, GRIP_FROM_INSIDE = 1, GRIP_FROM_OUTSIDE };
    public enum E_GRIPPER_FAMILY { NONE = -1, _2_JAW_PARALLEL = 1, _2_JAW_PARALLEL_WITH_LONG_STROKE, _3_JAW_CONCENTRIC };
    public enum E_GRIPPER_SERIES { NONE = -1, GEP9000 = 1, GEP5000, GEP2000, GEH6000IL, GED5000, GED6000IL };
    public enum E_GRIPPER_TYPE { NONE = -1, GEP9XXXXX_XX_X = 1, GEP5XXXIO_00_X, GEP5XXXIL_00_X, GEP2XXXIO_00_X, GEP2XXXIO_05_X, GEP2XXXIL_00_X, GEH6XXXIL_XX_X, GED5XXXIO_00_X, GED5XXXIL_00_X, GED6XXXIL_XX_X };
    public enum E_GRPTYPE { NONE = -1, JAWS = 1, VACUUM };
    /// <summary>
    /// Digital_toggler is 0 because it follows NONE = -1, unlike the other enums, whose first real
    /// member is 1.
    /// </summary>
    public enum E_SCENARIOS { NONE = -1, Digital_toggler, Digital_TwoSignal, Digital_TwoSignal_withAnalog, SCM_Basic, SCM_Advanced };
}
