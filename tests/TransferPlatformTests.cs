/*
 * Each test builds on RtTest, whose constructor reloads the shipped settings and devices. xUnit
 * makes a new instance per test, and DEVICE.Load clears the registries, the IO image and the event
 * log, so every test starts fresh. The tests write input points, run Monitor passes by hand in
 * place of the host's timer, and call operations through DEVICE.Do under the "TransferPlatform."
 * prefix. Each then asserts on output points, the event log or the published data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml;
using Torrozo.Core.Common.DeviceData;
using Torrozo.Core.RT.DataCenter;
using Torrozo.Core.RT.Device;
using Torrozo.Core.RT.Device.Unit;
using Torrozo.Core.RT.Event;
using Torrozo.Core.RT.IOCore;
using Torrozo.Core.RT.SCCore;
using Torrozo.Hestia.Common;
using Torrozo.Hestia.RT.Device.Custom;
using Torrozo.Hestia.RT.Device.Unit;
using Torrozo.Jet.RT.Simulator;
using Xunit;
using K = Torrozo.Jet.RT.Simulator.IoNameHestiaPlatform;

// The framework's registries are static: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hestia.Tests
{
    /// <summary>
    /// Each test starts from the shipped config, loaded as the start loads it.
    /// </summary>
    public abstract class RtTest
    {
        /// <summary>
        /// The ids and names are crossed: id "A" is named "B". A lookup by id "A" gives 1.5 to 6,
        /// and one by name "A" gives 10 to 60, so a test can tell which lookup ran.
        /// </summary>
        protected const string Recipes = "<Magazines>"
            + "<Recipe id=\"A\" name=\"B\" AO_Product_margin=\"1.5\" AO_Product_width=\"2\" AO_Product_length=\"3\" AO_Product_floor_space=\"4\" AO_Product_number_of_plies=\"5\" AO_PB_CHB__scan_position=\"6\" />"
            + "<Recipe id=\"B\" name=\"A\" AO_Product_margin=\"10\" AO_Product_width=\"20\" AO_Product_length=\"30\" AO_Product_floor_space=\"40\" AO_Product_number_of_plies=\"50\" AO_PB_CHB__scan_position=\"60\" />"
            + "</Magazines>";

        protected static readonly string Config = Path.Combine(AppContext.BaseDirectory, "Config");
        protected readonly List<IDevice> Devices;
        protected readonly IoTransferPlatform Platform;

        protected RtTest()
        {
            // Settings go before devices, in the same order the host uses.
            SC.Load(Path.Combine(Config, "settings.txt"));
            Devices = DEVICE.Load(Path.Combine(Config, "devices.xml"));
            // The key is module "TM" plus id "TransferPlatform". GetDevice gives null if the
            // device is missing or of another type.
            Platform = DEVICE.GetDevice<IoTransferPlatform>("TM.TransferPlatform");
        }

        protected static DIAccessor DI(string name) => IO.DI[name];
        protected static DOAccessor DO(string name) => IO.DO[name];
        protected static float AO(string name) => IO.AO[name].Value;
        /// <summary>
        /// Rails and scanners are numbered from 1, as "TM.Rail1" and "TM.Scanner1".
        /// </summary>
        protected static Rail Rail(int number) => DEVICE.GetDevice<Rail>($"TM.Rail{number}");
        protected static BarcodeReader Scanner(int number) => DEVICE.GetDevice<BarcodeReader>($"TM.Scanner{number}");
        /// <summary>
        /// Discards the reason. Tests that check it call DEVICE.Do themselves.
        /// </summary>
        protected static bool Do(string operation, params object[] param) => DEVICE.Do("TransferPlatform." + operation, out _, param);
        /// <summary>
        /// Matches a fragment anywhere in the text, so it counts how often one message was posted.
        /// </summary>
        protected static int Posted(string text) => EV.Log.Count(e => e.Text.Contains(text));
        /// <summary>
        /// One pass over every device in load order, standing for one host tick.
        /// </summary>
        protected void Monitor() => Devices.ForEach(device => device.Monitor());

        /// <summary>
        /// Puts material with the given codes (null: no label) on the rails, in rail order, and
        /// raises the scanning input for one pass.
        /// </summary>
        protected void Scan(params string[] codes)
        {
            for (int i = 0; i < codes.Length; i++)
            {
                // codes[i] goes to rail i + 1. Scan("c1", null, "c3") raises the stop bits of
                // rails 1 to 3 and leaves scanner 2 without a label. Rails beyond the codes keep
                // their stop bits.
                DI($"DI_Sensor_R{i + 1}_IN_stop_bit").Value = true;
                Scanner(i + 1).Code = codes[i];
            }
            // The scanning input stays high after this pass. A test that needs its falling edge
            // must drop it and run Monitor again.
            DI(K.DI_PB_CHB_IN_Scanning_Position).Value = true;
            Monitor();
        }
    }

    public class BuildAndOperationTests : RtTest
    {
        [Fact]
        public void Initialize_PushesSetpointsAndLinksAllFourRails()
        {
            // These expectations hold straight after load with no Monitor pass, so the test
            // expects initialization to write them from the shipped settings.
            Assert.Equal(5f, AO(K.AO_U_D_Cylinder_arrival_time));
            Assert.Equal(450f, AO(K.AO_PB_CHB_Motor_push_in__place));
            Assert.Equal(3f, AO(K.AO_TM_Origin_times));
            Assert.Equal(60f, AO(K.AO_Replace_the_box_time));
            Assert.True(DO(K.DO_Safe_door__singal_work).Value);
            Assert.True(DO(K.DO_Enable_Scan).Value);

            Scan("c1", "c2", "c3", "c4");
            // 1 is expected once all four stopped rails read a label. Each rail taking its own
            // scanner's code shows that rail n is linked to scanner n.
            Assert.Equal(1, Platform.GetScanResult());
            Assert.Equal(new[] { "c1", "c2", "c3", "c4" }, Enumerable.Range(1, 4).Select(n => Rail(n).MaterialTag));
        }

        [Fact]
        public void PublishedData_ReflectsInputsAndOutputs()
        {
            DI(K.DI_EMO).Value = true;
            // Operation arguments are text, as the host's op command passes them.
            Do("ManualMode", "true");

            // The cast throws if the key publishes another type.
            var data = (AITTransferPlatformData)DATA.Poll("Device.TM.TransferPlatform");
            Assert.True(data.DI_EMO);
            Assert.True(data.DO_TM_Ask_manual_model);
            Assert.Equal(450f, data.AO_PB_CHB_Motor_push_in__place);
        }

        [Fact]
        public void ChamberOperations_DriveTheOutputOfTheirName()
        {
            Assert.True(Do("ChambToOpen", "true"));
            Assert.True(DO(K.DO_chamber_opened).Value);
            Assert.False(DO(K.DO_chamber_closed).Value);

            Assert.True(Do("ChambToClose", "true"));
            Assert.True(DO(K.DO_chamber_closed).Value);
        }

        [Fact]
        public void SimpleOperations_WriteTheirOutputs()
        {
            // Each operation maps to the output it should raise. The key is passed as the assert
            // message, so a failure names the operation.
            var writers = new Dictionary<string, string>
            {
                ["AutoMode"] = K.DO_TM_Ask_auto_model,
                ["ManualMode"] = K.DO_TM_Ask_manual_model,
                ["RunSpeed"] = K.DO_TM_Ask__auto_start,
                ["StopRun"] = K.DO_TM_Ask__auto_stop,
                ["MaterialCleared"] = K.DO_Confirm_material_has_been_cleared,
            };
            foreach (var writer in writers)
            {
                Assert.True(Do(writer.Key, "true"));
                Assert.True(DO(writer.Value).Value, writer.Key);
            }

            // The reason texts must match exactly.
            Assert.True(DEVICE.Do("TransferPlatform.WaitUnload", out var reason, "true"));
            Assert.Equal("Set wait unload, true", reason);
            DEVICE.Do("TransferPlatform.RunSpeed", out reason, "true");
            Assert.Equal("Set Auto Start, true", reason);
            DEVICE.Do("TransferPlatform.StopRun", out reason, "true");
            Assert.Equal("Set Auto Stop, true", reason);

            // Only the IN change raises DO_change_LS_IN_number_of_plies. The OUT change writes its
            // target and leaves that flag low.
            Assert.True(Do("LSOutSlotChanged", "2"));
            Assert.Equal(2f, AO(K.AO_LS_OUT_target_number_of_plies));
            Assert.False(DO(K.DO_change_LS_IN_number_of_plies).Value);

            Assert.True(Do("LSInSlotChanged", "3"));
            Assert.Equal(3f, AO(K.AO_LS_IN_target_number_of_plies));
            Assert.True(DO(K.DO_change_LS_IN_number_of_plies).Value);
        }

        [Fact]
        public void FeedAsk_IsRefusedUnlessTheLidIsOpen()
        {
            // After load both lid inputs are low, and equal sensors give LidState.Unknown, so the
            // request is refused.
            Assert.False(DEVICE.Do("TransferPlatform.FeedAsk", out var reason, "true"));
            Assert.Contains("not open", reason);
            Assert.False(DO(K.DO_ask__feeding_).Value);

            // With only the closed sensor high the lid reads Close. Asking to feed is refused, but
            // switching the request off is accepted.
            DI("DI_Chamber_lid_closed").Value = true;
            Assert.False(Do("FeedAsk", "true"));
            Assert.True(Do("FeedAsk", "false"));

            DI("DI_Chamber_lid_closed").Value = false;
            DI("DI_Chamber_lid_opened").Value = true;
            Assert.True(Do("FeedAsk", "true"));
            Assert.True(DO(K.DO_ask__feeding_).Value);
        }

        [Fact]
        public void Init_IsRefusedWhileAutoRunning()
        {
            // The exact reason is checked, and DO_TM_Init must stay low while running.
            DI(K.DI_TM_Auto_Running).Value = true;
            Assert.False(DEVICE.Do("TransferPlatform.Init", out var reason, "true"));
            Assert.Equal("TM running, can not initialize", reason);
            Assert.False(DO(K.DO_TM_Init).Value);

            DI(K.DI_TM_Auto_Running).Value = false;
            Assert.True(Do("Init", "true"));
            Assert.True(DO(K.DO_TM_Init).Value);
        }

        [Fact]
        public void RecipeUpdate_WritesTheRecipeWithThatIdAndRaisesUploaded()
        {
            // The arguments are the XML then the id. Id "A" selects the 1.5 to 6 recipe.
            Assert.True(Do("RecipeUpdate", Recipes, "A"));

            Assert.Equal(new[] { 1.5f, 2f, 3f, 4f, 5f, 6f }, new[] { AO(K.AO_Product_margin), AO(K.AO_Product_width), AO(K.AO_Product_length),
                AO(K.AO_Product_floor_space), AO(K.AO_Product_number_of_plies), AO(K.AO_PB_CHB__scan_position) });
            Assert.True(DO(K.DO_recipe__uploaded).Value);
        }

        [Fact]
        public void UpdateRecipeByName_PicksTheRecipeByName()
        {
            // Name "A" selects the recipe with id "B", hence 10 and 60.
            Platform.UpdateRecipeByName(Recipes, "A");

            Assert.Equal(10f, AO(K.AO_Product_margin));
            Assert.Equal(60f, AO(K.AO_PB_CHB__scan_position));
            Assert.True(DO(K.DO_recipe__uploaded).Value);
        }
    }

    public class MonitorAndResetTests : RtTest
    {
        [Fact]
        public void SystemConfigEdits_ReachTheOutputsOnTheNextPass()
        {
            // The edits do not change the output until a Monitor pass. One pass is expected to
            // copy 7.5 out and drop the safe-door output.
            SC.SetItem("TM.TransferPlatform.UpDownCylinderMoveTimeout", "7.5");
            SC.SetItem("TM.TransferPlatform.CheckSafeInterlock", "false");
            Assert.Equal(5f, AO(K.AO_U_D_Cylinder_arrival_time));

            Monitor();
            Assert.Equal(7.5f, AO(K.AO_U_D_Cylinder_arrival_time));
            Assert.False(DO(K.DO_Safe_door__singal_work).Value);
        }

        [Fact]
        public void HandshakeOutput_DropsOnceItsFeedbackIsHigh()
        {
            // The request stays high on a pass while its feedback is low. It should drop on the
            // first pass after the feedback rises.
            Do("AutoMode", "true");
            Monitor();
            Assert.True(DO(K.DO_TM_Ask_auto_model).Value);

            DI(K.DI_Fb_TM_Ask_auto_model).Value = true;
            Monitor();
            Assert.False(DO(K.DO_TM_Ask_auto_model).Value);
        }

        [Fact]
        public void AlarmInputs_PostOncePerEdge_AutoResetOnDrop_LatchedOnReset()
        {
            var emo = DI(K.DI_EMO);
            var stick = DI("DI_PB_OUT_sticking__alarm");
            Assert.False(Platform.HasError);

            // Two passes with both inputs held high must post each alarm only once.
            emo.Value = stick.Value = true;
            Monitor();
            Monitor();
            Assert.True(Platform.HasError);
            Assert.Equal(1, Posted("EMO pushed and not reset"));
            // Assert.Single fails on zero matches as well as on several.
            var sticking = Assert.Single(EV.Log, e => e.Text.StartsWith("PB OUT sticking alarm"));
            Assert.Equal(EventEnum.DefaultAlarmWithoutHostAndPPClead, sticking.Kind);
            Assert.EndsWith("2. Click Reset to continue run", sticking.Text);

            // After the drop, EMO re-arms and its next rise posts again, giving 2. The latched
            // sticking alarm stays at 1 until Platform.Reset, after which a pass with the input
            // still high posts it again.
            emo.Value = stick.Value = false;
            Monitor();
            Assert.False(Platform.HasError);
            emo.Value = stick.Value = true;
            Monitor();
            Assert.Equal(2, Posted("EMO pushed and not reset"));
            Assert.Equal(1, Posted("PB OUT sticking alarm"));

            Platform.Reset();
            Monitor();
            Assert.Equal(2, Posted("PB OUT sticking alarm"));
        }

        [Fact]
        public void SafeDoorAlarm_PostsOncePerOpening()
        {
            // The interlock input is low after load, so the door reads open. The first pass posts
            // and the second does not, and a close followed by a reopening posts once more.
            Monitor();
            Monitor();
            Assert.Equal(1, Posted("Safe door is open"));

            DI(K.DI_Safe_Interlock).Value = true;
            Monitor();
            DI(K.DI_Safe_Interlock).Value = false;
            Monitor();
            Monitor();
            Assert.Equal(2, Posted("Safe door is open"));
        }

        [Fact]
        public void ResetPulse_DropsAfter3000Ms()
        {
            Platform.Reset();
            Monitor();
            Assert.True(DO(K.DO_TM_reset_PC_).Value);

            // Sleeps 100 ms past the 3000 ms pulse, so this test takes over three seconds.
            Thread.Sleep(3100);
            Monitor();
            Assert.False(DO(K.DO_TM_reset_PC_).Value);
        }

        [Fact]
        public void ScanningInput_RisingEdgeSwitchesReadersOn_FallingEdgeClearsResults()
        {
            Scan("c1", "c2", "c3", "c4");
            Assert.True(Platform.IsScanningTriggered);
            // The readers give their labels only while switched on, which shows the rising edge
            // triggered them.
            Assert.All(Enumerable.Range(1, 4), n => Assert.Equal($"c{n}", Scanner(n).Read()));

            Platform.NotifyPLC(true);
            // Dropping the scanning input and running a pass should clear both result outputs,
            // even after NotifyPLC raised completion.
            DI(K.DI_PB_CHB_IN_Scanning_Position).Value = false;
            Monitor();
            Assert.False(Platform.IsScanningTriggered);
            Assert.False(DO(K.DO_Scanning_Completion).Value);
            Assert.False(DO(K.DO_Scanning_Fail).Value);
        }

        [Fact]
        public void Reset_ClearsScanOutputs_RaisesPulse_EmptiesRails()
        {
            Scan("c1");
            Platform.GetScanResult();
            Platform.NotifyPLC(true);

            // No pass follows, so Reset itself must clear the outputs and empty the rails. A
            // reader that reads null is switched off.
            Platform.Reset();
            Assert.False(DO(K.DO_Scanning_Completion).Value);
            Assert.True(DO(K.DO_TM_reset_PC_).Value);
            Assert.Null(Rail(1).MaterialTag);
            Assert.Null(Scanner(1).Read());
        }
    }

    public class RoutineCallTests : RtTest
    {
        [Fact]
        public void ModeStatus_NeedsTheModeInputsToDisagree()
        {
            // With both mode inputs high, none of the three states holds. Exactly one mode input
            // must be high.
            DI(K.DI_TM_Auto_Model_).Value = true;
            DI(K.DI_TM_Manual__Model_).Value = true;
            Assert.False(Platform.IsAutoIdle || Platform.IsAutoRunning || Platform.IsManual);

            DI(K.DI_TM_Manual__Model_).Value = false;
            Assert.True(Platform.IsAutoIdle);
            DI(K.DI_TM_Auto_Running).Value = true;
            Assert.True(Platform.IsAutoRunning);
            Assert.False(Platform.IsAutoIdle);

            DI(K.DI_TM_Auto_Model_).Value = false;
            DI(K.DI_TM_Auto_Running).Value = false;
            Assert.False(Platform.IsAutoIdle || Platform.IsAutoRunning || Platform.IsManual);
            DI(K.DI_TM_Manual__Model_).Value = true;
            Assert.True(Platform.IsManual);
        }

        [Fact]
        public void OtherStatus_FollowsItsInputs()
        {
            // The door reads open while DI_Safe_Interlock is low, as it is after load.
            Assert.True(Platform.IsSafeDoorOpen);
            DI(K.DI_Safe_Interlock).Value = true;
            Assert.False(Platform.IsSafeDoorOpen);

            DI(K.DI_Point__Replace_the_feeding_box).Value = true;
            // Job done needs both box inputs high.
            Assert.False(Platform.IsJobDone);
            DI(K.DI_Point__Replace_the__Finished_product_box).Value = true;
            Assert.True(Platform.IsJobDone);

            DI(K.DI_Discharge_finish).Value = true;
            DI(K.DI_Feeding_complete).Value = true;
            Assert.True(Platform.IsDischarged && Platform.IsFeeded);
        }

        [Fact]
        public void ModeRequests_ClearTheirOpposite()
        {
            Platform.SetManual();
            Platform.SetAuto();
            Assert.True(DO(K.DO_TM_Ask_auto_model).Value);
            Assert.False(DO(K.DO_TM_Ask_manual_model).Value);
            Platform.SetManual();
            Assert.False(DO(K.DO_TM_Ask_auto_model).Value);

            Platform.Stop();
            Platform.Run();
            Assert.True(DO(K.DO_TM_Ask__auto_start).Value);
            Assert.False(DO(K.DO_TM_Ask__auto_stop).Value);
            Platform.Stop();
            Assert.False(DO(K.DO_TM_Ask__auto_start).Value);

            // AskDischarge(true) is expected to raise both the start and the stop requests.
            Platform.AskDischarge(true);
            Assert.True(DO(K.DO_TM_Ask__auto_start).Value);
            Assert.True(DO(K.DO_TM_Ask__auto_stop).Value);
            Platform.AskFeed(true);
            Assert.True(DO(K.DO_ask__feeding_).Value);

            Platform.InitDevice(true, out var reason);
            Assert.True(DO(K.DO_TM_Init).Value);
            Assert.Equal("Set TM initialize ON", reason);
        }

        [Fact]
        public void GetScanResult_NoStop_AllRead_OneUnread()
        {
            // -2 is expected straight after load, when no stop bit is high.
            Assert.Equal(-2, Platform.GetScanResult());

            Scan("c1", null, "c3");
            DI("DI_Sensor_R2_IN_stop_bit").Value = false;
            // Rail 2 no longer stops, so rails 1 and 3 count as read.
            Assert.Equal(1, Platform.GetScanResult());
            Assert.Equal("c3", Rail(3).MaterialTag);

            // Rail 2 stops with no label: the pass ends there and rail 3 is not read again.
            DI("DI_Sensor_R2_IN_stop_bit").Value = true;
            Scanner(3).Code = "x3";
            Assert.Equal(-3, Platform.GetScanResult());
            Assert.Equal("c3", Rail(3).MaterialTag);
        }

        [Fact]
        public void NotifyPLC_WritesLevels_KeepsOneResultHigh_FailureSwitchesReadersOff()
        {
            Scan("c1", "c2");
            // The rail index is 0-based: index 1 is rail 2. NotifyPLC(true) should write its level
            // 4 to AO_R2_Product_code as 4f.
            Platform.SetHostInfo(1, HostRespStatus.Successful, "r2", 4, true);
            Platform.NotifyPLC(true);
            Assert.Equal(4f, AO("AO_R2_Product_code"));
            Assert.True(DO(K.DO_Scanning_Completion).Value);
            Assert.False(DO(K.DO_Scanning_Fail).Value);
            // Success leaves the readers on. Failure switches them off, so Read gives null.
            Assert.Equal("c1", Scanner(1).Read());

            Platform.NotifyPLC(false);
            Assert.False(DO(K.DO_Scanning_Completion).Value);
            Assert.True(DO(K.DO_Scanning_Fail).Value);
            Assert.Null(Scanner(1).Read());
        }

        [Fact]
        public void HostRequest_MarksTaggedRails_WaitsForEveryAnswer()
        {
            Scan("c1", "c2");
            Platform.GetScanResult();
            // Index 2 is rail 3, which has no tag and is answered before the request.
            Platform.SetHostInfo(2, HostRespStatus.Successful, "r3", 3, true);

            // The request resets only the tagged rails, 1 and 2, to Unknown. Rail 3 keeps its
            // Successful status.
            Platform.RequestRecipeFromHost();
            Assert.Equal(HostRespStatus.Unknown, Rail(1).HostStatus);
            Assert.Equal(HostRespStatus.Successful, Rail(3).HostStatus);
            Assert.False(Platform.IsHostRequestDone());

            Platform.SetHostInfo(0, HostRespStatus.Successful, "r1", 7, true);
            Assert.Equal(7, Rail(1).Level);
            Assert.False(Platform.IsHostRequestDone());

            // A Failed answer counts as an answer, so every tagged rail has now answered. It
            // should also post a DefaultAlarm whose text names rail 2.
            Platform.SetHostInfo(1, HostRespStatus.Failed, "", 0, false);
            Assert.True(Platform.IsHostRequestDone());
            Assert.Contains(EV.Log, e => e.Kind == EventEnum.DefaultAlarm && e.Text.Contains("轨道 2"));
        }
    }

    public class IoNameTests : RtTest
    {
        [Fact]
        public void EveryKeyEqualsItsName_AndTheConfigNamesThePlatformPointsWithThem()
        {
            // Collects the public constants of IoNameHestiaPlatform. Each value must equal its
            // field name, so K.X is the point's name.
            var keys = typeof(IoNameHestiaPlatform).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.IsLiteral).ToDictionary(f => f.Name, f => (string)f.GetRawConstantValue());
            Assert.Equal(340, keys.Count);
            Assert.All(keys, key => Assert.Equal(key.Key, key.Value));

            var doc = new XmlDocument();
            doc.Load(Path.Combine(Config, "devices.xml"));
            var platform = (XmlElement)doc.SelectSingleNode("//Device[@id='TransferPlatform']");
            // Takes the attributes of the TransferPlatform node whose values look like point
            // names. Each must be a known key or equal its own attribute name.
            var points = platform.Attributes.Cast<XmlAttribute>().Where(a => a.Value.Length > 3 && "DI_DO_AI_AO_".Contains(a.Value.Substring(0, 3))).ToList();
            Assert.Equal(98, points.Count);
            Assert.All(points, a => Assert.True(keys.ContainsKey(a.Value) || a.Value == a.Name, a.Name));
        }
    }
}
