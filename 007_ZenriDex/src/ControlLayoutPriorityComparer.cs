using ZenriDex.Views.UserControls.ClusterSupport;
using ZenriDex.Views.UserControls.ClusterSupport.AdvancedOnOffControl;
using ZenriDex.Views.UserControls.ClusterSupport.AlarmBinaryInputControl;
using ZenriDex.Views.UserControls.ClusterSupport.AlarmMotionShutdownControl;
using ZenriDex.Views.UserControls.ClusterSupport.AudarMotionDetectionControl;
using ZenriDex.Views.UserControls.ClusterSupport.BayMaximumDurationSwitch;
using ZenriDex.Views.UserControls.ClusterSupport.BayParkingSensorControl;
using ZenriDex.Views.UserControls.ClusterSupport.BayParkingSensorLedControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraFlipControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraMirrorControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraMutedControl;
using ZenriDex.Views.UserControls.ClusterSupport.CameraRestartControl;
using ZenriDex.Views.UserControls.ClusterSupport.CurtainControl;
using ZenriDex.Views.UserControls.ClusterSupport.DaylightSensorModeControl;
using ZenriDex.Views.UserControls.ClusterSupport.FanControl;
using ZenriDex.Views.UserControls.ClusterSupport.GPOControl;
using ZenriDex.Views.UserControls.ClusterSupport.IlluminanceMeasurementControl;
using ZenriDex.Views.UserControls.ClusterSupport.LightingColorControl;
using ZenriDex.Views.UserControls.ClusterSupport.MotionDetectionControl;
using ZenriDex.Views.UserControls.ClusterSupport.NightModeSwitchControl;
using ZenriDex.Views.UserControls.ClusterSupport.OccupancySensorControl;
using ZenriDex.Views.UserControls.ClusterSupport.OccupancySensorLedControl;
using ZenriDex.Views.UserControls.ClusterSupport.OccupancySensorusingCluster0B04Control;
using ZenriDex.Views.UserControls.ClusterSupport.OSDControl;
using ZenriDex.Views.UserControls.ClusterSupport.PanicButtonForControl;
using ZenriDex.Views.UserControls.ClusterSupport.PanicButtonForDoctorControl;
using ZenriDex.Views.UserControls.ClusterSupport.PanicButtonForMedicalControl;
using ZenriDex.Views.UserControls.ClusterSupport.PIRSensorModeControl;
using ZenriDex.Views.UserControls.ClusterSupport.PowerDrivingOperation;
using ZenriDex.Views.UserControls.ClusterSupport.RecordingControl;
using ZenriDex.Views.UserControls.ClusterSupport.RocsblControl;
using ZenriDex.Views.UserControls.ClusterSupport.SliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.SwitchAndSliderControl;
using ZenriDex.Views.UserControls.ClusterSupport.SwitchControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl.EnableForceSensorAlarmControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl.ForceSensorAlarmControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl.ForceSensorControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl.TamperDetectionTriggerControl;
using ZenriDex.Views.UserControls.ClusterSupport.TamperDetectionControl.TamperDetectionTriggerControl.TrigerTamperDetectionControl;
using ZenriDex.Views.UserControls.ClusterSupport.TuyaCameraNightVisionModeControl;
using ZenriDex.Views.UserControls.ClusterSupport.WindowCoveringControl;
using ZenriDex.Views.UserControls.ClusterSupport.WLAutoSwitchOffControl;
using ZenriDex.Views.UserControls.ClusterSupport.WLLDRControl;
using ZenriDex.Views.UserControls.ClusterSupport.WLMotionControl;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ZenriDex
{
    class ControlLayoutPriorityComparer : Comparer<View>
    {
        public override int Compare(View x, View y)
        {
            if(x.BindingContext is ControlModelBase && y.BindingContext is ControlModelBase)
            {
                return ((ControlModelBase)x.BindingContext).GetLayoutPriority().CompareTo(((ControlModelBase)y.BindingContext).GetLayoutPriority());
            } 
            else if (!(x.BindingContext is ControlModelBase))
            {
                return -1;
            } 
            else
            {
                return 1;
            }
        }
    }
}
