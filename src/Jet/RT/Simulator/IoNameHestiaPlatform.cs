/*
 * Holds a flat catalogue of public string constants, grouped into DI, DO, AO and AI regions, for
 * other code to use as names instead of typing the strings by hand. Each constant's value repeats
 * its own identifier character for character, underscores included, so the name in code matches
 * the string it stands for. There are no methods, no state and no call order; the type only groups
 * names. Because these are const fields, C# copies their values into each referencing assembly at
 * compile time, so code built against the old values keeps using them until it is rebuilt.
 */
namespace Torrozo.Jet.RT.Simulator
{
    /// <summary>
    /// Declared as an ordinary public class, not a static one, but every member shown is a const,
    /// which C# treats as static. Members are therefore reached through the type name, as in
    /// IoNameHestiaPlatform.DI_EMO, and never through an instance.
    /// </summary>
    public class IoNameHestiaPlatform
    {
        #region DI parameters
        /// <summary>
        /// Keeping each value equal to its identifier means a rename must change both sides
        /// together. Changing only the identifier leaves the old string in place, and changing only
        /// the string makes the name and its value disagree.
        /// </summary>
        public const string DI_Signal_LS_IN_motor_origin = "DI_Signal_LS_IN_motor_origin";

        /// <summary>
        /// The trailing underscore belongs to the value, so DI_Signal_LS_IN_motor_CW_limit_ and the
        /// same text without the final underscore are different strings. Copy these values exactly
        /// when composing or comparing them.
        /// </summary>
        public const string DI_Signal_LS_IN_motor_CW_limit_ = "DI_Signal_LS_IN_motor_CW_limit_";

        public const string DI_Signal_LS_IN_motor_CCW_limit_ = "DI_Signal_LS_IN_motor_CCW_limit_";

        public const string DI_Signal_LS_OUT_motor_origin = "DI_Signal_LS_OUT_motor_origin";

        public const string DI_Signal_LS_OUT_motor_CW_limit_ = "DI_Signal_LS_OUT_motor_CW_limit_";

        public const string DI_Signal_LS_OUT_motor_CCW_limit_ = "DI_Signal_LS_OUT_motor_CCW_limit_";

        /// <summary>
        /// In this group the origin entry uses the DI_Signal_ prefix, while the CW and CCW limit
        /// entries after it use DI_Sensor_. A string built from one prefix for all three would
        /// match only one of them.
        /// </summary>
        public const string DI_Signal_PB_CHB_origin = "DI_Signal_PB_CHB_origin";

        public const string DI_Sensor_PB_CHB_CW_limit_ = "DI_Sensor_PB_CHB_CW_limit_";

        public const string DI_Sensor_PB_CHB_CCW_limit_ = "DI_Sensor_PB_CHB_CCW_limit_";

        public const string DI_Signal_PB_IN_origin = "DI_Signal_PB_IN_origin";

        public const string DI_Sensor_PB_IN_CW_limit_ = "DI_Sensor_PB_IN_CW_limit_";

        public const string DI_Sensor_PB_IN_CCW_limit_ = "DI_Sensor_PB_IN_CCW_limit_";

        /// <summary>
        /// The prevent_sticking entries run R4 down to R1 for PB_IN, then PB_CHB, then PB_OUT. The
        /// sticking alarm entries further down keep the same axis and lane order.
        /// </summary>
        public const string DI_Sensor_PB_IN_R4_prevent_sticking = "DI_Sensor_PB_IN_R4_prevent_sticking";

        public const string DI_Sensor_PB_IN_R3_prevent_sticking = "DI_Sensor_PB_IN_R3_prevent_sticking";

        public const string DI_Sensor_PB_IN_R2_prevent_sticking = "DI_Sensor_PB_IN_R2_prevent_sticking";

        public const string DI_Sensor_PB_IN_R1_prevent_sticking = "DI_Sensor_PB_IN_R1_prevent_sticking";

        public const string DI_Sensor_PB_CHB_R4_prevent_sticking = "DI_Sensor_PB_CHB_R4_prevent_sticking";

        public const string DI_Sensor_PB_CHB_R3_prevent_sticking = "DI_Sensor_PB_CHB_R3_prevent_sticking";

        public const string DI_Sensor_PB_CHB_R2_prevent_sticking = "DI_Sensor_PB_CHB_R2_prevent_sticking";

        public const string DI_Sensor_PB_CHB_R1_prevent_sticking = "DI_Sensor_PB_CHB_R1_prevent_sticking";

        public const string DI_Sensor_PB_OUT_R4_prevent_sticking = "DI_Sensor_PB_OUT_R4_prevent_sticking";

        public const string DI_Sensor_PB_OUT_R3_prevent_sticking = "DI_Sensor_PB_OUT_R3_prevent_sticking";

        public const string DI_Sensor_PB_OUT_R2_prevent_sticking = "DI_Sensor_PB_OUT_R2_prevent_sticking";

        public const string DI_Sensor_PB_OUT_R1_prevent_sticking = "DI_Sensor_PB_OUT_R1_prevent_sticking";

        /// <summary>
        /// For each lane R4 to R1, the IN side has only entrance and stop_bit entries. The OUT side
        /// further down adds an _exit entry for each lane.
        /// </summary>
        public const string DI_Sensor_R4_IN_entrance = "DI_Sensor_R4_IN_entrance";

        public const string DI_Sensor_R4_IN_stop_bit = "DI_Sensor_R4_IN_stop_bit";

        public const string DI_Sensor_R3_IN_entrance = "DI_Sensor_R3_IN_entrance";

        public const string DI_Sensor_R3_IN_stop_bit = "DI_Sensor_R3_IN_stop_bit";

        public const string DI_Sensor_R2_IN_entrance = "DI_Sensor_R2_IN_entrance";

        public const string DI_Sensor_R2_IN_stop_bit = "DI_Sensor_R2_IN_stop_bit";

        public const string DI_Sensor_R1_IN_entrance = "DI_Sensor_R1_IN_entrance";

        public const string DI_Sensor_R1_IN_stop_bit = "DI_Sensor_R1_IN_stop_bit";

