/*
 * Drives a transfer platform controller through digital and analog I/O points, four rail
 * sub-devices and configuration items. All of these are looked up by name in one XML node.
 * Initialize must run after construction. It fills the request-to-feedback handshake map,
 * registers the alarm inputs, publishes a data snapshot and registers the named operations.
 * Monitor is then called cyclically: it copies configuration to outputs, drops each acknowledged
 * request, evaluates alarms, ends the reset pulse and starts or ends rail scanning on the edges of
 * the scanning input. The scan and host methods near the end share the _Rails array and the two
 * scan result outputs, and Reset clears alarms and scan state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Torrozo.Core.Common.DeviceData;
using Torrozo.Core.RT.Device;
using Torrozo.Core.RT.Device.Common;
using Torrozo.Core.RT.Device.Unit;
using Torrozo.Core.RT.IOCore;
using Torrozo.Core.RT.Event;
using Torrozo.Core.Util;
using Torrozo.Hestia.RT.Device.Unit;
using Torrozo.Core.RT.DataCenter;
using Torrozo.Core.RT.SCCore;
using Torrozo.Hestia.RT.Module;
using Torrozo.Hestia.RT.Properties;
using Torrozo.Hestia.Common;

namespace Torrozo.Hestia.RT.Device.Custom
{
    /// <summary>
    /// State that carries from one Monitor call to the next lives in the edge triggers, the reset
    /// timer, IsScanningTriggered, the handshake outputs and the rail objects, so the order of
    /// Reset and Monitor calls affects what the next edge check sees.
    /// </summary>
    public class IoTransferPlatform : BaseDevice, IDevice
    {
        #region properties
        /// <summary>
        /// True only while both replace-box point inputs are on together; for example, finished-box
        /// on with feeding-box off gives false.
        /// </summary>
        public bool IsJobDone => DI_Point__Replace_the__Finished_product_box.Value && DI_Point__Replace_the_feeding_box.Value;

        /// <summary>
        /// Returns true on the first trigger member whose Item1 reads true. Before Initialize has
        /// added any trigger, the loop visits nothing and the result is false.
        /// </summary>
        public bool HasError
        {
            get { foreach (var trigger in _triggers.Members) { if (trigger.Item1.Value) return true; } return false; }
        }
        /// <summary>
        /// Set on the rising edge of the scanning input and cleared on its falling edge in Monitor;
        /// Reset re-arms the edge trigger but leaves this property unchanged.
        /// </summary>
        public bool IsScanningTriggered
        {
            get; private set;
        } = false;

        /// <summary>
        /// The three mode properties decode the auto-mode and manual-mode inputs together with
        /// auto-running. When both mode inputs read the same value, none of the three is true; for
        /// example auto=true, manual=false, running=false gives IsAutoIdle only.
        /// </summary>
        public bool IsAutoIdle => DI_TM_Auto_Model_.Value && !DI_TM_Manual__Model_.Value && !DI_TM_Auto_Running.Value;
        public bool IsAutoRunning => DI_TM_Auto_Model_.Value && !DI_TM_Manual__Model_.Value && DI_TM_Auto_Running.Value;
        /// <summary>
        /// Manual also needs auto-running off, so manual=true, auto=false, running=true matches
        /// none of the three properties.
        /// </summary>
        public bool IsManual => !DI_TM_Auto_Model_.Value && DI_TM_Manual__Model_.Value && !DI_TM_Auto_Running.Value;
        public bool IsDischarged => DI_Discharge_finish.Value;
        public bool IsFeeded => DI_Feeding_complete.Value;
        /// <summary>
        /// The interlock input counts as closed when true, so the door is reported open whenever
        /// that input reads false.
        /// </summary>
        public bool IsSafeDoorOpen => !DI_Safe_Interlock.Value;

        //di list
        public DIAccessor DI_Material_not_cleared_alarm { get; set; }
        public DIAccessor DI_Unconfirmed_Cleared_can_not__auto_run { get; set; }
        public DIAccessor DI_Communication_failure_with_yaskawa_alarm { get; set; }
        public DIAccessor DI_Auto_runing_can_not_Manual { get; set; }
        public DIAccessor DI_EM_stop_can_not_manual_and_auto { get; set; }
        public DIAccessor DI_Alarming__can_not_auto_run { get; set; }
        public DIAccessor DI_Manual_model_can_not_auto_run { get; set; }
        public DIAccessor DI_LS_OUT_entrance_sticking__alarm { get; set; }
        public DIAccessor DI_TS_OUT_exit_sticking__alarm { get; set; }
        public DIAccessor DI_TS_OUT_entrance_sticking__alarm { get; set; }
        public DIAccessor DI_TS_IN_exit_sticking__alarm { get; set; }
        public DIAccessor DI_TS_IN_entrance_sticking__alarm { get; set; }
        public DIAccessor DI_PB_OUT_sticking__alarm { get; set; }
        public DIAccessor DI_PB_IN_R4_sticking_alarm { get; set; }
        public DIAccessor DI_PB_IN_R3_sticking_alarm { get; set; }
        public DIAccessor DI_PB_IN_R2_sticking_alarm { get; set; }
        public DIAccessor DI_PB_IN_R1_sticking_alarm { get; set; }
        public DIAccessor DI_PB_CHB_R4_sticking_alarm { get; set; }
        public DIAccessor DI_PB_CHB_R3_sticking_alarm { get; set; }
        public DIAccessor DI_PB_CHB_R2_sticking_alarm { get; set; }
        public DIAccessor DI_PB_CHB_R1_sticking_alarm { get; set; }
        public DIAccessor DI_recipe__uploaded { get; set; }
        public DIAccessor DI_Confirm_material_has_been_cleared { get; set; }
        public DIAccessor DI_Fb_LS_OUT_Positioning_target_floor { get; set; }
        public DIAccessor DI_Fb_LS_IN__Positioning_target_floor { get; set; }
        public DIAccessor DI_Fb_change_LS_IN_number_of_plies { get; set; }
        public DIAccessor DI_Fb_TM_Ask__auto_stop { get; set; }
        public DIAccessor DI_Fb_TM_Ask__auto_start { get; set; }
        public DIAccessor DI_Fb_TM_Ask_manual_model { get; set; }
        public DIAccessor DI_Fb_TM_Ask_auto_model { get; set; }
        public DIAccessor DI_Discharge_finish { get; set; }
        public DIAccessor DI_Feeding_complete { get; set; }
        public DIAccessor DI_Point__Replace_the__Finished_product_box { get; set; }
        public DIAccessor DI_Point__Replace_the_feeding_box { get; set; }
        public DIAccessor DI_TM_Auto_Running { get; set; }
        public DIAccessor DI_TM_Alarm__Model { get; set; }
        public DIAccessor DI_TM_Manual__Model_ { get; set; }
        public DIAccessor DI_TM_Auto_Model_ { get; set; }
        public DIAccessor DI_Init_Completed { get; set; }
        public DIAccessor DI_EMO { get; set; } //MC,TM
        public DIAccessor DI_Safe_Interlock { get; set; }
        public DIAccessor DI_PB_CHB_push_out_fail_alarm { get; set; }
        public DIAccessor DI_OMRON_cpu_battery_alarm { get; set; }
        public DIAccessor DI_YASKAWA_cpu_battery_alarm { get; set; }
        public DIAccessor DI_Replace_the__box_overtime_alarm { get; set; }
        public DIAccessor DI_Replace_the_feeding_box_alarm { get; set; }
        public DIAccessor DI_recipe_not__uploaded_alarm { get; set; }
        public DIAccessor DI_BOX_not_placed_well_alarm { get; set; }
        /// <summary>
        /// Looked up under the key diScanning rather than its property name; its edges drive the
        /// start of rail scanning and the clearing of the scan result outputs in Monitor.
        /// </summary>
        public DIAccessor _diScanning { get; set; }
        //do list
        public DOAccessor DO_recipe__uploaded { get; set; }
        public DOAccessor DO_Confirm_material_has_been_cleared { get; set; }
        public DOAccessor DO_LS_OUT_Positioning_target_floor { get; set; }
        public DOAccessor DO_LS_IN__Positioning_target_floor { get; set; }
        public DOAccessor DO_change_LS_IN_number_of_plies { get; set; }
        public DOAccessor DO_TM_Ask__auto_stop { get; set; }
        public DOAccessor DO_TM_Ask__auto_start { get; set; }
        public DOAccessor DO_TM_Ask_manual_model { get; set; }
        public DOAccessor DO_TM_Ask_auto_model { get; set; }
        public DOAccessor DO_chamber_closed { get; set; }
        public DOAccessor DO_chamber_opened { get; set; }
        public DOAccessor DO_ask__feeding_ { get; set; }
        public DOAccessor DO_TM_reset_PC_ { get; set; }
        public DOAccessor DO_TM_Init { get; set; }
        public DOAccessor DO_Safe_door__singal_work { get; set; }
        /// <summary>
        /// Rewritten from the scanner-enable configuration item on every Sc2AO call, so a value set
        /// elsewhere lasts only until the next Monitor.
        /// </summary>
        public DOAccessor _doEnableScan { get; set; }
        /// <summary>
        /// This output and _doScanFailed are written as a pair in NotifyPLC with at most one of
        /// them on, and both are cleared by ResetPLCScanSignal.
        /// </summary>
        public DOAccessor _doScanSucceeded { get; set; }
        public DOAccessor _doScanFailed { get; set; }
        //ao list
        public AOAccessor AO_PB_CHB_Motor_Initial_place { get; set; }
        public AOAccessor AO_PB_CHB_Motor_push_in__place { get; set; }
        public AOAccessor AO_PB_CHB_Motor_push_out__place { get; set; }
        public AOAccessor AO_LS_IN_Motor_Initial_place { get; set; }
        public AOAccessor AO_LS_IN_Motor_work_place { get; set; }
        public AOAccessor AO_Product_margin { get; set; }
        public AOAccessor AO_Product_width { get; set; }
        public AOAccessor AO_Product_length { get; set; }
        public AOAccessor AO_Product_floor_space { get; set; }
        public AOAccessor AO_Product_number_of_plies { get; set; }
        public AOAccessor AO_Exit_stick__time_ { get; set; }
        public AOAccessor AO_Entrance_stick__time_ { get; set; }
        public AOAccessor AO_Material_arrival_time { get; set; }
        public AOAccessor AO_Box_arrival_time { get; set; }
        public AOAccessor AO_L_R_Cylinder_arrival_time { get; set; }
        public AOAccessor AO_U_D_Cylinder_arrival_time { get; set; }
        public AOAccessor AO_LS_OUT_target_number_of_plies { get; set; }
        public AOAccessor AO_LS_IN_target_number_of_plies { get; set; }
        public AOAccessor AO_PB_IN_no_interference_position { get; set; }
        public AOAccessor AO_PB_CHB__no_interference_position { get; set; }
        public AOAccessor AO_TM_Origin_times { get; set; }
        public AOAccessor AO_Replace_the_feeding_box_place { get; set; }
        /// <summary>
        /// A public field rather than a property, looked up under aoReplaceBoxTime; Sc2AO
        /// overwrites it from _scReplaceBoxTime on each call.
        /// </summary>
        public AOAccessor _aoReplaceBoxTime;
        /// <summary>
        /// Written only by UpdateRecipe and UpdateRecipeByName. Sc2AO does not touch it, so the
        /// last recipe's scan position stays on the output until another recipe is loaded.
        /// </summary>
        public AOAccessor _aoScan_position { get; set; }
        //ai list
        public AIAccessor AI_LS_IN_Station_number_of_plies { get; set; }
        public AIAccessor AI_LS_OUT_Station_number_of_plies { get; set; }
        /// <summary>
        /// The station state values are published as ints in the data snapshot, so any fractional
        /// part is dropped there.
        /// </summary>
        public AIAccessor AI_LS_IN_Station_State_value { get; set; }
        public AIAccessor AI_TS_IN_Station_State_value { get; set; }
        public AIAccessor AI_PB_CHB_Station_State_value { get; set; }
        public AIAccessor AI_TS_out__Station_State_value { get; set; }
        public AIAccessor AI_LS_out__Station_State_value { get; set; }

        /// <summary>
        /// Maps each request output to the input that acknowledges it. Monitor turns a request off
        /// on the cycle where both it and its feedback read true, so a request whose feedback never
        /// rises stays on. Entries are written with the indexer, so registering the same output
        /// again replaces its feedback instead of throwing.
        /// </summary>
        private Dictionary<DOAccessor, DIAccessor> _dicAutoResetDoList = new Dictionary<DOAccessor, DIAccessor>();
        /// <summary>
        /// Holds the alarm inputs registered in Initialize; Monitor evaluates them each cycle,
        /// Reset clears them and HasError reads their members.
        /// </summary>
        private GroupDiTrigger _triggers = new GroupDiTrigger();
        /// <summary>
        /// Configuration items read once in the constructor; Sc2AO copies their current values to
        /// outputs on every Monitor call, so a configuration change reaches the controller on the
        /// next cycle.
        /// </summary>
        private SCItem<double> _scUpDownCylinderMoveTimeout;
        private SCItem<double> _scLeftRightCylinderMoveTimeout;
        private SCItem<double> _scBoxArriveTimeout;
        private SCItem<double> _scMaterialArriveTimeout;
        private SCItem<double> _scEntranceStickTimeout;
        private SCItem<double> _scExitStickTimeout;
        private SCItem<double> _scPushBarInSafePosition;
        private SCItem<double> _scPushBarChamberSafePosition;
        private SCItem<double> _scPushBarInInitialPlace;
        private SCItem<double> _scPushBarInWorkPlace;
        private SCItem<double> _scPushBarChamberInitialPlace;
        private SCItem<double> _scPushBarChamberPushInPlace;
        private SCItem<double> _scPushBarChamberPushOutPlace;
        private SCItem<int> _scOriginTime;
        private SCItem<bool> _scCheckSafeInterlock;
        private SCItem<double> _scReplaceTheFeedingBoxPlace;
        private SCItem<double> _scReplaceBoxTime;
        /// <summary>
        /// Feeds _doEnableScan through Sc2AO each cycle.
        /// </summary>
        private readonly SCItem<bool> _scEnableScanner;
        private readonly SCItem<double> _scPHB_Scan_position;

        #endregion

        /// <summary>
        /// Falling-edge trigger on the safety interlock input. Its Q is true only on the cycle
        /// where the input drops, so Monitor posts one safe-door alarm per opening rather than one
        /// per cycle.
        /// </summary>
        private F_TRIG _trigSafeDoorOpen = new F_TRIG();
        /// <summary>
        /// Times the reset pulse: Reset starts it from zero and raises the reset output, and
        /// Monitor drops that output once more than 3000 has elapsed.
        /// </summary>
        private DeviceTimer _timerReset = new DeviceTimer();
        /// <summary>
        /// Edge trigger on the scanning input. Monitor treats R as the start of a scan and T as its
        /// end, and Reset sets RST on it.
        /// </summary>
        private readonly RD_TRIG _trigIsScanning = new RD_TRIG();

        /// <summary>
        /// Four slots filled from the rail1 to rail4 child nodes; a slot may be null, and every use
        /// in this class skips null slots. The slot index, 0 to 3, is what SetProductCode and
        /// SetHostInfo take.
        /// </summary>
        private readonly Rail[] _Rails = new Rail[4];

        /// <summary>
        /// Identity comes from the node's module, id, display and schematicId attributes, and every
        /// rail, point and configuration item is then looked up inside the same node. Most points
        /// use nameof, so renaming such a property changes the key it is looked up under. The
        /// underscore-prefixed points use fixed keys instead.
        /// </summary>
        public IoTransferPlatform(string module, XmlElement node)
        {
            //Module 模组
            Module = node.GetAttribute("module");
            Name = node.GetAttribute("id");
            Display = node.GetAttribute("display");
            DeviceID = node.GetAttribute("schematicId");

            _Rails[0] = ParseDeviceNode<Rail>("rail1", node);
            _Rails[1] = ParseDeviceNode<Rail>("rail2", node);
            _Rails[2] = ParseDeviceNode<Rail>("rail3", node);
            _Rails[3] = ParseDeviceNode<Rail>("rail4", node);

            DI_Material_not_cleared_alarm = ParseDiNode(nameof(DI_Material_not_cleared_alarm), node);
            DI_Unconfirmed_Cleared_can_not__auto_run = ParseDiNode(nameof(DI_Unconfirmed_Cleared_can_not__auto_run), node);
            DI_Communication_failure_with_yaskawa_alarm = ParseDiNode(nameof(DI_Communication_failure_with_yaskawa_alarm), node);
            DI_Auto_runing_can_not_Manual = ParseDiNode(nameof(DI_Auto_runing_can_not_Manual), node);
            DI_EM_stop_can_not_manual_and_auto = ParseDiNode(nameof(DI_EM_stop_can_not_manual_and_auto), node);
            DI_Alarming__can_not_auto_run = ParseDiNode(nameof(DI_Alarming__can_not_auto_run), node);
            DI_Manual_model_can_not_auto_run = ParseDiNode(nameof(DI_Manual_model_can_not_auto_run), node);
            DI_LS_OUT_entrance_sticking__alarm = ParseDiNode(nameof(DI_LS_OUT_entrance_sticking__alarm), node);
            DI_TS_OUT_exit_sticking__alarm = ParseDiNode(nameof(DI_TS_OUT_exit_sticking__alarm), node);
            DI_TS_OUT_entrance_sticking__alarm = ParseDiNode(nameof(DI_TS_OUT_entrance_sticking__alarm), node);
            DI_TS_IN_exit_sticking__alarm = ParseDiNode(nameof(DI_TS_IN_exit_sticking__alarm), node);
            DI_TS_IN_entrance_sticking__alarm = ParseDiNode(nameof(DI_TS_IN_entrance_sticking__alarm), node);
            DI_PB_OUT_sticking__alarm = ParseDiNode(nameof(DI_PB_OUT_sticking__alarm), node);
            DI_PB_IN_R4_sticking_alarm = ParseDiNode(nameof(DI_PB_IN_R4_sticking_alarm), node);
            DI_PB_IN_R3_sticking_alarm = ParseDiNode(nameof(DI_PB_IN_R3_sticking_alarm), node);
            DI_PB_IN_R2_sticking_alarm = ParseDiNode(nameof(DI_PB_IN_R2_sticking_alarm), node);
            DI_PB_IN_R1_sticking_alarm = ParseDiNode(nameof(DI_PB_IN_R1_sticking_alarm), node);
            DI_PB_CHB_R4_sticking_alarm = ParseDiNode(nameof(DI_PB_CHB_R4_sticking_alarm), node);
            DI_PB_CHB_R3_sticking_alarm = ParseDiNode(nameof(DI_PB_CHB_R3_sticking_alarm), node);
            DI_PB_CHB_R2_sticking_alarm = ParseDiNode(nameof(DI_PB_CHB_R2_sticking_alarm), node);
            DI_PB_CHB_R1_sticking_alarm = ParseDiNode(nameof(DI_PB_CHB_R1_sticking_alarm), node);
            DI_recipe__uploaded = ParseDiNode(nameof(DI_recipe__uploaded), node);
            DI_Confirm_material_has_been_cleared = ParseDiNode(nameof(DI_Confirm_material_has_been_cleared), node);
            DI_Fb_LS_OUT_Positioning_target_floor = ParseDiNode(nameof(DI_Fb_LS_OUT_Positioning_target_floor), node);
            DI_Fb_LS_IN__Positioning_target_floor = ParseDiNode(nameof(DI_Fb_LS_IN__Positioning_target_floor), node);
            DI_Fb_change_LS_IN_number_of_plies = ParseDiNode(nameof(DI_Fb_change_LS_IN_number_of_plies), node);
            DI_Fb_TM_Ask__auto_stop = ParseDiNode(nameof(DI_Fb_TM_Ask__auto_stop), node);
            DI_Fb_TM_Ask__auto_start = ParseDiNode(nameof(DI_Fb_TM_Ask__auto_start), node);
            DI_Fb_TM_Ask_manual_model = ParseDiNode(nameof(DI_Fb_TM_Ask_manual_model), node);
            DI_Fb_TM_Ask_auto_model = ParseDiNode(nameof(DI_Fb_TM_Ask_auto_model), node);
            DI_Discharge_finish = ParseDiNode(nameof(DI_Discharge_finish), node);
            DI_Feeding_complete = ParseDiNode(nameof(DI_Feeding_complete), node);
            DI_Point__Replace_the__Finished_product_box = ParseDiNode(nameof(DI_Point__Replace_the__Finished_product_box), node);
            DI_Point__Replace_the_feeding_box = ParseDiNode(nameof(DI_Point__Replace_the_feeding_box), node);
            DI_TM_Auto_Running = ParseDiNode(nameof(DI_TM_Auto_Running), node);
            DI_TM_Alarm__Model = ParseDiNode(nameof(DI_TM_Alarm__Model), node);
            DI_TM_Manual__Model_ = ParseDiNode(nameof(DI_TM_Manual__Model_), node);
            DI_TM_Auto_Model_ = ParseDiNode(nameof(DI_TM_Auto_Model_), node);
            DI_Init_Completed = ParseDiNode(nameof(DI_Init_Completed), node);
            DI_EMO = ParseDiNode(nameof(DI_EMO), node);
            DI_Safe_Interlock = ParseDiNode(nameof(DI_Safe_Interlock), node);
            DI_PB_CHB_push_out_fail_alarm = ParseDiNode(nameof(DI_PB_CHB_push_out_fail_alarm), node);
            DI_OMRON_cpu_battery_alarm = ParseDiNode(nameof(DI_OMRON_cpu_battery_alarm), node);
            DI_YASKAWA_cpu_battery_alarm = ParseDiNode(nameof(DI_YASKAWA_cpu_battery_alarm), node);
            DI_Replace_the__box_overtime_alarm = ParseDiNode(nameof(DI_Replace_the__box_overtime_alarm), node);
            DI_Replace_the_feeding_box_alarm = ParseDiNode(nameof(DI_Replace_the_feeding_box_alarm), node);
            DI_recipe_not__uploaded_alarm = ParseDiNode(nameof(DI_recipe_not__uploaded_alarm), node);
            DI_BOX_not_placed_well_alarm = ParseDiNode(nameof(DI_BOX_not_placed_well_alarm), node);
            _diScanning = ParseDiNode("diScanning", node);

            DO_recipe__uploaded = ParseDoNode(nameof(DO_recipe__uploaded), node);
            DO_Confirm_material_has_been_cleared = ParseDoNode(nameof(DO_Confirm_material_has_been_cleared), node);
            DO_LS_OUT_Positioning_target_floor = ParseDoNode(nameof(DO_LS_OUT_Positioning_target_floor), node);
            DO_LS_IN__Positioning_target_floor = ParseDoNode(nameof(DO_LS_IN__Positioning_target_floor), node);
            DO_change_LS_IN_number_of_plies = ParseDoNode(nameof(DO_change_LS_IN_number_of_plies), node);
            DO_TM_Ask__auto_stop = ParseDoNode(nameof(DO_TM_Ask__auto_stop), node);
            DO_TM_Ask__auto_start = ParseDoNode(nameof(DO_TM_Ask__auto_start), node);
            DO_TM_Ask_manual_model = ParseDoNode(nameof(DO_TM_Ask_manual_model), node);
            DO_TM_Ask_auto_model = ParseDoNode(nameof(DO_TM_Ask_auto_model), node);
            DO_chamber_closed = ParseDoNode(nameof(DO_chamber_closed), node);
            DO_chamber_opened = ParseDoNode(nameof(DO_chamber_opened), node);
            DO_ask__feeding_ = ParseDoNode(nameof(DO_ask__feeding_), node);
            DO_TM_reset_PC_ = ParseDoNode(nameof(DO_TM_reset_PC_), node);
            DO_TM_Init = ParseDoNode(nameof(DO_TM_Init), node);
            DO_Safe_door__singal_work = ParseDoNode(nameof(DO_Safe_door__singal_work), node);
            _doEnableScan = ParseDoNode("doEnableScan", node);
            _doScanSucceeded = ParseDoNode("doScanSucceeded", node);
            _doScanFailed = ParseDoNode("doScanFailed", node);

            AO_PB_CHB_Motor_Initial_place = ParseAoNode(nameof(AO_PB_CHB_Motor_Initial_place), node);
            AO_PB_CHB_Motor_push_in__place = ParseAoNode(nameof(AO_PB_CHB_Motor_push_in__place), node);
            AO_PB_CHB_Motor_push_out__place = ParseAoNode(nameof(AO_PB_CHB_Motor_push_out__place), node);
            AO_LS_IN_Motor_Initial_place = ParseAoNode(nameof(AO_LS_IN_Motor_Initial_place), node);
            AO_LS_IN_Motor_work_place = ParseAoNode(nameof(AO_LS_IN_Motor_work_place), node);
            AO_Product_margin = ParseAoNode(nameof(AO_Product_margin), node);
            AO_Product_width = ParseAoNode(nameof(AO_Product_width), node);
            AO_Product_length = ParseAoNode(nameof(AO_Product_length), node);
            // The key aoPB_CHB_scan_position differs from the property name, and the data snapshot
            // publishes this output as AO_Scan_position.
            _aoScan_position = ParseAoNode("aoPB_CHB_scan_position", node);
            AO_Product_floor_space = ParseAoNode(nameof(AO_Product_floor_space), node);
            AO_Product_number_of_plies = ParseAoNode(nameof(AO_Product_number_of_plies), node);
            AO_Exit_stick__time_ = ParseAoNode(nameof(AO_Exit_stick__time_), node);
            AO_Entrance_stick__time_ = ParseAoNode(nameof(AO_Entrance_stick__time_), node);
            AO_Material_arrival_time = ParseAoNode(nameof(AO_Material_arrival_time), node);
            AO_Box_arrival_time = ParseAoNode(nameof(AO_Box_arrival_time), node);
            AO_L_R_Cylinder_arrival_time = ParseAoNode(nameof(AO_L_R_Cylinder_arrival_time), node);
            AO_U_D_Cylinder_arrival_time = ParseAoNode(nameof(AO_U_D_Cylinder_arrival_time), node);
            AO_LS_OUT_target_number_of_plies = ParseAoNode(nameof(AO_LS_OUT_target_number_of_plies), node);
            AO_LS_IN_target_number_of_plies = ParseAoNode(nameof(AO_LS_IN_target_number_of_plies), node);
            AO_PB_IN_no_interference_position = ParseAoNode(nameof(AO_PB_IN_no_interference_position), node);
            AO_PB_CHB__no_interference_position = ParseAoNode(nameof(AO_PB_CHB__no_interference_position), node);
            AO_TM_Origin_times = ParseAoNode(nameof(AO_TM_Origin_times), node);
            AO_Replace_the_feeding_box_place = ParseAoNode(nameof(AO_Replace_the_feeding_box_place), node);
            _aoReplaceBoxTime = ParseAoNode("aoReplaceBoxTime", node);

            //monitors
            AI_LS_IN_Station_number_of_plies = ParseAiNode(nameof(AI_LS_IN_Station_number_of_plies), node);
            AI_LS_OUT_Station_number_of_plies = ParseAiNode(nameof(AI_LS_OUT_Station_number_of_plies), node);
            AI_LS_IN_Station_State_value = ParseAiNode(nameof(AI_LS_IN_Station_State_value), node);
            AI_TS_IN_Station_State_value = ParseAiNode(nameof(AI_TS_IN_Station_State_value), node);
            AI_PB_CHB_Station_State_value = ParseAiNode(nameof(AI_PB_CHB_Station_State_value), node);
            AI_TS_out__Station_State_value = ParseAiNode(nameof(AI_TS_out__Station_State_value), node);
            AI_LS_out__Station_State_value = ParseAiNode(nameof(AI_LS_out__Station_State_value), node);

            //sc
            _scUpDownCylinderMoveTimeout = ParseScNodeDouble("scUpDownCylinderMoveTimeout", node);
            _scLeftRightCylinderMoveTimeout = ParseScNodeDouble("scLeftRightCylinderMoveTimeout", node);
            _scBoxArriveTimeout = ParseScNodeDouble("scBoxArriveTimeout", node);
            _scMaterialArriveTimeout = ParseScNodeDouble("scMaterialArriveTimeout", node);
            _scEntranceStickTimeout = ParseScNodeDouble("scEntranceStickTimeout", node);
            _scExitStickTimeout = ParseScNodeDouble("scExitStickTimeout", node);
            _scPushBarInSafePosition = ParseScNodeDouble("scPushBarInSafePosition", node);
            _scPushBarChamberSafePosition = ParseScNodeDouble("scPushBarChamberSafePosition", node);
            _scPushBarInInitialPlace = ParseScNodeDouble("scPushBarInInitialPlace", node);
            _scPushBarInWorkPlace = ParseScNodeDouble("scPushBarInWorkPlace", node);
            _scPushBarChamberInitialPlace = ParseScNodeDouble("scPushBarChamberInitialPlace", node);
            _scPushBarChamberPushInPlace = ParseScNodeDouble("scPushBarChamberPushInPlace", node);
            _scPushBarChamberPushOutPlace = ParseScNodeDouble("scPushBarChamberPushOutPlace", node);
            _scOriginTime = ParseScNodeInteger("scOriginTime", node);
            _scCheckSafeInterlock = ParseScNodeBool("scCheckSafeInterlock", node);
            _scReplaceTheFeedingBoxPlace = ParseScNodeDouble("scReplaceTheFeedingBoxPlace", node);
            _scReplaceBoxTime = ParseScNodeDouble("scReplaceBoxTime", node);
            _scEnableScanner = ParseScNodeBool("scEnableScanner", node);

            _scPHB_Scan_position = ParseScNodeDouble("scPHB_Scan_position", node);
        }
        /// <summary>
        /// Must run once after construction and before Monitor, because Monitor relies on the
        /// handshake map and the triggers filled here. Sc2AO runs first, so the outputs already
        /// carry configuration values before any operation registered below can be called. Returns
        /// true when it completes.
        /// </summary>
        public bool Initialize()
        {
            Sc2AO();

            // Request and feedback pairs for the handshake in Monitor. Outputs not listed here,
            // such as the chamber outputs and the feed request, are never cleared by feedback. The
            // reset output is ended by the timer instead.
            _dicAutoResetDoList[DO_recipe__uploaded] = DI_recipe__uploaded;
            _dicAutoResetDoList[DO_Confirm_material_has_been_cleared] = DI_Confirm_material_has_been_cleared;
            _dicAutoResetDoList[DO_LS_OUT_Positioning_target_floor] = DI_Fb_LS_OUT_Positioning_target_floor;
            _dicAutoResetDoList[DO_LS_IN__Positioning_target_floor] = DI_Fb_LS_IN__Positioning_target_floor;
            _dicAutoResetDoList[DO_change_LS_IN_number_of_plies] = DI_Fb_change_LS_IN_number_of_plies;
            _dicAutoResetDoList[DO_TM_Ask__auto_stop] = DI_Fb_TM_Ask__auto_stop;
            _dicAutoResetDoList[DO_TM_Ask__auto_start] = DI_Fb_TM_Ask__auto_start;
            _dicAutoResetDoList[DO_TM_Ask_manual_model] = DI_Fb_TM_Ask_manual_model;
            _dicAutoResetDoList[DO_TM_Ask_auto_model] = DI_Fb_TM_Ask_auto_model;
            // The init request is acknowledged by the init-completed input rather than by a
            // separate feedback point.
            _dicAutoResetDoList[DO_TM_Init] = DI_Init_Completed;

            _triggers.Module = Module;
            _triggers.ModuleDisplay = Display;
            // Mode-conflict and communication alarms use the auto-care-reset event kind with true
            // as the last argument.
            _triggers.Add(DI_Material_not_cleared_alarm, Resources.MaterialNotClearedAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Unconfirmed_Cleared_can_not__auto_run, Resources.UnconfirmedClearedCanNotAutoRun, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Communication_failure_with_yaskawa_alarm, Resources.CommunicationFailureWithYaskawaAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Auto_runing_can_not_Manual, Resources.AutoRuningCanNotManual, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_EM_stop_can_not_manual_and_auto, Resources.EMStopCanNotManualAndAuto, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Alarming__can_not_auto_run, Resources.AlarmingCanNotAutoRun, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Manual_model_can_not_auto_run, Resources.ManualModelCanNotAutoRun, EventEnum.DefaultAlarmWithAutoCareReset, true);

            // The same suffix text is appended to every sticking alarm and to the push-out failure
            // alarm below.
            var manualFixThenResetPrompt = Resources.IoTransferPlatform_Initialize_RNRNStickErrorPleaseRN1ManuallyFixTheIssueRN2ClickResetToContinueRun;
            // Sticking alarms and the push-out failure use a different event kind from the other
            // alarms and pass false as the last argument.
            _triggers.Add(DI_LS_OUT_entrance_sticking__alarm, Resources.LSOUTEntranceStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_TS_OUT_exit_sticking__alarm, Resources.TSOUTExitStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_TS_OUT_entrance_sticking__alarm, Resources.TSOUTEntranceStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_TS_IN_exit_sticking__alarm, Resources.TSINExitStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_TS_IN_entrance_sticking__alarm, Resources.TSINEntranceStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_OUT_sticking__alarm, Resources.PBOUTStickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_IN_R4_sticking_alarm, Resources.PBINR4StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_IN_R3_sticking_alarm, Resources.PBINR3StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_IN_R2_sticking_alarm, Resources.PBINR2StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_IN_R1_sticking_alarm, Resources.PBINR1StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_CHB_R4_sticking_alarm, Resources.PBCHBR4StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_CHB_R3_sticking_alarm, Resources.PBCHBR3StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_CHB_R2_sticking_alarm, Resources.PBCHBR2StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_CHB_R1_sticking_alarm, Resources.PBCHBR1StickingAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            _triggers.Add(DI_PB_CHB_push_out_fail_alarm, Resources.PB_CHBPushOutFailAlarm + manualFixThenResetPrompt, EventEnum.DefaultAlarmWithoutHostAndPPClead, false);
            // The two battery alarms go back to the auto-care-reset kind with true.
            _triggers.Add(DI_OMRON_cpu_battery_alarm, Resources.OMRONCpuBatteryAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_YASKAWA_cpu_battery_alarm, Resources.YASKAWACpuBatteryAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);

            // EMO, controller alarm mode and the box and recipe alarms join the same group that
            // HasError reads.
            _triggers.Add(DI_EMO, Resources.IoTransferPlatform_Initialize_EMOPushedAndNotReset, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_TM_Alarm__Model, Resources.IoTransferPlatform_Initialize_TMAlarmed, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Replace_the__box_overtime_alarm, Resources.IoTransferPlatform_Initialize_ReplaceTheBoxOvertimeAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_Replace_the_feeding_box_alarm, Resources.IoTransferPlatform_Initialize_ReplaceTheFeedingBoxAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_recipe_not__uploaded_alarm, Resources.IoTransferPlatform_Initialize_RecipeNotUploadedAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);
            _triggers.Add(DI_BOX_not_placed_well_alarm, Resources.IoTransferPlatform_Initialize_BOXNotPlacedWellAlarm, EventEnum.DefaultAlarmWithAutoCareReset, true);

            // Published under Device.{Module}.{Name}; for example, module PM1 and name TP give
            // Device.PM1.TP. The lambda builds a new object from the live accessor values each
            // time it is invoked, and the flag marks it to be ignored for database saving.
            DATA.Subscribe(string.Format("Device.{0}.{1}", Module, Name), () =>
            {
                var data = new AITTransferPlatformData()
                {
                    DeviceName = Name,
                    DeviceSchematicId = DeviceID,
                    DisplayName = Display,
                    DI_Material_not_cleared_alarm = DI_Material_not_cleared_alarm.Value,
                    DI_Unconfirmed_Cleared_can_not__auto_run = DI_Unconfirmed_Cleared_can_not__auto_run.Value,
                    DI_Communication_failure_with_yaskawa_alarm = DI_Communication_failure_with_yaskawa_alarm.Value,
                    DI_Auto_runing_can_not_Manual = DI_Auto_runing_can_not_Manual.Value,
                    DI_EM_stop_can_not_manual_and_auto = DI_EM_stop_can_not_manual_and_auto.Value,
                    DI_Alarming__can_not_auto_run = DI_Alarming__can_not_auto_run.Value,
                    DI_Manual_model_can_not_auto_run = DI_Manual_model_can_not_auto_run.Value,
                    DI_LS_OUT_entrance_sticking__alarm = DI_LS_OUT_entrance_sticking__alarm.Value,
                    DI_TS_OUT_exit_sticking__alarm = DI_TS_OUT_exit_sticking__alarm.Value,
                    DI_TS_OUT_entrance_sticking__alarm = DI_TS_OUT_entrance_sticking__alarm.Value,
                    DI_TS_IN_exit_sticking__alarm = DI_TS_IN_exit_sticking__alarm.Value,
                    DI_TS_IN_entrance_sticking__alarm = DI_TS_IN_entrance_sticking__alarm.Value,
                    DI_PB_CHB_R1_sticking_alarm = DI_PB_CHB_R1_sticking_alarm.Value,
                    DI_PB_CHB_R2_sticking_alarm = DI_PB_CHB_R2_sticking_alarm.Value,
                    DI_PB_CHB_R3_sticking_alarm = DI_PB_CHB_R3_sticking_alarm.Value,
                    DI_PB_CHB_R4_sticking_alarm = DI_PB_CHB_R4_sticking_alarm.Value,
                    DI_PB_OUT_sticking__alarm = DI_PB_OUT_sticking__alarm.Value,
                    DI_recipe__uploaded = DI_recipe__uploaded.Value,
                    DI_Confirm_material_has_been_cleared = DI_Confirm_material_has_been_cleared.Value,
                    DI_Fb_LS_OUT_Positioning_target_floor = DI_Fb_LS_OUT_Positioning_target_floor.Value,
                    DI_Fb_LS_IN__Positioning_target_floor = DI_Fb_LS_IN__Positioning_target_floor.Value,
                    DI_Fb_change_LS_IN_number_of_plies = DI_Fb_change_LS_IN_number_of_plies.Value,
                    DI_Fb_TM_Ask__auto_stop = DI_Fb_TM_Ask__auto_stop.Value,
                    DI_Fb_TM_Ask__auto_start = DI_Fb_TM_Ask__auto_start.Value,
                    DI_Fb_TM_Ask_manual_model = DI_Fb_TM_Ask_manual_model.Value,
                    DI_Fb_TM_Ask_auto_model = DI_Fb_TM_Ask_auto_model.Value,
                    DI_Discharge_finish = DI_Discharge_finish.Value,
                    DI_Feeding_complete = DI_Feeding_complete.Value,
                    DI_Point__Replace_the__Finished_product_box = DI_Point__Replace_the__Finished_product_box.Value,
                    DI_Point__Replace_the_feeding_box = DI_Point__Replace_the_feeding_box.Value,
                    DI_TM_Auto_Running = DI_TM_Auto_Running.Value,
                    DI_TM_Alarm__Model = DI_TM_Alarm__Model.Value,
                    DI_TM_Manual__Model_ = DI_TM_Manual__Model_.Value,
                    DI_TM_Auto_Model_ = DI_TM_Auto_Model_.Value,
                    DI_Init_Completed = DI_Init_Completed.Value,
                    DI_EMO = DI_EMO.Value,
                    DI_Safe_Interlock = DI_Safe_Interlock.Value,
                    DO_recipe__uploaded = DO_recipe__uploaded.Value,
                    DO_Confirm_material_has_been_cleared = DO_Confirm_material_has_been_cleared.Value,
                    DO_LS_OUT_Positioning_target_floor = DO_LS_OUT_Positioning_target_floor.Value,
                    DO_LS_IN__Positioning_target_floor = DO_LS_IN__Positioning_target_floor.Value,
                    DO_change_LS_IN_number_of_plies = DO_change_LS_IN_number_of_plies.Value,
                    DO_TM_Ask__auto_stop = DO_TM_Ask__auto_stop.Value,
                    DO_TM_Ask__auto_start = DO_TM_Ask__auto_start.Value,
                    DO_TM_Ask_manual_model = DO_TM_Ask_manual_model.Value,
                    DO_TM_Ask_auto_model = DO_TM_Ask_auto_model.Value,
                    DO_chamber_closed = DO_chamber_closed.Value,
                    DO_chamber_opened = DO_chamber_opened.Value,
                    DO_ask__feeding_ = DO_ask__feeding_.Value,
                    DO_TM_reset_PC_ = DO_TM_reset_PC_.Value,
                    DO_TM_Init = DO_TM_Init.Value,
                    AO_PB_CHB_Motor_Initial_place = AO_PB_CHB_Motor_Initial_place.Value,
                    AO_PB_CHB_Motor_push_in__place = AO_PB_CHB_Motor_push_in__place.Value,
                    AO_PB_CHB_Motor_push_out__place = AO_PB_CHB_Motor_push_out__place.Value,
                    AO_LS_IN_Motor_Initial_place = AO_LS_IN_Motor_Initial_place.Value,
                    AO_LS_IN_Motor_work_place = AO_LS_IN_Motor_work_place.Value,
                    AO_Product_margin = AO_Product_margin.Value,
                    AO_Product_width = AO_Product_width.Value,
                    AO_Product_length = AO_Product_length.Value,
                    AO_Product_floor_space = AO_Product_floor_space.Value,
                    AO_Product_number_of_plies = AO_Product_number_of_plies.Value,
                    AO_Exit_stick__time_ = AO_Exit_stick__time_.Value,
                    AO_Entrance_stick__time_ = AO_Entrance_stick__time_.Value,
                    AO_Material_arrival_time = AO_Material_arrival_time.Value,
                    AO_Box_arrival_time = AO_Box_arrival_time.Value,
                    AO_L_R_Cylinder_arrival_time = AO_L_R_Cylinder_arrival_time.Value,
                    AO_U_D_Cylinder_arrival_time = AO_U_D_Cylinder_arrival_time.Value,
                    AO_LS_OUT_target_number_of_plies = AO_LS_OUT_target_number_of_plies.Value,
                    AO_LS_IN_target_number_of_plies = AO_LS_IN_target_number_of_plies.Value,
                    AO_PB_IN_no_interference_position = AO_PB_IN_no_interference_position.Value,
                    AO_PB_CHB__no_interference_position = AO_PB_CHB__no_interference_position.Value,
                    AO_Scan_position = _aoScan_position.Value,
                    AI_LS_IN_Station_number_of_plies = AI_LS_IN_Station_number_of_plies.Value,
                    AI_LS_OUT_Station_number_of_plies = AI_LS_OUT_Station_number_of_plies.Value,
                    AI_LS_IN_Station_State_value = (int)AI_LS_IN_Station_State_value.Value,
                    AI_TS_IN_Station_State_value = (int)AI_TS_IN_Station_State_value.Value,
                    AI_PB_CHB_Station_State_value = (int)AI_PB_CHB_Station_State_value.Value,
                    AI_TS_out__Station_State_value = (int)AI_TS_out__Station_State_value.Value,
                    AI_LS_out__Station_State_value = (int)AI_LS_out__Station_State_value.Value
                };
                // The snapshot covers only part of the points. The PB_IN sticking alarms, the
                // battery, box and recipe alarms and the scan outputs are read only through their
                // own accessors.
                return data;
            }, SubscriptionAttribute.FLAG.IgnoreSaveDB);

            // All of these handlers parse param[0] as a bool string, and anything else throws.
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.ChambToClose), (out string reason, int time, object[] param) =>
            {
                // Registered under {Name}.{operation}, for example TP.ChambToClose. The value goes
                // straight to the output with no handshake, so it stays until another call changes
                // it.
                DO_chamber_closed.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Chamber Closed, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.ChambToOpen), (out string reason, int time, object[] param) =>
            {
                // Opened and closed are separate outputs, and neither handler clears the other
                // one.
                DO_chamber_opened.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Chamber Opened, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.AutoMode), (out string reason, int time, object[] param) =>
            {
                // Sets only the auto request, unlike SetAuto, which also clears the manual
                // request. Monitor drops the request once the auto-mode feedback reads true.
                DO_TM_Ask_auto_model.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Auto Mode, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.ManualMode), (out string reason, int time, object[] param) =>
            {
                // Sets only the manual request; the auto request is left as it was, and Monitor
                // drops this one on its feedback.
                DO_TM_Ask_manual_model.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Manual Mode, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.RunSpeed), (out string reason, int time, object[] param) =>
            {
                // RunSpeed drives the auto-start request, which Monitor drops once the auto-start
                // feedback reads true.
                DO_TM_Ask__auto_start.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Auto Start, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.StopRun), (out string reason, int time, object[] param) =>
            {
                // Drives the auto-stop request only; a pending auto-start request is not cleared
                // here, unlike in Stop.
                DO_TM_Ask__auto_stop.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format("Set Auto Stop, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.FeedAsk), (out string reason, int time, object[] param) =>
            {
                //check if chamber open
                var isOpen = Convert.ToBoolean((string)param[0]);
                // Only switching the request on is checked. With true, the chamber lid must report
                // Open or the call fails with the reason below. With false, the call always passes
                // and clears the output.
                if (isOpen && DeviceModel.ChamberLid.LidStatus != LidState.Open)
                {
                    reason = string.Format("Chamber lid is not open, can not set wait load/unload signal");
                    return false;
                }
                // This output has no handshake entry, so it keeps this value until AskFeed or this
                // operation changes it.
                DO_ask__feeding_.Value = isOpen;
                reason = string.Format("Set wait load/unload, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.WaitUnload), (out string reason, int time, object[] param) =>
            {
                // Reports the argument and returns true without changing any output.
                reason = string.Format("Set wait unload, " + param[0]);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.MaterialCleared), (out string reason, int time, object[] param) =>
            {
                // Dropped by Monitor once the material-cleared confirmation input reads true.
                DO_Confirm_material_has_been_cleared.Value = Convert.ToBoolean((string)param[0]);
                reason = string.Format(Resources.SetMaterialCleared + param[0]);
                return true;
            });
            // The operation fails when InitDevice refuses, and reason carries the refusal.
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.Init), (out string reason, int time, object[] param) =>
            {
                return InitDevice(Convert.ToBoolean((string)param[0]), out reason);
            });

            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.RecipeUpdate), (out string reason, int time, object[] param) =>
            {
                // param[0] is the recipe XML text and param[1] is the recipe id passed to
                // UpdateRecipe; a missing second element makes the array access throw.
                UpdateRecipe((string)param[0], (string)param[1]);
                reason = string.Format(Resources.SetTMRecipeUploaded);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.LSInSlotChanged), (out string reason, int time, object[] param) =>
            {
                // The ply count arrives as text, is parsed as a double and narrowed to float; for
                // example "12" becomes 12.0f. The change request raised next waits for its
                // feedback in Monitor.
                AO_LS_IN_target_number_of_plies.Value = (float)Convert.ToDouble((string)param[0]);
                DO_change_LS_IN_number_of_plies.Value = true;
                reason = string.Format(Resources.LoadStationInSlotChanged);
                return true;
            });
            DEVICE.Register(string.Format("{0}.{1}", Name, AITTransferPlatformOperation.LSOutSlotChanged), (out string reason, int time, object[] param) =>
            {
                // Only the target output is written; the out station has no change request or
                // handshake here.
                AO_LS_OUT_target_number_of_plies.Value = (float)Convert.ToDouble((string)param[0]);
                reason = string.Format(Resources.LoadStationOutSlotChanged);
                return true;
            });
            return true;
        }

        /// <summary>
        /// Empty: nothing is released and outputs keep whatever Monitor last set.
        /// </summary>
        public void Terminate()
        {

        }
        /// <summary>
        /// One cyclic step, in a fixed order: configuration is copied, acknowledged requests are
        /// dropped, alarms are evaluated, the door edge is checked, the reset pulse is timed and
        /// finally the scanning edges are handled.
        /// </summary>
        public void Monitor()
        {
            Sc2AO();

            // Example: after SetAuto the auto request is on, and on the first cycle where the
            // auto-mode feedback also reads true the request is turned off, which completes the
            // handshake.
            foreach (var pair in _dicAutoResetDoList)
            {
                if (pair.Key.Value && pair.Value.Value)
                    pair.Key.Value = false;
            }

            // Evaluates the alarm inputs registered in Initialize.
            _triggers.Monitor();

            // The interlock is fed in every cycle so the trigger can see the drop. Q is true only
            // on that single cycle.
            _trigSafeDoorOpen.CLK = DI_Safe_Interlock.Value;
            if (_trigSafeDoorOpen.Q)
            {
                EV.PostMessage(Module, EventEnum.DefaultAlarm, Resources.IoTransferPlatform_Monitor_SafeDoorIsOpen);
            }

            // Ends the pulse started in Reset. The output stays on until the timer reports more
            // than 3000 and then goes off. While the output is already off, the timer is not
            // consulted.
            if (DO_TM_reset_PC_.Value && _timerReset.GetElapseTime() > 3000)
                DO_TM_reset_PC_.Value = false;

            // Sampled once per call, so edges are found between consecutive Monitor calls.
            _trigIsScanning.CLK = _diScanning.Value;
            if (_trigIsScanning.R)
            {
                // On the rising edge each present rail is told to start scanning, with one info
                // message per rail.
                IsScanningTriggered = true;

                foreach (var rail in _Rails)
                {
                    if (rail != null)
                    {
                        rail.TrigScan();
                        EV.PostMessage(Module, EventEnum.DefaultInfo, rail.Name + " PC_Scanning 触发");
                    }
                }
            }

            if (_trigIsScanning.T)
            {
                // On the falling edge the result outputs set by NotifyPLC are cleared, through
                // ResetPLCScanSignal.
                IsScanningTriggered = false;
                EV.PostMessage(Module, EventEnum.DefaultInfo, "PC_Scanning 消失");
                ResetPLCScanSignal();
            }
        }

        /// <summary>
        /// Withdraws the manual request before raising auto, so this method does not leave both
        /// mode requests on. Both are in the handshake map and drop once acknowledged.
        /// </summary>
        internal void SetAuto()
        {
            DO_TM_Ask_manual_model.Value = false;
            DO_TM_Ask_auto_model.Value = true;
        }

        /// <summary>
        /// Mirror of SetAuto: the auto request is cleared before the manual request is raised.
        /// </summary>
        internal void SetManual()
        {
            DO_TM_Ask_auto_model.Value = false;
            DO_TM_Ask_manual_model.Value = true;
        }

        /// <summary>
        /// Clears the stop request before raising start, and each one is dropped later by its
        /// feedback in Monitor.
        /// </summary>
        internal void Run()
        {
            DO_TM_Ask__auto_stop.Value = false;
            DO_TM_Ask__auto_start.Value = true;
        }

        /// <summary>
        /// Clears the start request before raising stop.
        /// </summary>
        internal void Stop()
        {
            DO_TM_Ask__auto_start.Value = false;
            DO_TM_Ask__auto_stop.Value = true;
        }

        /// <summary>
        /// Writes the feed request directly, without the lid check that the FeedAsk operation
        /// performs.
        /// </summary>
        internal void AskFeed(bool feed)
        {
            DO_ask__feeding_.Value = feed;
        }

        /// <summary>
        /// Drives the auto-start request output, the same one that Run and the RunSpeed operation
        /// use, so false here also withdraws a pending start.
        /// </summary>
        internal void AskDischarge(bool discharge)
        {
            DO_TM_Ask__auto_start.Value = discharge;
        }

        /// <summary>
        /// Init is refused (false) while the controller reports auto running, and reason then
        /// carries the refusal. Turning init off is always allowed.
        /// </summary>
        internal bool InitDevice(bool init, out string reason)
        {
            if (init && DI_TM_Auto_Running.Value)
            {
                reason = Resources.IoTransferPlatform_InitDevice_TMRunningCanNotInitialize;
                return false;
            }

            // This output is in the handshake map and drops once the init-completed input reads
            // true.
            DO_TM_Init.Value = init;
            // The reason is the resource text followed by ON or OFF; for example, init=false gives
            // that text ending in OFF.
            reason = string.Format(Resources.IoTransferPlatform_InitDevice_SetTMInitialize + (init ? "ON" : "OFF"));
            return true;
        }

        /// <summary>
        /// Copies configuration to outputs, narrowing doubles to float and writing the origin count
        /// as an int. The names do not line up one to one: the push-bar-in initial and work places
        /// go to the LS_IN motor outputs. The safe-door check and scanner enable go to digital
        /// outputs.
        /// </summary>
        private void Sc2AO()
        {
            AO_U_D_Cylinder_arrival_time.Value = (float)_scUpDownCylinderMoveTimeout.Value;
            AO_L_R_Cylinder_arrival_time.Value = (float)_scLeftRightCylinderMoveTimeout.Value;
            AO_Box_arrival_time.Value = (float)_scBoxArriveTimeout.Value;
            AO_Material_arrival_time.Value = (float)_scMaterialArriveTimeout.Value;
            AO_Entrance_stick__time_.Value = (float)_scEntranceStickTimeout.Value;
            AO_Exit_stick__time_.Value = (float)_scExitStickTimeout.Value;
            AO_PB_IN_no_interference_position.Value = (float)_scPushBarInSafePosition.Value;
            AO_PB_CHB__no_interference_position.Value = (float)_scPushBarChamberSafePosition.Value;
            AO_LS_IN_Motor_Initial_place.Value = (float)_scPushBarInInitialPlace.Value;
            AO_LS_IN_Motor_work_place.Value = (float)_scPushBarInWorkPlace.Value;
            AO_PB_CHB_Motor_Initial_place.Value = (float)_scPushBarChamberInitialPlace.Value;
            AO_PB_CHB_Motor_push_in__place.Value = (float)_scPushBarChamberPushInPlace.Value;
            AO_PB_CHB_Motor_push_out__place.Value = (float)_scPushBarChamberPushOutPlace.Value;
            AO_TM_Origin_times.Value = _scOriginTime.Value;
            AO_Replace_the_feeding_box_place.Value = (float)_scReplaceTheFeedingBoxPlace.Value;
            // With the configuration set to false this output is driven false on every call,
            // whatever was written to it in between.
            DO_Safe_door__singal_work.Value = _scCheckSafeInterlock.Value;
            _aoReplaceBoxTime.Value = (float)_scReplaceBoxTime.Value;
            _doEnableScan.Value = _scEnableScanner.Value;
        }

        /// <summary>
        /// Clears trigger alarms, starts a reset pulse on the controller and clears scan state;
        /// Monitor ends the pulse later. Setting RST re-arms both edge triggers, and
        /// ClearRailScanner clears every present rail.
        /// </summary>
        public void Reset()
        {
            _triggers.Reset();
            // The timer starts before the output is raised, so the 3000 count in Monitor runs from
            // this call.
            _timerReset.Start(0);
            DO_TM_reset_PC_.Value = true;

            // Both result outputs are cleared here and again inside ResetPLCScanSignal, which also
            // posts its reset message.
            _doScanFailed.Value = false;

            _trigSafeDoorOpen.RST = true;
            _doScanSucceeded.Value = false;
            _trigIsScanning.RST = true;

            ResetPLCScanSignal();
            ClearRailScanner();
        }

        /// <summary>
        /// Parses the whole recipe XML on each call and picks the entry by id. The five product
        /// values and the scan position go to outputs as float.
        /// </summary>
        private void UpdateRecipe(string content, string id)
        {
            MagazineXmlHelper helper = new MagazineXmlHelper();
            helper.Init(content);
            MagazineNodeItem item = helper.GetRecipe(id);
            AO_Product_margin.Value = (float)item.AO_Product_margin;
            AO_Product_width.Value = (float)item.AO_Product_width;
            AO_Product_length.Value = (float)item.AO_Product_length;
            AO_Product_floor_space.Value = (float)item.AO_Product_floor_space;
            AO_Product_number_of_plies.Value = (float)item.AO_Product_number_of_plies;
            _aoScan_position.Value = (float)item.AO_PB_CHB__scan_position;
            // The uploaded flag is in the handshake map, so Monitor drops it once the
            // recipe-uploaded feedback reads true.
            DO_recipe__uploaded.Value = true;
        }
        /// <summary>
        /// Same steps as UpdateRecipe, but the entry is chosen by name. This one is public, while
        /// the id variant is reached through the RecipeUpdate operation.
        /// </summary>
        public void UpdateRecipeByName(string content, string name)
        {
            MagazineXmlHelper helper = new MagazineXmlHelper();
            helper.Init(content);
            MagazineNodeItem item = helper.GetRecipeByName(name);
            AO_Product_margin.Value = (float)item.AO_Product_margin;
            AO_Product_width.Value = (float)item.AO_Product_width;
            AO_Product_length.Value = (float)item.AO_Product_length;
            AO_Product_floor_space.Value = (float)item.AO_Product_floor_space;
            AO_Product_number_of_plies.Value = (float)item.AO_Product_number_of_plies;
            _aoScan_position.Value = (float)item.AO_PB_CHB__scan_position;
            DO_recipe__uploaded.Value = true;
        }

        /// <summary>
        /// railNum is the slot index, 0 to 3. A null slot is skipped, and an index outside the
        /// array throws.
        /// </summary>
        private void SetProductCode(int railNum, float priorityCode)
        {
            if (_Rails[railNum] != null)
                _Rails[railNum].SetProductCode(priorityCode);
        }

        /// <summary>
        /// Clears each present rail; Reset calls this last.
        /// </summary>
        internal void ClearRailScanner()
        {
            foreach (var rail in _Rails)
            {
                if (rail != null)
                    rail.Clear();
            }
        }

        /// <summary>
        /// Returns -2 when no present rail has its stop signal on, -3 as soon as a stopped rail
        /// fails to read its tag, and 1 otherwise. Example: rails 1 and 3 are stopped, rail 1 reads
        /// its tag and rail 3 does not; the result is -3 after one success message, and any later
        /// rail is not read.
        /// </summary>
        internal int GetScanResult()
        {
            if (!_Rails.Any())
                return -1;

            // Null slots are filtered out before StopSignal is read, since reading it on a null
            // slot would throw.
            if (!_Rails.Where(r => r != null).Any(r => r.StopSignal))
                return -2;

            foreach (var rail in _Rails)
            {
                if (rail == null)
                    continue;

                // Rails without a stop signal are skipped, so an empty rail never fails the scan.
                if (!rail.StopSignal)
                    continue;

                // A successful read logs the tag with the rail number and moves on to the next
                // rail.
                if (rail.ReadTag())
                {
                    EV.PostMessage(Module, EventEnum.DefaultInfo, $"轨道 {rail.Number} 有料, 条码 {rail.MaterialTag}");
                }
                else
                {
                    EV.PostMessage(Module, EventEnum.DefaultInfo, $"轨道 {rail.Number} 有料但是无法读取条码");
                    return -3;
                }
            }

            return 1;
        }

        /// <summary>
        /// Each stopped rail's host level is written to its product code first. When the scan has
        /// failed, the scanners on all present rails are stopped before the failure is logged. On
        /// success they are left as they are.
        /// </summary>
        internal void NotifyPLC(bool bScanRes)
        {
            // Array.IndexOf gives this rail's own slot, 0 to 3, so each stopped rail's host level
            // becomes the product code of that slot. This relies on each slot holding a distinct
            // rail object.
            foreach (var rail in _Rails)
            {
                if (rail == null)
                    continue;

                if (rail.StopSignal)
                {
                    SetProductCode(Array.IndexOf(_Rails, rail), rail.Level);
                    EV.PostMessage(Module, EventEnum.DefaultInfo, $"设置轨道 {rail.Number} 优先级为 {rail.Level} ");
                }
            }

            // The opposite result output is cleared before this one is set. Both stay as set until
            // ResetPLCScanSignal runs on the falling scanning edge or in Reset.
            if (bScanRes)
            {
                _doScanFailed.Value = false;
                _doScanSucceeded.Value = true;
                EV.PostMessage(Module, EventEnum.DefaultInfo, "PLC扫码 成功");
            }
            else
            {
                _doScanSucceeded.Value = false;
                _doScanFailed.Value = true;

                foreach (var rail in _Rails)
                {
                    if (rail != null)
                    {
                        rail.StopTrigScan();
                        EV.PostMessage(Module, EventEnum.DefaultInfo, rail.Name + " 关闭扫码器");
                    }
                }

                EV.PostMessage(Module, EventEnum.DefaultInfo, "PLC扫码 失败");
            }
        }

        /// <summary>
        /// Clears both result outputs and logs the reset. It is called from Monitor on the falling
        /// scanning edge and from Reset.
        /// </summary>
        internal void ResetPLCScanSignal()
        {
            _doScanSucceeded.Value = false;
            _doScanFailed.Value = false;
            EV.PostMessage(Module, EventEnum.DefaultInfo, "PLC扫码 信号复位");
        }

        /// <summary>
        /// Sends a host request for each present rail with a non-empty tag. StopSignal is not
        /// checked here, unlike in IsHostRequestDone. Answers come back through SetHostInfo.
        /// </summary>
        internal void RequestRecipeFromHost()
        {
            if (!_Rails.Any())
                return;

            foreach (var rail in _Rails)
            {
                if (rail == null)
                    continue;

                // A null or empty tag skips the rail, so it gets no host request.
                if (string.IsNullOrEmpty(rail.MaterialTag))
                {
                    continue;
                }

                rail.RequestHost();
            }
        }

        /// <summary>
        /// num is the slot index, 0 to 3. A null slot ignores the answer, and an index outside the
        /// array throws.
        /// </summary>
        internal void SetHostInfo(int num, HostRespStatus respRes, string recipeName, int level, bool needProcess)
        {
            if (_Rails[num] != null)
                _Rails[num].SetHostInfo(respRes, recipeName, level, needProcess);
        }

        /// <summary>
        /// Returns false on the first stopped, tagged rail whose host status is still Unknown,
        /// after posting a message. Example: rail 1 Successful and rail 2 Failed gives true. If
        /// rail 2 were Unknown, the result is false and later rails are not checked. With no
        /// stopped, tagged rail at all, the result is true.
        /// </summary>
        internal bool IsHostRequestDone()
        {
            if (!_Rails.Any())
                return false;

            foreach (var rail in _Rails)
            {
                if (rail == null)
                    continue;

                if (rail.StopSignal && !string.IsNullOrEmpty(rail.MaterialTag))
                {
                    switch (rail.HostStatus)
                    {
                        case HostRespStatus.Unknown:
                            EV.PostMessage(Module, EventEnum.DefaultInfo, $"轨道 {rail.Number} " +
                                $"扫描到条码 {rail.MaterialTag} 未接收到host 信息");
                            return false;
                        // A failed answer posts an alarm but still counts as done, so it does not
                        // hold up the result.
                        case HostRespStatus.Failed:
                            EV.PostMessage(Module, EventEnum.DefaultAlarm, $"轨道 {rail.Number} 与host通信错误");
                            break;
                        case HostRespStatus.Successful:
                            EV.PostMessage(Module, EventEnum.DefaultInfo, $"轨道 {rail.Number} 与host通信成功");
                            break;
                    }
                }
            }

            return true;
        }
    }
}