        /// <summary>
        /// Cylinder position entries come in opposite pairs, top with bottom or left with right,
        /// and each pair names the two ends of one cylinder. All of them end in an underscore that
        /// the DI_Fb_ cylinder entries lack.
        /// </summary>
        public const string DI_Sensor_PB_CHB_U_D_cylinder_A_top_ = "DI_Sensor_PB_CHB_U_D_cylinder_A_top_";

        public const string DI_Sensor_PB_CHB_U_D_cylinder_A_bottom_ = "DI_Sensor_PB_CHB_U_D_cylinder_A_bottom_";

        public const string DI_Sensor_R_IN_L_R_cylinder_left_ = "DI_Sensor_R_IN_L_R_cylinder_left_";

        public const string DI_Sensor_R_IN_L_R_cylinder_right_ = "DI_Sensor_R_IN_L_R_cylinder_right_";

        public const string DI_Sensor_R_IN_U_D_cylinder_top_ = "DI_Sensor_R_IN_U_D_cylinder_top_";

        public const string DI_Sensor_R_IN_U_D_cylinder_bottom_ = "DI_Sensor_R_IN_U_D_cylinder_bottom_";

        /// <summary>
        /// MGZ4 is declared before MGZ1 here and again in the LS_OUT group. Only the numeric suffix
        /// tells these values apart.
        /// </summary>
        public const string DI_Sensor_LS_IN_MGZ4 = "DI_Sensor_LS_IN_MGZ4";

        public const string DI_Sensor_LS_IN_MGZ3 = "DI_Sensor_LS_IN_MGZ3";

        public const string DI_Sensor_LS_IN_MGZ2 = "DI_Sensor_LS_IN_MGZ2";

        public const string DI_Sensor_LS_IN_MGZ1 = "DI_Sensor_LS_IN_MGZ1";

        public const string DI_Sensor_R4_OUT_entrance = "DI_Sensor_R4_OUT_entrance";

        public const string DI_Sensor_R4_OUT_stop_bit = "DI_Sensor_R4_OUT_stop_bit";

        public const string DI_Sensor_R4_OUT_exit = "DI_Sensor_R4_OUT_exit";

        public const string DI_Sensor_R3_OUT_entrance = "DI_Sensor_R3_OUT_entrance";

        public const string DI_Sensor_R3_OUT_stop_bit = "DI_Sensor_R3_OUT_stop_bit";

        public const string DI_Sensor_R3_OUT_exit = "DI_Sensor_R3_OUT_exit";

        public const string DI_Sensor_R2_OUT_entrance = "DI_Sensor_R2_OUT_entrance";

        public const string DI_Sensor_R2_OUT_stop_bit = "DI_Sensor_R2_OUT_stop_bit";

        public const string DI_Sensor_R2_OUT_exit = "DI_Sensor_R2_OUT_exit";

        public const string DI_Sensor_R1_OUT_entrance = "DI_Sensor_R1_OUT_entrance";

        public const string DI_Sensor_R1_OUT_stop_bit = "DI_Sensor_R1_OUT_stop_bit";

        public const string DI_Sensor_R1_OUT_exit = "DI_Sensor_R1_OUT_exit";

        public const string DI_Sensor_PB_OUT_U_D_cylinder_A_top_ = "DI_Sensor_PB_OUT_U_D_cylinder_A_top_";

        public const string DI_Sensor_PB_OUT_U_D_cylinder_A_bottom_ = "DI_Sensor_PB_OUT_U_D_cylinder_A_bottom_";

        public const string DI_Sensor_PB_OUT_L_R_cylinder_left_ = "DI_Sensor_PB_OUT_L_R_cylinder_left_";

        public const string DI_Sensor_PB_OUT_L_R_cylinder_right_ = "DI_Sensor_PB_OUT_L_R_cylinder_right_";

        public const string DI_Sensor_R_OUT_L_R_cylinder_left_ = "DI_Sensor_R_OUT_L_R_cylinder_left_";

        public const string DI_Sensor_R_OUT_L_R_cylinder_right_ = "DI_Sensor_R_OUT_L_R_cylinder_right_";

        public const string DI_Sensor_R_OUT_U_D_cylinder_top_ = "DI_Sensor_R_OUT_U_D_cylinder_top_";

        public const string DI_Sensor_R_OUT_U_D_cylinder_bottom_ = "DI_Sensor_R_OUT_U_D_cylinder_bottom_";

        public const string DI_Sensor_LS_OUT_MGZ4 = "DI_Sensor_LS_OUT_MGZ4";

        public const string DI_Sensor_LS_OUT_MGZ3 = "DI_Sensor_LS_OUT_MGZ3";

        public const string DI_Sensor_LS_OUT_MGZ2 = "DI_Sensor_LS_OUT_MGZ2";

        public const string DI_Sensor_LS_OUT_MGZ1 = "DI_Sensor_LS_OUT_MGZ1";

        /// <summary>
        /// These entries pair each axis with a motor tag: LS_IN with M0, LS_OUT with M1, PB_CHB
        /// with M2 and PB_IN with M3. The same four pairings recur in DI_Motor_*_FB, DO_Motor_*_ON,
        /// the AO location data and the AI pulse entries, so a new axis needs one consistent tag
        /// across all of them.
        /// </summary>
        public const string DI_Sign_LS_IN_motor_outputting_M0_pulse_ = "DI_Sign_LS_IN_motor_outputting_M0_pulse_";

        public const string DI_Sign_LS_OUT_motor_outputting_M1_pulse_ = "DI_Sign_LS_OUT_motor_outputting_M1_pulse_";

        public const string DI_Sign_PB_CHB_motor_outputting_M2_pulse_ = "DI_Sign_PB_CHB_motor_outputting_M2_pulse_";

        public const string DI_Sign_PB_IN_motor_outputting_M3_pulse_ = "DI_Sign_PB_IN_motor_outputting_M3_pulse_";

        /// <summary>
        /// The prefix here is DI_Sign_, shorter than the DI_Signal_ used at the top of the region.
        /// The two prefixes are distinct strings, and the region uses both.
        /// </summary>
        public const string DI_Sign_LS_IN_motor_with_origin_ = "DI_Sign_LS_IN_motor_with_origin_";

        public const string DI_Sign_LS_OUT_motor_with_origin_ = "DI_Sign_LS_OUT_motor_with_origin_";

        public const string DI_Sign_PB_CHB_motor_with_origin_ = "DI_Sign_PB_CHB_motor_with_origin_";

        public const string DI_Sign_PB_IN_motor_with_origin_ = "DI_Sign_PB_IN_motor_with_origin_";

        /// <summary>
        /// Locating-complete entries follow the same axis and tag order as the pulse and
        /// with_origin groups above: LS_IN M0, LS_OUT M1, PB_CHB M2, PB_IN M3.
        /// </summary>
        public const string DI_Sign_LS_IN_motor_M0_locating_complete = "DI_Sign_LS_IN_motor_M0_locating_complete";

        public const string DI_Sign_LS_OUT_motor_M1_locating_complete = "DI_Sign_LS_OUT_motor_M1_locating_complete";

        public const string DI_Sign_PB_CHB_motor_M2_locating_complete = "DI_Sign_PB_CHB_motor_M2_locating_complete";

        public const string DI_Sign_PB_IN_motor_M3_locating_complete = "DI_Sign_PB_IN_motor_M3_locating_complete";

        /// <summary>
        /// From here on many entries follow DI_ directly with a descriptive word instead of a
        /// Signal, Sensor or Sign segment. Code that sorts names by their second segment needs a
        /// case for these.
        /// </summary>
        public const string DI_PB_CHB_IN_Scanning_Position = "DI_PB_CHB_IN_Scanning_Position";

        public const string DI_EMO = "DI_EMO";

        public const string DI_Safe_Interlock = "DI_Safe_Interlock";

        public const string DI_Init_Completed = "DI_Init_Completed";

        public const string DI_Motor_M0_ON_LS_IN_FB = "DI_Motor_M0_ON_LS_IN_FB";

        public const string DI_Motor_M1_ON_LS_OUT_FB = "DI_Motor_M1_ON_LS_OUT_FB";

        public const string DI_Motor_M2_ON_PB_CHB_FB = "DI_Motor_M2_ON_PB_CHB_FB";

        public const string DI_Motor_M3_ON_PB_IN_FB = "DI_Motor_M3_ON_PB_IN_FB";

        public const string DI_Signal_LS_IN_alarm_SW = "DI_Signal_LS_IN_alarm_SW";

        public const string DI_Signal_LS_IN_alarm_HW = "DI_Signal_LS_IN_alarm_HW";

        public const string DI_Signal_LS_OUT_alarm_SW = "DI_Signal_LS_OUT_alarm_SW";

        public const string DI_Signal_LS_OUT_alarm_HW = "DI_Signal_LS_OUT_alarm_HW";

        public const string DI_Signal_PB_CHB_alarm_SW = "DI_Signal_PB_CHB_alarm_SW";

        public const string DI_Signal_PB_CHB_alarm_HW = "DI_Signal_PB_CHB_alarm_HW";

        public const string DI_Signal_PB_IN_alarm_SW = "DI_Signal_PB_IN_alarm_SW";

        public const string DI_Signal_PB_IN_alarm_HW = "DI_Signal_PB_IN_alarm_HW";

        /// <summary>
        /// The Auto, Manual and Alarm entries use underscores differently: a trailing one on the
        /// first, a doubled inner one and a trailing one on the second, and a doubled inner one
        /// with no trailing one on the third. Each spelling is its own string.
        /// </summary>
        public const string DI_TM_Auto_Model_ = "DI_TM_Auto_Model_";

        public const string DI_TM_Manual__Model_ = "DI_TM_Manual__Model_";

        public const string DI_TM_Alarm__Model = "DI_TM_Alarm__Model";

        public const string DI_TM_Auto_Running = "DI_TM_Auto_Running";

        /// <summary>
        /// Both DI_Point__ entries contain a doubled underscore after Point, and the second also
        /// doubles it before Finished. These doubled underscores are part of the values.
        /// </summary>
        public const string DI_Point__Replace_the_feeding_box = "DI_Point__Replace_the_feeding_box";

        public const string DI_Point__Replace_the__Finished_product_box = "DI_Point__Replace_the__Finished_product_box";

        public const string DI_Feeding_complete = "DI_Feeding_complete";

        public const string DI_Discharge_finish = "DI_Discharge_finish";

        /// <summary>
        /// Each DI_Fb_ entry in this block shares its suffix with a DO_ entry, for example
        /// DI_Fb_PB_CHB_U_D_cylinder_down with DO_PB_CHB_U_D_cylinder_down. Replacing the prefix
        /// turns one name into the other, so renames must touch both regions.
        /// </summary>
        public const string DI_Fb_PB_CHB_U_D_cylinder_down = "DI_Fb_PB_CHB_U_D_cylinder_down";

        public const string DI_Fb_R_IN_U_D_cylinder_up = "DI_Fb_R_IN_U_D_cylinder_up";

        public const string DI_Fb_R_IN_L_R_cylinder_right = "DI_Fb_R_IN_L_R_cylinder_right";

        public const string DI_Fb_PB_OUT_U_D_cylinder_down = "DI_Fb_PB_OUT_U_D_cylinder_down";

        /// <summary>
        /// This cylinder is named F_B, with a doubled underscore before right, while the PB_OUT
        /// sensor entries above call it L_R. Replacing DI_Fb_ with DI_Sensor_ therefore does not
        /// give an existing sensor name.
        /// </summary>
        public const string DI_Fb_PB_OUT_F_B_cylinder__right = "DI_Fb_PB_OUT_F_B_cylinder__right";

        public const string DI_Fb_R_OUT_U_D_cylinder_up = "DI_Fb_R_OUT_U_D_cylinder_up";

        public const string DI_Fb_R_OUT_L_R_cylinder_right = "DI_Fb_R_OUT_L_R_cylinder_right";

        /// <summary>
        /// One origin-search entry for each motor tag M0 to M3, each matched by a
        /// DO_M*_looking_for_origin entry of the same suffix.
        /// </summary>
        public const string DI_Fb_M0_looking_for_origin = "DI_Fb_M0_looking_for_origin";

        public const string DI_Fb_M1_looking_for_origin = "DI_Fb_M1_looking_for_origin";

        public const string DI_Fb_M2_looking_for_origin = "DI_Fb_M2_looking_for_origin";

        public const string DI_Fb_M3_looking_for_origin = "DI_Fb_M3_looking_for_origin";

        public const string DI_Fb_LS_IN_Motor_operate_stop = "DI_Fb_LS_IN_Motor_operate_stop";

        public const string DI_Fb_LS_OUT_Motor_operate_stop = "DI_Fb_LS_OUT_Motor_operate_stop";

        public const string DI_Fb_PB_CHB_Motor_operate_stop = "DI_Fb_PB_CHB_Motor_operate_stop";

        public const string DI_Fb_PB_IN_Motor_operate_stop = "DI_Fb_PB_IN_Motor_operate_stop";

        /// <summary>
        /// The auto start and stop entries have a doubled underscore after Ask, which the auto and
        /// manual model entries do not. The DO counterparts repeat the same spelling.
        /// </summary>
        public const string DI_Fb_TM_Ask_auto_model = "DI_Fb_TM_Ask_auto_model";

        public const string DI_Fb_TM_Ask_manual_model = "DI_Fb_TM_Ask_manual_model";

        public const string DI_Fb_TM_Ask__auto_start = "DI_Fb_TM_Ask__auto_start";

        public const string DI_Fb_TM_Ask__auto_stop = "DI_Fb_TM_Ask__auto_stop";

        public const string DI_Fb_change_LS_IN_number_of_plies = "DI_Fb_change_LS_IN_number_of_plies";

        /// <summary>
        /// The LS_IN entry has a doubled underscore before Positioning that the LS_OUT entry on the
        /// next line lacks. DO_LS_IN__Positioning_target_floor and
        /// DO_LS_OUT_Positioning_target_floor keep the same difference.
        /// </summary>
        public const string DI_Fb_LS_IN__Positioning_target_floor = "DI_Fb_LS_IN__Positioning_target_floor";

        public const string DI_Fb_LS_OUT_Positioning_target_floor = "DI_Fb_LS_OUT_Positioning_target_floor";

        /// <summary>
        /// These two have no Fb segment but still share their suffixes with DO entries:
        /// DO_Confirm_material_has_been_cleared and DO_recipe__uploaded.
        /// </summary>
        public const string DI_Confirm_material_has_been_cleared = "DI_Confirm_material_has_been_cleared";

        public const string DI_recipe__uploaded = "DI_recipe__uploaded";

        /// <summary>
        /// This second block of DI_Fb_ cylinder entries gives the opposite direction for the same
        /// seven cylinders, in the same order as the first block: up for down, down for up and left
        /// for right. Together the two blocks give each cylinder one feedback name per direction.
        /// </summary>
        public const string DI_Fb_PB_CHB_U_D_cylinder_up = "DI_Fb_PB_CHB_U_D_cylinder_up";

        public const string DI_Fb_R_IN_U_D_cylinder_down = "DI_Fb_R_IN_U_D_cylinder_down";

        public const string DI_Fb_R_IN_L_R_cylinder_left = "DI_Fb_R_IN_L_R_cylinder_left";

        public const string DI_Fb_PB_OUT_U_D_cylinder_up = "DI_Fb_PB_OUT_U_D_cylinder_up";

        public const string DI_Fb_PB_OUT_F_B_cylinder__left = "DI_Fb_PB_OUT_F_B_cylinder__left";

        public const string DI_Fb_R_OUT_U_D_cylinder_down = "DI_Fb_R_OUT_U_D_cylinder_down";

        public const string DI_Fb_R_OUT_L_R_cylinder_left = "DI_Fb_R_OUT_L_R_cylinder_left";

        /// <summary>
        /// Each block of four alarm entries from here down lists the axes in the order LS_IN,
        /// LS_OUT, PB_CHB, PB_IN.
        /// </summary>
        public const string DI_LS_IN_motor_alarm = "DI_LS_IN_motor_alarm";

        public const string DI_LS_OUT_motor_alarm = "DI_LS_OUT_motor_alarm";

        public const string DI_PB_CHB_motor_alarm = "DI_PB_CHB_motor_alarm";

        public const string DI_PB_IN_motor_alarm = "DI_PB_IN_motor_alarm";

        public const string DI_LS_IN_motor_CW_limit_alarm = "DI_LS_IN_motor_CW_limit_alarm";

        public const string DI_LS_OUT_motor_CW_limit_alarm = "DI_LS_OUT_motor_CW_limit_alarm";

        public const string DI_PB_CHB_motor_CW_limit_alarm = "DI_PB_CHB_motor_CW_limit_alarm";

        public const string DI_PB_IN_motor_CW_limit_alarm = "DI_PB_IN_motor_CW_limit_alarm";

        public const string DI_LS_IN_motor_CCW_limit_alarm = "DI_LS_IN_motor_CCW_limit_alarm";

        public const string DI_LS_OUT_motor_CCW_limit_alarm = "DI_LS_OUT_motor_CCW_limit_alarm";

        public const string DI_PB_CHB_motor_CCW_limit_alarm = "DI_PB_CHB_motor_CCW_limit_alarm";

        public const string DI_PB_IN_motor_CCW_limit_alarm = "DI_PB_IN_motor_CCW_limit_alarm";

        /// <summary>
        /// Only the LS_IN entry spells origin in full, while the other three use ORG. Inserting
        /// each axis name into a single pattern cannot produce all four names. The lost_origin
        /// entries near the end of the region use origin for all four.
        /// </summary>
        public const string DI_LS_IN_motor_origin_fail_alarm = "DI_LS_IN_motor_origin_fail_alarm";

        public const string DI_LS_OUT_motor_ORG_fail_alarm = "DI_LS_OUT_motor_ORG_fail_alarm";

        public const string DI_PB_CHB_motor_ORG_fail_alarm = "DI_PB_CHB_motor_ORG_fail_alarm";

        public const string DI_PB_IN_motor_ORG_fail_alarm = "DI_PB_IN_motor_ORG_fail_alarm";

        public const string DI_LS_IN_motor_ABS_fail_alarm = "DI_LS_IN_motor_ABS_fail_alarm";

        public const string DI_LS_OUT_motor_ABS_fail_alarm = "DI_LS_OUT_motor_ABS_fail_alarm";

        public const string DI_PB_CHB_motor_ABS_fail_alarm = "DI_PB_CHB_motor_ABS_fail_alarm";

        public const string DI_PB_IN_motor_ABS_fail_alarm = "DI_PB_IN_motor_ABS_fail_alarm";

        public const string DI_BOX_not_placed_well_alarm = "DI_BOX_not_placed_well_alarm";

        public const string DI_Replace_the__box_overtime_alarm = "DI_Replace_the__box_overtime_alarm";

        public const string DI_Replace_the_feeding_box_alarm = "DI_Replace_the_feeding_box_alarm";

        /// <summary>
        /// Sticking alarms follow the prevent_sticking sensor entries one for one, with the same
        /// axis order PB_IN, PB_CHB, PB_OUT and lanes R4 down to R1.
        /// </summary>
        public const string DI_PB_IN_R4_sticking_alarm = "DI_PB_IN_R4_sticking_alarm";

        public const string DI_PB_IN_R3_sticking_alarm = "DI_PB_IN_R3_sticking_alarm";

        public const string DI_PB_IN_R2_sticking_alarm = "DI_PB_IN_R2_sticking_alarm";

        public const string DI_PB_IN_R1_sticking_alarm = "DI_PB_IN_R1_sticking_alarm";

        public const string DI_PB_CHB_R4_sticking_alarm = "DI_PB_CHB_R4_sticking_alarm";

        public const string DI_PB_CHB_R3_sticking_alarm = "DI_PB_CHB_R3_sticking_alarm";

        public const string DI_PB_CHB_R2_sticking_alarm = "DI_PB_CHB_R2_sticking_alarm";

        public const string DI_PB_CHB_R1_sticking_alarm = "DI_PB_CHB_R1_sticking_alarm";

        public const string DI_PB_OUT_R4_sticking_alarm = "DI_PB_OUT_R4_sticking_alarm";

        public const string DI_PB_OUT_R3_sticking_alarm = "DI_PB_OUT_R3_sticking_alarm";

        public const string DI_PB_OUT_R2_sticking_alarm = "DI_PB_OUT_R2_sticking_alarm";

        public const string DI_PB_OUT_R1_sticking_alarm = "DI_PB_OUT_R1_sticking_alarm";

        /// <summary>
        /// The TS and LS_OUT sticking entries end with a doubled underscore before alarm, unlike
        /// the PB sticking alarms above.
        /// </summary>
        public const string DI_TS_IN_entrance_sticking__alarm = "DI_TS_IN_entrance_sticking__alarm";

        public const string DI_TS_IN_exit_sticking__alarm = "DI_TS_IN_exit_sticking__alarm";

        public const string DI_TS_OUT_entrance_sticking__alarm = "DI_TS_OUT_entrance_sticking__alarm";

        public const string DI_TS_OUT_exit_sticking__alarm = "DI_TS_OUT_exit_sticking__alarm";

        public const string DI_LS_OUT_entrance_sticking__alarm = "DI_LS_OUT_entrance_sticking__alarm";

        /// <summary>
        /// The cylinder alarm entries use R_Moving and L_Moving where the DI_Fb_ and DO_ names use
        /// right and left. The R_OUT entries also double the underscore after cylinder, which the
        /// R_IN entries do not.
        /// </summary>
        public const string DI_PB_CHB_push_out_fail_alarm = "DI_PB_CHB_push_out_fail_alarm";

        public const string DI_PB_CHB_U_D_cylinder_down_alarm = "DI_PB_CHB_U_D_cylinder_down_alarm";

        public const string DI_R_IN_U_D_cylinder_up_alarm = "DI_R_IN_U_D_cylinder_up_alarm";

        public const string DI_R_IN_L_R_cylinder_R_Moving_alarm = "DI_R_IN_L_R_cylinder_R_Moving_alarm";

        public const string DI_PB_OUT_U_D_cylinder_down_alarm = "DI_PB_OUT_U_D_cylinder_down_alarm";

        public const string DI_PB_OUT_F_B_cylinder_R_Moving_alarm = "DI_PB_OUT_F_B_cylinder_R_Moving_alarm";

        public const string DI_R_OUT_U_D_cylinder__up_alarm = "DI_R_OUT_U_D_cylinder__up_alarm";

        public const string DI_R_OUT_L_R_cylinder__R_Moving_alarm = "DI_R_OUT_L_R_cylinder__R_Moving_alarm";

        /// <summary>
        /// This block gives the opposite direction of each cylinder alarm above, in the same
        /// cylinder order.
        /// </summary>
        public const string DI_PB_CHB_U_D_cylinder_up_alarm = "DI_PB_CHB_U_D_cylinder_up_alarm";

        public const string DI_R_IN_U_D_cylinder_down_alarm = "DI_R_IN_U_D_cylinder_down_alarm";

        public const string DI_R_IN_L_R_cylinder_L_Moving_alarm = "DI_R_IN_L_R_cylinder_L_Moving_alarm";

        public const string DI_PB_OUT_U_D_cylinder_up_alarm = "DI_PB_OUT_U_D_cylinder_up_alarm";

        public const string DI_PB_OUT_F_B_cylinder_L_Moving_alarm = "DI_PB_OUT_F_B_cylinder_L_Moving_alarm";

        public const string DI_R_OUT_U_D_cylinder__down_alarm = "DI_R_OUT_U_D_cylinder__down_alarm";

        public const string DI_R_OUT_L_R_cylinder__L_Moving_alarm = "DI_R_OUT_L_R_cylinder__L_Moving_alarm";

        /// <summary>
        /// These entries each describe a condition that blocks a run mode, with doubled underscores
        /// in some and single ones in others. Copy each spelling as it stands.
        /// </summary>
        public const string DI_Manual_model_can_not_auto_run = "DI_Manual_model_can_not_auto_run";

        public const string DI_Alarming__can_not_auto_run = "DI_Alarming__can_not_auto_run";

        public const string DI_EM_stop_can_not_manual_and_auto = "DI_EM_stop_can_not_manual_and_auto";

        public const string DI_Auto_runing_can_not_Manual = "DI_Auto_runing_can_not_Manual";

        public const string DI_Communication_failure_with_yaskawa_alarm = "DI_Communication_failure_with_yaskawa_alarm";

        public const string DI_Unconfirmed_Cleared_can_not__auto_run = "DI_Unconfirmed_Cleared_can_not__auto_run";

        public const string DI_Material_not_cleared_alarm = "DI_Material_not_cleared_alarm";

        public const string DI_OMRON_cpu_battery_alarm = "DI_OMRON_cpu_battery_alarm";

        public const string DI_YASKAWA_cpu_battery_alarm = "DI_YASKAWA_cpu_battery_alarm";

        public const string DI_recipe_not__uploaded_alarm = "DI_recipe_not__uploaded_alarm";

        public const string DI_LS_IN_motor_lost_origin_alarm = "DI_LS_IN_motor_lost_origin_alarm";

        public const string DI_LS_OUT_motor_lost_origin_alarm = "DI_LS_OUT_motor_lost_origin_alarm";

        public const string DI_PB_CHB_motor_lost_origin_alarm = "DI_PB_CHB_motor_lost_origin_alarm";

        public const string DI_PB_IN_motor_lost_origin_alarm = "DI_PB_IN_motor_lost_origin_alarm";
        #endregion

        #region DO parameters
        /// <summary>
        /// Brake relay entries exist only for LS_IN and LS_OUT. The motor ON entries that follow
        /// reuse the M0 to M3 tags and match DI_Motor_*_FB without the _FB suffix.
        /// </summary>
        public const string DO_Brake_relay_LS_IN = "DO_Brake_relay_LS_IN";

        public const string DO_Brake_relay_LS_OUT = "DO_Brake_relay_LS_OUT";

        public const string DO_Motor_M0_ON_LS_IN = "DO_Motor_M0_ON_LS_IN";

        public const string DO_Motor_M1_ON_LS_OUT = "DO_Motor_M1_ON_LS_OUT";

        public const string DO_Motor_M2_ON_PB_CHB = "DO_Motor_M2_ON_PB_CHB";

        public const string DO_Motor_M3_ON_PB_IN = "DO_Motor_M3_ON_PB_IN";

        /// <summary>
        /// These cylinder entries and the second block at DO_PB_CHB_U_D_cylinder_up follow the same
        /// cylinder order as the two DI_Fb_ blocks.
        /// </summary>
        public const string DO_PB_CHB_U_D_cylinder_down = "DO_PB_CHB_U_D_cylinder_down";

        public const string DO_R_IN_U_D_cylinder_up = "DO_R_IN_U_D_cylinder_up";

        public const string DO_R_IN_L_R_cylinder_right = "DO_R_IN_L_R_cylinder_right";

        public const string DO_R_IN_motor_relay = "DO_R_IN_motor_relay";

        public const string DO_PB_OUT_U_D_cylinder_down = "DO_PB_OUT_U_D_cylinder_down";

        public const string DO_PB_OUT_F_B_cylinder__right = "DO_PB_OUT_F_B_cylinder__right";

        public const string DO_R_OUT_U_D_cylinder_up = "DO_R_OUT_U_D_cylinder_up";

        public const string DO_R_OUT_L_R_cylinder_right = "DO_R_OUT_L_R_cylinder_right";

        public const string DO_R_OUT_motor_relay = "DO_R_OUT_motor_relay";

        /// <summary>
        /// For manual operation, the LS axes use rising and declining while the PB axes use
        /// moving_left and moving_right. A single direction pattern does not cover all four tags.
        /// </summary>
        public const string DO_LS_IN_M0_manual_operate_rising = "DO_LS_IN_M0_manual_operate_rising";

        public const string DO_LS_IN_M0_manual_operate_declining = "DO_LS_IN_M0_manual_operate_declining";

        public const string DO_LS_OUT_M1_manual_operate_rising = "DO_LS_OUT_M1_manual_operate_rising";

        public const string DO_LS_OUT_M1_manual_operate_declining = "DO_LS_OUT_M1_manual_operate_declining";

        public const string DO_PB_CHB_M2_manual_operate_moving_left = "DO_PB_CHB_M2_manual_operate_moving_left";

        public const string DO_PB_CHB_M2_manual_operate_moving_right = "DO_PB_CHB_M2_manual_operate_moving_right";

        public const string DO_PB_IN_M3_manual_operate_moving_left = "DO_PB_IN_M3_manual_operate_moving_left";

        public const string DO_PB_IN_M3_manual_operate_moving_right = "DO_PB_IN_M3_manual_operate_moving_right";

        public const string DO_PB_CHB_U_D_cylinder_up = "DO_PB_CHB_U_D_cylinder_up";

        public const string DO_R_IN_U_D_cylinder_down = "DO_R_IN_U_D_cylinder_down";

        public const string DO_R_IN_L_R_cylinder_left = "DO_R_IN_L_R_cylinder_left";

        public const string DO_PB_OUT_U_D_cylinder_up = "DO_PB_OUT_U_D_cylinder_up";

        public const string DO_PB_OUT_F_B_cylinder__left = "DO_PB_OUT_F_B_cylinder__left";

        public const string DO_R_OUT_U_D_cylinder_down = "DO_R_OUT_U_D_cylinder_down";

        public const string DO_R_OUT_L_R_cylinder_left = "DO_R_OUT_L_R_cylinder_left";

        public const string DO_M0_looking_for_origin = "DO_M0_looking_for_origin";

        public const string DO_M1_looking_for_origin = "DO_M1_looking_for_origin";

        public const string DO_M2_looking_for_origin = "DO_M2_looking_for_origin";

        public const string DO_M3_looking_for_origin = "DO_M3_looking_for_origin";

        /// <summary>
        /// The scanning and scan-enable entries have no DI_Fb_ counterpart in this class.
        /// </summary>
        public const string DO_Scanning_Completion = "DO_Scanning_Completion";

        public const string DO_Scanning_Fail = "DO_Scanning_Fail";

        public const string DO_Enable_Scan = "DO_Enable_Scan";

        /// <summary>
        /// DO_TM_reset_PC_ ends in an underscore and DO_ask__feeding_ has a doubled one. Both
        /// belong to the values.
        /// </summary>
        public const string DO_TM_Init = "DO_TM_Init";

        public const string DO_TM_reset_PC_ = "DO_TM_reset_PC_";

        public const string DO_ask__feeding_ = "DO_ask__feeding_";

        public const string DO_chamber_opened = "DO_chamber_opened";

        public const string DO_chamber_closed = "DO_chamber_closed";

        /// <summary>
        /// The value is spelled singal with a doubled underscore after door. Any comparison must
        /// use this exact spelling.
        /// </summary>
        public const string DO_Safe_door__singal_work = "DO_Safe_door__singal_work";

        /// <summary>
        /// Operate-stop entries for the four axes, each matched by a DI_Fb_*_Motor_operate_stop
        /// entry of the same suffix.
        /// </summary>
        public const string DO_LS_IN_Motor_operate_stop = "DO_LS_IN_Motor_operate_stop";

        public const string DO_LS_OUT_Motor_operate_stop = "DO_LS_OUT_Motor_operate_stop";

        public const string DO_PB_CHB_Motor_operate_stop = "DO_PB_CHB_Motor_operate_stop";

        public const string DO_PB_IN_Motor_operate_stop = "DO_PB_IN_Motor_operate_stop";

        public const string DO_TM_Ask_auto_model = "DO_TM_Ask_auto_model";

        public const string DO_TM_Ask_manual_model = "DO_TM_Ask_manual_model";

        public const string DO_TM_Ask__auto_start = "DO_TM_Ask__auto_start";

        public const string DO_TM_Ask__auto_stop = "DO_TM_Ask__auto_stop";

        /// <summary>
        /// The plies and positioning entries mirror the DI_Fb_ ones exactly, including the doubled
        /// underscore in the LS_IN positioning entry.
        /// </summary>
        public const string DO_change_LS_IN_number_of_plies = "DO_change_LS_IN_number_of_plies";

        public const string DO_LS_IN__Positioning_target_floor = "DO_LS_IN__Positioning_target_floor";

        public const string DO_LS_OUT_Positioning_target_floor = "DO_LS_OUT_Positioning_target_floor";

        public const string DO_Confirm_material_has_been_cleared = "DO_Confirm_material_has_been_cleared";

        public const string DO_recipe__uploaded = "DO_recipe__uploaded";
        #endregion

        #region AO parameters
        /// <summary>
        /// Each motor tag M0 to M3 has two speed entries, the plain one here and the manual one
        /// below. Code choosing between them must pick the name explicitly.
        /// </summary>
        public const string AO_M0_speed = "AO_M0_speed";

        public const string AO_M1_speed = "AO_M1_speed";

        public const string AO_M2_speed = "AO_M2_speed";

        public const string AO_M3_speed = "AO_M3_speed";

        public const string AO_M0_manual_speed = "AO_M0_manual_speed";

        public const string AO_M1_manual_speed = "AO_M1_manual_speed";

        public const string AO_M2_manual_speed = "AO_M2_manual_speed";

        public const string AO_M3_manual_speed = "AO_M3_manual_speed";

        /// <summary>
        /// Location data entries combine the motor tag with the axis name. The origin speed,
        /// acceleration and limit entries that follow use the axis name alone.
        /// </summary>
        public const string AO_M0_LS_IN_MGZ_location_data = "AO_M0_LS_IN_MGZ_location_data";

        public const string AO_M1_LS_OUT_MGZ_location_data = "AO_M1_LS_OUT_MGZ_location_data";

        public const string AO_M2_PB_CHB_location_data = "AO_M2_PB_CHB_location_data";

        public const string AO_M3_PB_IN_location_data = "AO_M3_PB_IN_location_data";

        public const string AO_LS_IN_origin_speed = "AO_LS_IN_origin_speed";

        public const string AO_LS_OUT_origin_speed = "AO_LS_OUT_origin_speed";

        public const string AO_PB_CHB_origin_speed = "AO_PB_CHB_origin_speed";

        public const string AO_PB_IN_origin_speed = "AO_PB_IN_origin_speed";

        public const string AO_LS_IN_Acc_Dec_time = "AO_LS_IN_Acc_Dec_time";

        /// <summary>
        /// This LS_OUT entry has a doubled underscore before Acc that the other three acceleration
        /// entries do not.
        /// </summary>
        public const string AO_LS_OUT__Acc_Dec_time = "AO_LS_OUT__Acc_Dec_time";

        public const string AO_PB_CHB_Acc_Dec_time = "AO_PB_CHB_Acc_Dec_time";

        public const string AO_PB_IN_Acc_Dec_time = "AO_PB_IN_Acc_Dec_time";

        /// <summary>
        /// This region lists the CCW limit positions before the CW ones, while the DI limit entries
        /// list CW first.
        /// </summary>
        public const string AO_LS_IN_CCW_limit_position = "AO_LS_IN_CCW_limit_position";

        public const string AO_LS_OUT_CCW_limit_position = "AO_LS_OUT_CCW_limit_position";

        public const string AO_PB_CHB_CCW_limit_position = "AO_PB_CHB_CCW_limit_position";

        public const string AO_PB_IN_CCW_limit_position = "AO_PB_IN_CCW_limit_position";

        public const string AO_LS_IN_CW_limit_position = "AO_LS_IN_CW_limit_position";

        public const string AO_LS_OUT_CW_limit_position = "AO_LS_OUT_CW_limit_position";

        public const string AO_PB_CHB_CW_limit_position = "AO_PB_CHB_CW_limit_position";

        public const string AO_PB_IN_CW_limit_position = "AO_PB_IN_CW_limit_position";

        /// <summary>
        /// No-interference positions exist only for the PB axes, and the PB_CHB entry doubles the
        /// underscore before no.
        /// </summary>
        public const string AO_PB_CHB__no_interference_position = "AO_PB_CHB__no_interference_position";

        public const string AO_PB_IN_no_interference_position = "AO_PB_IN_no_interference_position";

        /// <summary>
        /// Target plies exist only for the LS axes. The AI region has matching LS_IN and LS_OUT
        /// Station_number_of_plies entries.
        /// </summary>
        public const string AO_LS_IN_target_number_of_plies = "AO_LS_IN_target_number_of_plies";

        public const string AO_LS_OUT_target_number_of_plies = "AO_LS_OUT_target_number_of_plies";

        /// <summary>
        /// The arrival and stick time entries stand on their own, with no per-axis variants. The
        /// two stick entries end in an underscore.
        /// </summary>
        public const string AO_U_D_Cylinder_arrival_time = "AO_U_D_Cylinder_arrival_time";

        public const string AO_L_R_Cylinder_arrival_time = "AO_L_R_Cylinder_arrival_time";

        public const string AO_Box_arrival_time = "AO_Box_arrival_time";

        public const string AO_Material_arrival_time = "AO_Material_arrival_time";

        public const string AO_Entrance_stick__time_ = "AO_Entrance_stick__time_";

        public const string AO_Exit_stick__time_ = "AO_Exit_stick__time_";

        public const string AO_Replace_the_box_time = "AO_Replace_the_box_time";

        /// <summary>
        /// AO_TM_Heartbeat has a counterpart at the end of the AI region, AI_TM_Heartbeat_fb, which
        /// adds the _fb suffix.
        /// </summary>
        public const string AO_TM_Heartbeat = "AO_TM_Heartbeat";

        public const string AO_Product_number_of_plies = "AO_Product_number_of_plies";

        public const string AO_Product_floor_space = "AO_Product_floor_space";

        public const string AO_Product_length = "AO_Product_length";

        public const string AO_Product_width = "AO_Product_width";

        public const string AO_Product_margin = "AO_Product_margin";

        /// <summary>
        /// AO_Scan_position and AO_PB_CHB__scan_position at the end of this region are separate
        /// names that differ in prefix and letter case.
        /// </summary>
        public const string AO_Scan_position = "AO_Scan_position";

        /// <summary>
        /// The push-in and push-out entries double the underscore before place, unlike the work and
        /// initial place entries after them.
        /// </summary>
        public const string AO_PB_CHB_Motor_push_in__place = "AO_PB_CHB_Motor_push_in__place";

        public const string AO_PB_CHB_Motor_push_out__place = "AO_PB_CHB_Motor_push_out__place";

        public const string AO_LS_IN_Motor_work_place = "AO_LS_IN_Motor_work_place";

        public const string AO_LS_IN_Motor_Initial_place = "AO_LS_IN_Motor_Initial_place";

        public const string AO_PB_CHB_Motor_Initial_place = "AO_PB_CHB_Motor_Initial_place";

        /// <summary>
        /// The LS correction entries use a single underscore before motor, and the PB ones a
        /// doubled underscore.
        /// </summary>
        public const string AO_LS_IN_motor_Correction_value = "AO_LS_IN_motor_Correction_value";

        public const string AO_LS_OUT_motor_Correction_value = "AO_LS_OUT_motor_Correction_value";

        public const string AO_PB_CHB__motor_Correction_value = "AO_PB_CHB__motor_Correction_value";

        public const string AO_PB_IN__motor_Correction_value = "AO_PB_IN__motor_Correction_value";

        public const string AO_TM_Origin_times = "AO_TM_Origin_times";

        public const string AO_Replace_the_feeding_box_place = "AO_Replace_the_feeding_box_place";

        public const string AO_PB_CHB__scan_position = "AO_PB_CHB__scan_position";

        #endregion

        #region AI parameters
        /// <summary>
        /// Current pulse entries, one per axis, place the motor tag after the axis name, the
        /// reverse of the AO location data order.
        /// </summary>
        public const string AI_LS_IN_motor_M0_pulse_current_value = "AI_LS_IN_motor_M0_pulse_current_value";

        public const string AI_LS_OUT_motor_M1_pulse_current_value = "AI_LS_OUT_motor_M1_pulse_current_value";

        public const string AI_PB_CHB_motor_M2_pulse_current_value = "AI_PB_CHB_motor_M2_pulse_current_value";

        public const string AI_PB_IN_motor_M3_pulse_current_value = "AI_PB_IN_motor_M3_pulse_current_value";

        /// <summary>
        /// Command position entries have doubled underscores on both sides of command.
        /// </summary>
        public const string AI_LS_IN_Servo__command__position = "AI_LS_IN_Servo__command__position";

        public const string AI_LS_OUT_Servo__command__position = "AI_LS_OUT_Servo__command__position";

        public const string AI_PB_CHB_Servo__command__position = "AI_PB_CHB_Servo__command__position";

        public const string AI_PB_IN_Servo__command__position = "AI_PB_IN_Servo__command__position";

        /// <summary>
        /// Warning codes and then alarm codes, each block in the axis order LS_IN, LS_OUT, PB_CHB,
        /// PB_IN.
        /// </summary>
        public const string AI_LS_IN_Servo_Warning_Code = "AI_LS_IN_Servo_Warning_Code";

        public const string AI_LS_OUT_Servo_Warning_Code = "AI_LS_OUT_Servo_Warning_Code";

        public const string AI_PB_CHB_Servo_Warning_Code = "AI_PB_CHB_Servo_Warning_Code";

        public const string AI_PB_IN_Servo_Warning_Code = "AI_PB_IN_Servo_Warning_Code";

        public const string AI_LS_IN_Servo_Alarm_Code = "AI_LS_IN_Servo_Alarm_Code";

        public const string AI_LS_OUT_Servo_Alarm_Code = "AI_LS_OUT_Servo_Alarm_Code";

        public const string AI_PB_CHB_Servo_Alarm_Code = "AI_PB_CHB_Servo_Alarm_Code";

        public const string AI_PB_IN_Servo_Alarm_Code = "AI_PB_IN_Servo_Alarm_Code";

        /// <summary>
        /// The station state entries cover LS_IN, TS_IN, PB_CHB, TS_out and LS_out. The last two
        /// use lowercase out followed by a doubled underscore, so they differ in letter case from
        /// the LS_OUT spelling used elsewhere.
        /// </summary>
        public const string AI_LS_IN_Station_State_value = "AI_LS_IN_Station_State_value";

        public const string AI_TS_IN_Station_State_value = "AI_TS_IN_Station_State_value";

        public const string AI_PB_CHB_Station_State_value = "AI_PB_CHB_Station_State_value";

        public const string AI_TS_out__Station_State_value = "AI_TS_out__Station_State_value";

        public const string AI_LS_out__Station_State_value = "AI_LS_out__Station_State_value";

        public const string AI_LS_IN_Station_number_of_plies = "AI_LS_IN_Station_number_of_plies";

        public const string AI_LS_OUT_Station_number_of_plies = "AI_LS_OUT_Station_number_of_plies";

        /// <summary>
        /// This is the _fb counterpart of AO_TM_Heartbeat. The pair differs only in the region
        /// prefix and this suffix.
        /// </summary>
        public const string AI_TM_Heartbeat_fb = "AI_TM_Heartbeat_fb";

        #endregion
    }
}
