namespace ZenriDex.Resx {
    using System;
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class AppResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    resourceMan = new global::System.Resources.ResourceManager("ZenriDex.Resx.AppResources", typeof(AppResources).GetTypeInfo().Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }

        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }

        internal static string Login {
            get {
                return ResourceManager.GetString("Login", resourceCulture);
            }
        }

        internal static string add_rule_select_rule_category_page_title {
            get {
                return ResourceManager.GetString("add_rule_select_rule_category_page_title", resourceCulture);
            }
        }

        internal static string rc_ambience_label {
            get {
                return ResourceManager.GetString("rc_ambience_label", resourceCulture);
            }
        }

        internal static string rc_buttons_label {
            get {
                return ResourceManager.GetString("rc_buttons_label", resourceCulture);
            }
        }

        internal static string rc_care_label {
            get {
                return ResourceManager.GetString("rc_care_label", resourceCulture);
            }
        }

        internal static string rc_comfort_label {
            get {
                return ResourceManager.GetString("rc_comfort_label", resourceCulture);
            }
        }

        internal static string rc_doors_windows_label {
            get {
                return ResourceManager.GetString("rc_doors_windows_label", resourceCulture);
            }
        }

        internal static string rc_energy_label {
            get {
                return ResourceManager.GetString("rc_energy_label", resourceCulture);
            }
        }

        internal static string rc_climate_label {
            get {
                return ResourceManager.GetString("rc_climate_label", resourceCulture);
            }
        }

        internal static string rc_family_label {
            get {
                return ResourceManager.GetString("rc_family_label", resourceCulture);
            }
        }

        internal static string rc_keyfob_label {
            get {
                return ResourceManager.GetString("rc_keyfob_label", resourceCulture);
            }
        }

        internal static string rc_lights_switches_label {
            get {
                return ResourceManager.GetString("rc_lights_switches_label", resourceCulture);
            }
        }

        internal static string rc_safety_label {
            get {
                return ResourceManager.GetString("rc_safety_label", resourceCulture);
            }
        }

        internal static string rc_security_label {
            get {
                return ResourceManager.GetString("rc_security_label", resourceCulture);
            }
        }

        internal static string rc_temp_humid_label {
            get {
                return ResourceManager.GetString("rc_temp_humid_label", resourceCulture);
            }
        }

        internal static string rc_voice_label {
            get {
                return ResourceManager.GetString("rc_voice_label", resourceCulture);
            }
        }

        internal static string rc_water_label {
            get {
                return ResourceManager.GetString("rc_water_label", resourceCulture);
            }
        }

        internal static string add_rule_select_rule_template_page_title {
            get {
                return ResourceManager.GetString("add_rule_select_rule_template_page_title", resourceCulture);
            }
        }

        internal static string add_device_home_page_instrusctions_link {
            get {
                return ResourceManager.GetString("add_device_home_page_instrusctions_link", resourceCulture);
            }
        }

        internal static string add_device_home_page_title {
            get {
                return ResourceManager.GetString("add_device_home_page_title", resourceCulture);
            }
        }

        internal static string add_device_device_list_instructions_title {
            get {
                return ResourceManager.GetString("add_device_device_list_instructions_title", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_text_not_pairing {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_text_not_pairing", resourceCulture);
            }
        }

        internal static string pn_smart_bulb_white_e27 {
            get {
                return ResourceManager.GetString("pn_smart_bulb_white_e27", resourceCulture);
            }
        }

        internal static string pn_smart_bulb_color {
            get {
                return ResourceManager.GetString("pn_smart_bulb_color", resourceCulture);
            }
        }

        internal static string pn_smart_bulb_white_gu10 {
            get {
                return ResourceManager.GetString("pn_smart_bulb_white_gu10", resourceCulture);
            }
        }

        internal static string pn_gardenspot_color {
            get {
                return ResourceManager.GetString("pn_gardenspot_color", resourceCulture);
            }
        }

        internal static string pn_camera_indoor {
            get {
                return ResourceManager.GetString("pn_camera_indoor", resourceCulture);
            }
        }

        internal static string pn_camera_outdoor {
            get {
                return ResourceManager.GetString("pn_camera_outdoor", resourceCulture);
            }
        }

        internal static string pn_camera_pantilt {
            get {
                return ResourceManager.GetString("pn_camera_pantilt", resourceCulture);
            }
        }

        internal static string pn_smart_plug {
            get {
                return ResourceManager.GetString("pn_smart_plug", resourceCulture);
            }
        }

        internal static string pn_wall_switch {
            get {
                return ResourceManager.GetString("pn_wall_switch", resourceCulture);
            }
        }

        internal static string pn_glass_break_sensor {
            get {
                return ResourceManager.GetString("pn_glass_break_sensor", resourceCulture);
            }
        }

        internal static string pn_water_sensor {
            get {
                return ResourceManager.GetString("pn_water_sensor", resourceCulture);
            }
        }

        internal static string pn_contact_sensor {
            get {
                return ResourceManager.GetString("pn_contact_sensor", resourceCulture);
            }
        }

        internal static string pn_co_sensor {
            get {
                return ResourceManager.GetString("pn_co_sensor", resourceCulture);
            }
        }

        internal static string pn_smoke_sensor {
            get {
                return ResourceManager.GetString("pn_smoke_sensor", resourceCulture);
            }
        }

        internal static string pn_motion_sensor {
            get {
                return ResourceManager.GetString("pn_motion_sensor", resourceCulture);
            }
        }

        internal static string pn_smart_button {
            get {
                return ResourceManager.GetString("pn_smart_button", resourceCulture);
            }
        }

        internal static string pn_room_sensor {
            get {
                return ResourceManager.GetString("pn_room_sensor", resourceCulture);
            }
        }

        internal static string pn_siren {
            get {
                return ResourceManager.GetString("pn_siren", resourceCulture);
            }
        }

        internal static string pn_door_lock {
            get {
                return ResourceManager.GetString("pn_door_lock", resourceCulture);
            }
        }

        internal static string pn_orbit_1 {
            get {
                return ResourceManager.GetString("pn_orbit_1", resourceCulture);
            }
        }

        internal static string pn_orbit_12 {
            get {
                return ResourceManager.GetString("pn_orbit_12", resourceCulture);
            }
        }

        internal static string pn_leedarson_white_e27 {
            get {
                return ResourceManager.GetString("pn_leedarson_white_e27", resourceCulture);
            }
        }

        internal static string pn_leedarson_rgb_e27 {
            get {
                return ResourceManager.GetString("pn_leedarson_rgb_e27", resourceCulture);
            }
        }

        internal static string pn_leedarson_white_gu10 {
            get {
                return ResourceManager.GetString("pn_leedarson_white_gu10", resourceCulture);
            }
        }

        internal static string pn_osram_gardenspot_color {
            get {
                return ResourceManager.GetString("pn_osram_gardenspot_color", resourceCulture);
            }
        }

        internal static string pn_dlink_942 {
            get {
                return ResourceManager.GetString("pn_dlink_942", resourceCulture);
            }
        }

        internal static string pn_dlink_2330 {
            get {
                return ResourceManager.GetString("pn_dlink_2330", resourceCulture);
            }
        }

        internal static string pn_dlink_5222 {
            get {
                return ResourceManager.GetString("pn_dlink_5222", resourceCulture);
            }
        }

        internal static string pn_climax_psm {
            get {
                return ResourceManager.GetString("pn_climax_psm", resourceCulture);
            }
        }

        internal static string pn_climax_wss1 {
            get {
                return ResourceManager.GetString("pn_climax_wss1", resourceCulture);
            }
        }

        internal static string pn_climax_svgs {
            get {
                return ResourceManager.GetString("pn_climax_svgs", resourceCulture);
            }
        }

        internal static string pn_climax_wls {
            get {
                return ResourceManager.GetString("pn_climax_wls", resourceCulture);
            }
        }

        internal static string pn_netvox_z311 {
            get {
                return ResourceManager.GetString("pn_netvox_z311", resourceCulture);
            }
        }

        internal static string pn_climax_co8 {
            get {
                return ResourceManager.GetString("pn_climax_co8", resourceCulture);
            }
        }

        internal static string pn_climax_sd8sc {
            get {
                return ResourceManager.GetString("pn_climax_sd8sc", resourceCulture);
            }
        }

        internal static string pn_climax_ir9 {
            get {
                return ResourceManager.GetString("pn_climax_ir9", resourceCulture);
            }
        }

        internal static string pn_climax_minipir {
            get {
                return ResourceManager.GetString("pn_climax_minipir", resourceCulture);
            }
        }

        internal static string pn_netvox_z308 {
            get {
                return ResourceManager.GetString("pn_netvox_z308", resourceCulture);
            }
        }

        internal static string pn_climax_rs {
            get {
                return ResourceManager.GetString("pn_climax_rs", resourceCulture);
            }
        }

        internal static string pn_climax_srac {
            get {
                return ResourceManager.GetString("pn_climax_srac", resourceCulture);
            }
        }

        internal static string pn_kwikset_910 {
            get {
                return ResourceManager.GetString("pn_kwikset_910", resourceCulture);
            }
        }

        internal static string pn_yale_realliving {
            get {
                return ResourceManager.GetString("pn_yale_realliving", resourceCulture);
            }
        }

        internal static string pn_orbit_1zone {
            get {
                return ResourceManager.GetString("pn_orbit_1zone", resourceCulture);
            }
        }

        internal static string pn_orbit_12zones {
            get {
                return ResourceManager.GetString("pn_orbit_12zones", resourceCulture);
            }
        }

        internal static string pn_sercomm_plug {
            get {
                return ResourceManager.GetString("pn_sercomm_plug", resourceCulture);
            }
        }

        internal static string pn_sercomm_motion {
            get {
                return ResourceManager.GetString("pn_sercomm_motion", resourceCulture);
            }
        }

        internal static string pn_sercomm_contact {
            get {
                return ResourceManager.GetString("pn_sercomm_contact", resourceCulture);
            }
        }

        internal static string pn_osram_white_a19 {
            get {
                return ResourceManager.GetString("pn_osram_white_a19", resourceCulture);
            }
        }

        internal static string pn_sercomm_water_wtd02 {
            get {
                return ResourceManager.GetString("pn_sercomm_water_wtd02", resourceCulture);
            }
        }

        internal static string pn_dlink_2530L_100 {
            get {
                return ResourceManager.GetString("pn_dlink_2530L_100", resourceCulture);
            }
        }

        internal static string pn_danfoss_thermo_101 {
            get {
                return ResourceManager.GetString("pn_danfoss_thermo_101", resourceCulture);
            }
        }

        internal static string pn_fibaro_kfob_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_kfob_32", resourceCulture);
            }
        }

        internal static string pn_fibaro_water_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_water_32", resourceCulture);
            }
        }

        internal static string pn_fibaro_button_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_button_32", resourceCulture);
            }
        }

        internal static string pn_fibaro_smoke_33 {
            get {
                return ResourceManager.GetString("pn_fibaro_smoke_33", resourceCulture);
            }
        }

        internal static string pn_fibaro_motion_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_motion_32", resourceCulture);
            }
        }

        internal static string pn_fibaro_contact2_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_contact2_32", resourceCulture);
            }
        }

        internal static string pn_fibaro_contact_25 {
            get {
                return ResourceManager.GetString("pn_fibaro_contact_25", resourceCulture);
            }
        }

        internal static string pn_sensative_contact_1101011 {
            get {
                return ResourceManager.GetString("pn_sensative_contact_1101011", resourceCulture);
            }
        }

        internal static string pn_popp_kfob_009204 {
            get {
                return ResourceManager.GetString("pn_popp_kfob_009204", resourceCulture);
            }
        }

        internal static string pn_popp_4switch_123726 {
            get {
                return ResourceManager.GetString("pn_popp_4switch_123726", resourceCulture);
            }
        }

        internal static string pn_popp_plug_368390 {
            get {
                return ResourceManager.GetString("pn_popp_plug_368390", resourceCulture);
            }
        }

        internal static string pn_vision_sirene_160105 {
            get {
                return ResourceManager.GetString("pn_vision_sirene_160105", resourceCulture);
            }
        }

        internal static string pn_aeotec_repeater_6 {
            get {
                return ResourceManager.GetString("pn_aeotec_repeater_6", resourceCulture);
            }
        }

        internal static string pn_eurotronic_thermo {
            get {
                return ResourceManager.GetString("pn_eurotronic_thermo", resourceCulture);
            }
        }

        internal static string pn_diehl_plug_ {
            get {
                return ResourceManager.GetString("pn_diehl_plug_", resourceCulture);
            }
        }

        internal static string pn_steinel_motion_is1402 {
            get {
                return ResourceManager.GetString("pn_steinel_motion_is1402", resourceCulture);
            }
        }

        internal static string pn_steinel_inlight_rsd2 {
            get {
                return ResourceManager.GetString("pn_steinel_inlight_rsd2", resourceCulture);
            }
        }

        internal static string pn_steinel_outlight_l810 {
            get {
                return ResourceManager.GetString("pn_steinel_outlight_l810", resourceCulture);
            }
        }

        internal static string pn_steinel_xled2 {
            get {
                return ResourceManager.GetString("pn_steinel_xled2", resourceCulture);
            }
        }

        internal static string pn_philips_hue_bridge_bsb002 {
            get {
                return ResourceManager.GetString("pn_philips_hue_bridge_bsb002", resourceCulture);
            }
        }

        internal static string pn_fibaro_co_32 {
            get {
                return ResourceManager.GetString("pn_fibaro_co_32", resourceCulture);
            }
        }

        internal static string pn_amazon_alexa {
            get {
                return ResourceManager.GetString("pn_amazon_alexa", resourceCulture);
            }
        }

        internal static string pc_cameras {
            get {
                return ResourceManager.GetString("pc_cameras", resourceCulture);
            }
        }

        internal static string pc_irrigation {
            get {
                return ResourceManager.GetString("pc_irrigation", resourceCulture);
            }
        }

        internal static string pc_lights {
            get {
                return ResourceManager.GetString("pc_lights", resourceCulture);
            }
        }

        internal static string pc_locks {
            get {
                return ResourceManager.GetString("pc_locks", resourceCulture);
            }
        }

        internal static string pc_plugs_switches {
            get {
                return ResourceManager.GetString("pc_plugs_switches", resourceCulture);
            }
        }

        internal static string pc_sensors {
            get {
                return ResourceManager.GetString("pc_sensors", resourceCulture);
            }
        }

        internal static string pc_sirens {
            get {
                return ResourceManager.GetString("pc_sirens", resourceCulture);
            }
        }

        internal static string pc_fibaro {
            get {
                return ResourceManager.GetString("pc_fibaro", resourceCulture);
            }
        }

        internal static string pc_sensative {
            get {
                return ResourceManager.GetString("pc_sensative", resourceCulture);
            }
        }

        internal static string pc_brivalia {
            get {
                return ResourceManager.GetString("pc_brivalia", resourceCulture);
            }
        }

        internal static string pc_danfoss {
            get {
                return ResourceManager.GetString("pc_danfoss", resourceCulture);
            }
        }

        internal static string pc_popp {
            get {
                return ResourceManager.GetString("pc_popp", resourceCulture);
            }
        }

        internal static string pc_steinel {
            get {
                return ResourceManager.GetString("pc_steinel", resourceCulture);
            }
        }

        internal static string pc_eurotronic {
            get {
                return ResourceManager.GetString("pc_eurotronic", resourceCulture);
            }
        }

        internal static string pc_smarteco {
            get {
                return ResourceManager.GetString("pc_smarteco", resourceCulture);
            }
        }

        internal static string pc_vision {
            get {
                return ResourceManager.GetString("pc_vision", resourceCulture);
            }
        }

        internal static string pc_aeotec {
            get {
                return ResourceManager.GetString("pc_aeotec", resourceCulture);
            }
        }

        internal static string pc_dlink {
            get {
                return ResourceManager.GetString("pc_dlink", resourceCulture);
            }
        }

        internal static string pc_philips_hue {
            get {
                return ResourceManager.GetString("pc_philips_hue", resourceCulture);
            }
        }

        internal static string pc_amazon {
            get {
                return ResourceManager.GetString("pc_amazon", resourceCulture);
            }
        }

        internal static string gateway_level_invited {
            get {
                return ResourceManager.GetString("gateway_level_invited", resourceCulture);
            }
        }

        internal static string gateway_level_owner {
            get {
                return ResourceManager.GetString("gateway_level_owner", resourceCulture);
            }
        }

        internal static string gateway_level_user {
            get {
                return ResourceManager.GetString("gateway_level_user", resourceCulture);
            }
        }

        internal static string invited_gateway {
            get {
                return ResourceManager.GetString("invited_gateway", resourceCulture);
            }
        }

        internal static string other_gateway {
            get {
                return ResourceManager.GetString("other_gateway", resourceCulture);
            }
        }

        internal static string owned_gateway {
            get {
                return ResourceManager.GetString("owned_gateway", resourceCulture);
            }
        }

        internal static string update_gateway_name {
            get {
                return ResourceManager.GetString("update_gateway_name", resourceCulture);
            }
        }

        internal static string update__gateway_location {
            get {
                return ResourceManager.GetString("update__gateway_location", resourceCulture);
            }
        }

        internal static string edit_rule_add_smart_mode {
            get {
                return ResourceManager.GetString("edit_rule_add_smart_mode", resourceCulture);
            }
        }

        internal static string edit_rule_activate_smart_mode {
            get {
                return ResourceManager.GetString("edit_rule_activate_smart_mode", resourceCulture);
            }
        }

        internal static string error_being_pair_failed {
            get {
                return ResourceManager.GetString("error_being_pair_failed", resourceCulture);
            }
        }

        internal static string toast_button_ok {
            get {
                return ResourceManager.GetString("toast_button_ok", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_text_pairing {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_text_pairing", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_text_pairing_devices_count {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_text_pairing_devices_count", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_error_name {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_error_name", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_joinied_name {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_joinied_name", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_joining_name {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_joining_name", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_not_approved_name {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_not_approved_name", resourceCulture);
            }
        }

        internal static string edit_rule_smart_mode {
            get {
                return ResourceManager.GetString("edit_rule_smart_mode", resourceCulture);
            }
        }

        internal static string edit_rule_invalid_template {
            get {
                return ResourceManager.GetString("edit_rule_invalid_template", resourceCulture);
            }
        }

        internal static string edit_rule_rule_not_found {
            get {
                return ResourceManager.GetString("edit_rule_rule_not_found", resourceCulture);
            }
        }

        internal static string edit_rule_save {
            get {
                return ResourceManager.GetString("edit_rule_save", resourceCulture);
            }
        }

        internal static string edit_rule_select_device {
            get {
                return ResourceManager.GetString("edit_rule_select_device", resourceCulture);
            }
        }

        internal static string edit_rule_select_humidity {
            get {
                return ResourceManager.GetString("edit_rule_select_humidity", resourceCulture);
            }
        }

        internal static string edit_rule_select_temperature {
            get {
                return ResourceManager.GetString("edit_rule_select_temperature", resourceCulture);
            }
        }

        internal static string edit_rule_template_not_initialised {
            get {
                return ResourceManager.GetString("edit_rule_template_not_initialised", resourceCulture);
            }
        }

        internal static string indicator_message {
            get {
                return ResourceManager.GetString("indicator_message", resourceCulture);
            }
        }

        internal static string rule_page_on_error {
            get {
                return ResourceManager.GetString("rule_page_on_error", resourceCulture);
            }
        }

        internal static string rule_page_rule_not_saved {
            get {
                return ResourceManager.GetString("rule_page_rule_not_saved", resourceCulture);
            }
        }

        internal static string rule_page_rule_saved {
            get {
                return ResourceManager.GetString("rule_page_rule_saved", resourceCulture);
            }
        }

        internal static string login_page_indicator {
            get {
                return ResourceManager.GetString("login_page_indicator", resourceCulture);
            }
        }

        internal static string on_service_error {
            get {
                return ResourceManager.GetString("on_service_error", resourceCulture);
            }
        }

        internal static string history_page_end_of_list {
            get {
                return ResourceManager.GetString("history_page_end_of_list", resourceCulture);
            }
        }

        internal static string alert_details_page_event {
            get {
                return ResourceManager.GetString("alert_details_page_event", resourceCulture);
            }
        }

        internal static string alert_details_page_snapshot {
            get {
                return ResourceManager.GetString("alert_details_page_snapshot", resourceCulture);
            }
        }

        internal static string alert_page_camera_status {
            get {
                return ResourceManager.GetString("alert_page_camera_status", resourceCulture);
            }
        }

        internal static string timer {
            get {
                return ResourceManager.GetString("timer", resourceCulture);
            }
        }

        internal static string set_timer_control {
            get {
                return ResourceManager.GetString("set_timer_control", resourceCulture);
            }
        }

        internal static string start {
            get {
                return ResourceManager.GetString("start", resourceCulture);
            }
        }

        internal static string duration {
            get {
                return ResourceManager.GetString("duration", resourceCulture);
            }
        }

        internal static string five_min {
            get {
                return ResourceManager.GetString("five_min", resourceCulture);
            }
        }

        internal static string timer_stop_message_on {
            get {
                return ResourceManager.GetString("timer_stop_message_on", resourceCulture);
            }
        }

        internal static string timer_stop_message_off {
            get {
                return ResourceManager.GetString("timer_stop_message_off", resourceCulture);
            }
        }

        internal static string cancel_camel_case {
            get {
                return ResourceManager.GetString("cancel_camel_case", resourceCulture);
            }
        }

        internal static string timer_stop_message_on_started {
            get {
                return ResourceManager.GetString("timer_stop_message_on_started", resourceCulture);
            }
        }

        internal static string timer_stop_message_off_started {
            get {
                return ResourceManager.GetString("timer_stop_message_off_started", resourceCulture);
            }
        }

        internal static string time {
            get {
                return ResourceManager.GetString("time", resourceCulture);
            }
        }

        internal static string hours {
            get {
                return ResourceManager.GetString("hours", resourceCulture);
            }
        }

        internal static string minutes {
            get {
                return ResourceManager.GetString("minutes", resourceCulture);
            }
        }

        internal static string seconds {
            get {
                return ResourceManager.GetString("seconds", resourceCulture);
            }
        }

        internal static string hour {
            get {
                return ResourceManager.GetString("hour", resourceCulture);
            }
        }

        internal static string minute {
            get {
                return ResourceManager.GetString("minute", resourceCulture);
            }
        }

        internal static string second {
            get {
                return ResourceManager.GetString("second", resourceCulture);
            }
        }

        internal static string scheduler {
            get {
                return ResourceManager.GetString("scheduler", resourceCulture);
            }
        }

        internal static string set_scheduler_control {
            get {
                return ResourceManager.GetString("set_scheduler_control", resourceCulture);
            }
        }

        internal static string schedules {
            get {
                return ResourceManager.GetString("schedules", resourceCulture);
            }
        }

        internal static string define_schedule {
            get {
                return ResourceManager.GetString("define_schedule", resourceCulture);
            }
        }

        internal static string create_schedule {
            get {
                return ResourceManager.GetString("create_schedule", resourceCulture);
            }
        }

        internal static string cancel {
            get {
                return ResourceManager.GetString("cancel", resourceCulture);
            }
        }

        internal static string device_details_ping_message {
            get {
                return ResourceManager.GetString("device_details_ping_message", resourceCulture);
            }
        }

        internal static string device_details_ping_title {
            get {
                return ResourceManager.GetString("device_details_ping_title", resourceCulture);
            }
        }

        internal static string device_details_remove_device_error_mesage {
            get {
                return ResourceManager.GetString("device_details_remove_device_error_mesage", resourceCulture);
            }
        }

        internal static string device_details_remove_device_error_title {
            get {
                return ResourceManager.GetString("device_details_remove_device_error_title", resourceCulture);
            }
        }

        internal static string device_details_remove_device_success {
            get {
                return ResourceManager.GetString("device_details_remove_device_success", resourceCulture);
            }
        }

        internal static string device_details_remove_message {
            get {
                return ResourceManager.GetString("device_details_remove_message", resourceCulture);
            }
        }

        internal static string device_details_remove_title {
            get {
                return ResourceManager.GetString("device_details_remove_title", resourceCulture);
            }
        }

        internal static string device_details_overall_power {
            get {
                return ResourceManager.GetString("device_details_overall_power", resourceCulture);
            }
        }

        internal static string device_details_kwh {
            get {
                return ResourceManager.GetString("device_details_kwh", resourceCulture);
            }
        }

        internal static string edit_rule_remove_message {
            get {
                return ResourceManager.GetString("edit_rule_remove_message", resourceCulture);
            }
        }

        internal static string edit_rule_remove_title {
            get {
                return ResourceManager.GetString("edit_rule_remove_title", resourceCulture);
            }
        }

        internal static string ok {
            get {
                return ResourceManager.GetString("ok", resourceCulture);
            }
        }

        internal static string remove {
            get {
                return ResourceManager.GetString("remove", resourceCulture);
            }
        }

        internal static string turn_this_device {
            get {
                return ResourceManager.GetString("turn_this_device", resourceCulture);
            }
        }

        internal static string _for {
            get {
                return ResourceManager.GetString("for", resourceCulture);
            }
        }

        internal static string from {
            get {
                return ResourceManager.GetString("from", resourceCulture);
            }
        }

        internal static string optional {
            get {
                return ResourceManager.GetString("optional", resourceCulture);
            }
        }

        internal static string device_instruction_show_video {
            get {
                return ResourceManager.GetString("device_instruction_show_video", resourceCulture);
            }
        }

        internal static string add_device_click_to_pair {
            get {
                return ResourceManager.GetString("add_device_click_to_pair", resourceCulture);
            }
        }

        internal static string add_screen_advanced_rule {
            get {
                return ResourceManager.GetString("add_screen_advanced_rule", resourceCulture);
            }
        }

        internal static string add_screen_basic_device {
            get {
                return ResourceManager.GetString("add_screen_basic_device", resourceCulture);
            }
        }

        internal static string add_screen_basic_hub {
            get {
                return ResourceManager.GetString("add_screen_basic_hub", resourceCulture);
            }
        }

        internal static string add_screen_basic_user {
            get {
                return ResourceManager.GetString("add_screen_basic_user", resourceCulture);
            }
        }

        internal static string add_screen_category_advanced {
            get {
                return ResourceManager.GetString("add_screen_category_advanced", resourceCulture);
            }
        }

        internal static string add_screen_category_basic {
            get {
                return ResourceManager.GetString("add_screen_category_basic", resourceCulture);
            }
        }

        internal static string add_screen_category_collection {
            get {
                return ResourceManager.GetString("add_screen_category_collection", resourceCulture);
            }
        }

        internal static string add_screen_collection_group {
            get {
                return ResourceManager.GetString("add_screen_collection_group", resourceCulture);
            }
        }

        internal static string add_screen_title {
            get {
                return ResourceManager.GetString("add_screen_title", resourceCulture);
            }
        }

        internal static string empty_quickview_and_device_list_message {
            get {
                return ResourceManager.GetString("empty_quickview_and_device_list_message", resourceCulture);
            }
        }

        internal static string empty_quickview_and_device_list_title {
            get {
                return ResourceManager.GetString("empty_quickview_and_device_list_title", resourceCulture);
            }
        }

        internal static string no_gateway_message_all {
            get {
                return ResourceManager.GetString("no_gateway_message_all", resourceCulture);
            }
        }

        internal static string no_gateway_title_all {
            get {
                return ResourceManager.GetString("no_gateway_title_all", resourceCulture);
            }
        }

        internal static string unreachable_msg {
            get {
                return ResourceManager.GetString("unreachable_msg", resourceCulture);
            }
        }

        internal static string unreachable_title {
            get {
                return ResourceManager.GetString("unreachable_title", resourceCulture);
            }
        }

        internal static string login_page_button_text {
            get {
                return ResourceManager.GetString("login_page_button_text", resourceCulture);
            }
        }

        internal static string login_page_mail_text {
            get {
                return ResourceManager.GetString("login_page_mail_text", resourceCulture);
            }
        }

        internal static string login_page_password_text {
            get {
                return ResourceManager.GetString("login_page_password_text", resourceCulture);
            }
        }

        internal static string smart_home {
            get {
                return ResourceManager.GetString("smart_home", resourceCulture);
            }
        }

        internal static string video_page_error {
            get {
                return ResourceManager.GetString("video_page_error", resourceCulture);
            }
        }

        internal static string add_device_zwavesecurity_level_device_status_secure {
            get {
                return ResourceManager.GetString("add_device_zwavesecurity_level_device_status_secure", resourceCulture);
            }
        }

        internal static string add_device_zwavesecurity_level_device_status_unsecure {
            get {
                return ResourceManager.GetString("add_device_zwavesecurity_level_device_status_unsecure", resourceCulture);
            }
        }

        internal static string alert {
            get {
                return ResourceManager.GetString("alert", resourceCulture);
            }
        }

        internal static string alert_page_camera_title {
            get {
                return ResourceManager.GetString("alert_page_camera_title", resourceCulture);
            }
        }

        internal static string edit_hub_page_title {
            get {
                return ResourceManager.GetString("edit_hub_page_title", resourceCulture);
            }
        }

        internal static string manage_user_page_title {
            get {
                return ResourceManager.GetString("manage_user_page_title", resourceCulture);
            }
        }

        internal static string mode_change_page_title {
            get {
                return ResourceManager.GetString("mode_change_page_title", resourceCulture);
            }
        }

        internal static string select_hub_page_title {
            get {
                return ResourceManager.GetString("select_hub_page_title", resourceCulture);
            }
        }

        internal static string change_temperature_page_title {
            get {
                return ResourceManager.GetString("change_temperature_page_title", resourceCulture);
            }
        }

        internal static string change_timezone_page_title {
            get {
                return ResourceManager.GetString("change_timezone_page_title", resourceCulture);
            }
        }

        internal static string enable_on_these_days {
            get {
                return ResourceManager.GetString("enable_on_these_days", resourceCulture);
            }
        }

        internal static string timeout_error {
            get {
                return ResourceManager.GetString("timeout_error", resourceCulture);
            }
        }

        internal static string friday_short {
            get {
                return ResourceManager.GetString("friday_short", resourceCulture);
            }
        }

        internal static string monday_short {
            get {
                return ResourceManager.GetString("monday_short", resourceCulture);
            }
        }

        internal static string saturday_short {
            get {
                return ResourceManager.GetString("saturday_short", resourceCulture);
            }
        }

        internal static string sunday_short {
            get {
                return ResourceManager.GetString("sunday_short", resourceCulture);
            }
        }

        internal static string thursday_short {
            get {
                return ResourceManager.GetString("thursday_short", resourceCulture);
            }
        }

        internal static string tuesday_short {
            get {
                return ResourceManager.GetString("tuesday_short", resourceCulture);
            }
        }

        internal static string wednesday_short {
            get {
                return ResourceManager.GetString("wednesday_short", resourceCulture);
            }
        }

        internal static string gateway_level_unknown {
            get {
                return ResourceManager.GetString("gateway_level_unknown", resourceCulture);
            }
        }

        internal static string quick_view_page_title {
            get {
                return ResourceManager.GetString("quick_view_page_title", resourceCulture);
            }
        }

        internal static string unknown_gateway {
            get {
                return ResourceManager.GetString("unknown_gateway", resourceCulture);
            }
        }

        internal static string empty_rules_msg {
            get {
                return ResourceManager.GetString("empty_rules_msg", resourceCulture);
            }
        }

        internal static string empty_rules_title {
            get {
                return ResourceManager.GetString("empty_rules_title", resourceCulture);
            }
        }

        internal static string no_historical_data {
            get {
                return ResourceManager.GetString("no_historical_data", resourceCulture);
            }
        }

        internal static string no_historical_data_message {
            get {
                return ResourceManager.GetString("no_historical_data_message", resourceCulture);
            }
        }

        internal static string history_page_title {
            get {
                return ResourceManager.GetString("history_page_title", resourceCulture);
            }
        }

        internal static string error_update_mode {
            get {
                return ResourceManager.GetString("error_update_mode", resourceCulture);
            }
        }

        internal static string unknown_error_message {
            get {
                return ResourceManager.GetString("unknown_error_message", resourceCulture);
            }
        }

        internal static string msg_select_gateway_error {
            get {
                return ResourceManager.GetString("msg_select_gateway_error", resourceCulture);
            }
        }

        internal static string devices_page_title {
            get {
                return ResourceManager.GetString("devices_page_title", resourceCulture);
            }
        }

        internal static string rules_page_title {
            get {
                return ResourceManager.GetString("rules_page_title", resourceCulture);
            }
        }

        internal static string invalid_login {
            get {
                return ResourceManager.GetString("invalid_login", resourceCulture);
            }
        }

        internal static string edit_rule_page_save_rule {
            get {
                return ResourceManager.GetString("edit_rule_page_save_rule", resourceCulture);
            }
        }

        internal static string edit_rule_page_save_rule_error {
            get {
                return ResourceManager.GetString("edit_rule_page_save_rule_error", resourceCulture);
            }
        }

        internal static string alert_page_title {
            get {
                return ResourceManager.GetString("alert_page_title", resourceCulture);
            }
        }

        internal static string no_alert_data {
            get {
                return ResourceManager.GetString("no_alert_data", resourceCulture);
            }
        }

        internal static string no_alert_data_message {
            get {
                return ResourceManager.GetString("no_alert_data_message", resourceCulture);
            }
        }

        internal static string add_user_dialog_ok {
            get {
                return ResourceManager.GetString("add_user_dialog_ok", resourceCulture);
            }
        }

        internal static string add_user_email_sent {
            get {
                return ResourceManager.GetString("add_user_email_sent", resourceCulture);
            }
        }

        internal static string add_user_error_title {
            get {
                return ResourceManager.GetString("add_user_error_title", resourceCulture);
            }
        }

        internal static string add_user_erro_message {
            get {
                return ResourceManager.GetString("add_user_erro_message", resourceCulture);
            }
        }

        internal static string add_user_invalid_email_message {
            get {
                return ResourceManager.GetString("add_user_invalid_email_message", resourceCulture);
            }
        }

        internal static string add_user_invalid_email_title {
            get {
                return ResourceManager.GetString("add_user_invalid_email_title", resourceCulture);
            }
        }

        internal static string add_user_title {
            get {
                return ResourceManager.GetString("add_user_title", resourceCulture);
            }
        }

        internal static string quick_view_welcome_message {
            get {
                return ResourceManager.GetString("quick_view_welcome_message", resourceCulture);
            }
        }

        internal static string api_env_text {
            get {
                return ResourceManager.GetString("api_env_text", resourceCulture);
            }
        }

        internal static string api_url {
            get {
                return ResourceManager.GetString("api_url", resourceCulture);
            }
        }

        internal static string demo_env_text {
            get {
                return ResourceManager.GetString("demo_env_text", resourceCulture);
            }
        }

        internal static string demo_url {
            get {
                return ResourceManager.GetString("demo_url", resourceCulture);
            }
        }

        internal static string dev_env_text {
            get {
                return ResourceManager.GetString("dev_env_text", resourceCulture);
            }
        }

        internal static string dev_url {
            get {
                return ResourceManager.GetString("dev_url", resourceCulture);
            }
        }

        internal static string eu_env_text {
            get {
                return ResourceManager.GetString("eu_env_text", resourceCulture);
            }
        }

        internal static string eu_url {
            get {
                return ResourceManager.GetString("eu_url", resourceCulture);
            }
        }

        internal static string merver_env_text {
            get {
                return ResourceManager.GetString("merver_env_text", resourceCulture);
            }
        }

        internal static string merver_url {
            get {
                return ResourceManager.GetString("merver_url", resourceCulture);
            }
        }

        internal static string segmented_group {
            get {
                return ResourceManager.GetString("segmented_group", resourceCulture);
            }
        }

        internal static string segmented_group_endpoint {
            get {
                return ResourceManager.GetString("segmented_group_endpoint", resourceCulture);
            }
        }

        internal static string add_hub_choose_gateway {
            get {
                return ResourceManager.GetString("add_hub_choose_gateway", resourceCulture);
            }
        }

        internal static string add_hub_next {
            get {
                return ResourceManager.GetString("add_hub_next", resourceCulture);
            }
        }

        internal static string add_hub_activate {
            get {
                return ResourceManager.GetString("add_hub_activate", resourceCulture);
            }
        }

        internal static string add_hub_title_message {
            get {
                return ResourceManager.GetString("add_hub_title_message", resourceCulture);
            }
        }

        internal static string add_hub {
            get {
                return ResourceManager.GetString("add_hub", resourceCulture);
            }
        }

        internal static string add_hub_check_gateway_error {
            get {
                return ResourceManager.GetString("add_hub_check_gateway_error", resourceCulture);
            }
        }

        internal static string add_hub_activate_gateway_error {
            get {
                return ResourceManager.GetString("add_hub_activate_gateway_error", resourceCulture);
            }
        }

        internal static string create_group_choose_devices_cancel_button {
            get {
                return ResourceManager.GetString("create_group_choose_devices_cancel_button", resourceCulture);
            }
        }

        internal static string create_group_choose_devices_ok_button {
            get {
                return ResourceManager.GetString("create_group_choose_devices_ok_button", resourceCulture);
            }
        }

        internal static string create_group_choose_devices_title {
            get {
                return ResourceManager.GetString("create_group_choose_devices_title", resourceCulture);
            }
        }

        internal static string create_group_choose_device_text {
            get {
                return ResourceManager.GetString("create_group_choose_device_text", resourceCulture);
            }
        }

        internal static string create_group_devices_text {
            get {
                return ResourceManager.GetString("create_group_devices_text", resourceCulture);
            }
        }

        internal static string create_group_dialog_empty_fiels_message {
            get {
                return ResourceManager.GetString("create_group_dialog_empty_fiels_message", resourceCulture);
            }
        }

        internal static string create_group_dialog_error_message {
            get {
                return ResourceManager.GetString("create_group_dialog_error_message", resourceCulture);
            }
        }

        internal static string create_group_dialog_title {
            get {
                return ResourceManager.GetString("create_group_dialog_title", resourceCulture);
            }
        }

        internal static string create_group_name_text {
            get {
                return ResourceManager.GetString("create_group_name_text", resourceCulture);
            }
        }

        internal static string create_group_page_title {
            get {
                return ResourceManager.GetString("create_group_page_title", resourceCulture);
            }
        }

        internal static string create_group_text {
            get {
                return ResourceManager.GetString("create_group_text", resourceCulture);
            }
        }

        internal static string create_group_select_device {
            get {
                return ResourceManager.GetString("create_group_select_device", resourceCulture);
            }
        }

        internal static string select_category {
            get {
                return ResourceManager.GetString("select_category", resourceCulture);
            }
        }

        internal static string arrow_icon_color {
            get {
                return ResourceManager.GetString("arrow_icon_color", resourceCulture);
            }
        }

        internal static string history_page_icon {
            get {
                return ResourceManager.GetString("history_page_icon", resourceCulture);
            }
        }

        internal static string login_screen_logo_color {
            get {
                return ResourceManager.GetString("login_screen_logo_color", resourceCulture);
            }
        }

        internal static string manage_user_icon_color {
            get {
                return ResourceManager.GetString("manage_user_icon_color", resourceCulture);
            }
        }

        internal static string rule_page_icon {
            get {
                return ResourceManager.GetString("rule_page_icon", resourceCulture);
            }
        }

        internal static string select_hub_page_icon_color {
            get {
                return ResourceManager.GetString("select_hub_page_icon_color", resourceCulture);
            }
        }

        internal static string master_page_icon_color {
            get {
                return ResourceManager.GetString("master_page_icon_color", resourceCulture);
            }
        }

        internal static string arrow_icon_color_edithub {
            get {
                return ResourceManager.GetString("arrow_icon_color_edithub", resourceCulture);
            }
        }

        internal static string master_page_arrow_icon_color {
            get {
                return ResourceManager.GetString("master_page_arrow_icon_color", resourceCulture);
            }
        }

        internal static string select_hub_page_check_color {
            get {
                return ResourceManager.GetString("select_hub_page_check_color", resourceCulture);
            }
        }

        internal static string add_device_arrow_icon_color {
            get {
                return ResourceManager.GetString("add_device_arrow_icon_color", resourceCulture);
            }
        }

        internal static string add_device_icon_color {
            get {
                return ResourceManager.GetString("add_device_icon_color", resourceCulture);
            }
        }

        internal static string add_screen_add_icon_color {
            get {
                return ResourceManager.GetString("add_screen_add_icon_color", resourceCulture);
            }
        }

        internal static string add_screen_icon_color {
            get {
                return ResourceManager.GetString("add_screen_icon_color", resourceCulture);
            }
        }

        internal static string inactive_color {
            get {
                return ResourceManager.GetString("inactive_color", resourceCulture);
            }
        }

        internal static string mode_change_inacive_color {
            get {
                return ResourceManager.GetString("mode_change_inacive_color", resourceCulture);
            }
        }

        internal static string alert_page_arrow_color {
            get {
                return ResourceManager.GetString("alert_page_arrow_color", resourceCulture);
            }
        }

        internal static string alert_page_icon_color {
            get {
                return ResourceManager.GetString("alert_page_icon_color", resourceCulture);
            }
        }

        internal static string add_device_inst_plus_icon_color {
            get {
                return ResourceManager.GetString("add_device_inst_plus_icon_color", resourceCulture);
            }
        }

        internal static string alert_details_alert_image {
            get {
                return ResourceManager.GetString("alert_details_alert_image", resourceCulture);
            }
        }

        internal static string schedule_list_icon {
            get {
                return ResourceManager.GetString("schedule_list_icon", resourceCulture);
            }
        }

        internal static string scheduler_control_arrow {
            get {
                return ResourceManager.GetString("scheduler_control_arrow", resourceCulture);
            }
        }

        internal static string add_new_user_title {
            get {
                return ResourceManager.GetString("add_new_user_title", resourceCulture);
            }
        }

        internal static string add_rule_recomended_rules {
            get {
                return ResourceManager.GetString("add_rule_recomended_rules", resourceCulture);
            }
        }

        internal static string add_user_place_holder {
            get {
                return ResourceManager.GetString("add_user_place_holder", resourceCulture);
            }
        }

        internal static string add_user_invite_text {
            get {
                return ResourceManager.GetString("add_user_invite_text", resourceCulture);
            }
        }

        internal static string indicator_message_saving {
            get {
                return ResourceManager.GetString("indicator_message_saving", resourceCulture);
            }
        }

        internal static string rule_missing_device {
            get {
                return ResourceManager.GetString("rule_missing_device", resourceCulture);
            }
        }

        internal static string WS_URL_API {
            get {
                return ResourceManager.GetString("WS_URL_API", resourceCulture);
            }
        }

        internal static string WS_URL_DEMO {
            get {
                return ResourceManager.GetString("WS_URL_DEMO", resourceCulture);
            }
        }

        internal static string WS_URL_DEV {
            get {
                return ResourceManager.GetString("WS_URL_DEV", resourceCulture);
            }
        }

        internal static string WS_URL_EU {
            get {
                return ResourceManager.GetString("WS_URL_EU", resourceCulture);
            }
        }

        internal static string WS_URL_MERVER {
            get {
                return ResourceManager.GetString("WS_URL_MERVER", resourceCulture);
            }
        }

        internal static string title_alerts {
            get {
                return ResourceManager.GetString("title_alerts", resourceCulture);
            }
        }

        internal static string add_group_existing_group_text {
            get {
                return ResourceManager.GetString("add_group_existing_group_text", resourceCulture);
            }
        }

        internal static string add_group_next {
            get {
                return ResourceManager.GetString("add_group_next", resourceCulture);
            }
        }

        internal static string add_group_placeholder {
            get {
                return ResourceManager.GetString("add_group_placeholder", resourceCulture);
            }
        }

        internal static string add_group_text {
            get {
                return ResourceManager.GetString("add_group_text", resourceCulture);
            }
        }

        internal static string add_group_title {
            get {
                return ResourceManager.GetString("add_group_title", resourceCulture);
            }
        }

        internal static string create_group_add_device_header {
            get {
                return ResourceManager.GetString("create_group_add_device_header", resourceCulture);
            }
        }

        internal static string create_group_save {
            get {
                return ResourceManager.GetString("create_group_save", resourceCulture);
            }
        }

        internal static string create_group_select_devices_title {
            get {
                return ResourceManager.GetString("create_group_select_devices_title", resourceCulture);
            }
        }

        internal static string create_group_dialog_empty_name_message {
            get {
                return ResourceManager.GetString("create_group_dialog_empty_name_message", resourceCulture);
            }
        }

        internal static string edit_rule_page_empty_name {
            get {
                return ResourceManager.GetString("edit_rule_page_empty_name", resourceCulture);
            }
        }

        internal static string Login_Page_title {
            get {
                return ResourceManager.GetString("Login_Page_title", resourceCulture);
            }
        }

        internal static string Master_Page_title {
            get {
                return ResourceManager.GetString("Master_Page_title", resourceCulture);
            }
        }

        internal static string Dalrofen_connect {
            get {
                return ResourceManager.GetString("Dalrofen_connect", resourceCulture);
            }
        }

        internal static string Dalrofen_url {
            get {
                return ResourceManager.GetString("Dalrofen_url", resourceCulture);
            }
        }

        internal static string logout {
            get {
                return ResourceManager.GetString("logout", resourceCulture);
            }
        }

        internal static string Smart_home_pilot {
            get {
                return ResourceManager.GetString("Smart_home_pilot", resourceCulture);
            }
        }

        internal static string radio_One {
            get {
                return ResourceManager.GetString("radio_One", resourceCulture);
            }
        }

        internal static string radio_Two {
            get {
                return ResourceManager.GetString("radio_Two", resourceCulture);
            }
        }

        internal static string radio_Three {
            get {
                return ResourceManager.GetString("radio_Three", resourceCulture);
            }
        }

        internal static string radio_Four {
            get {
                return ResourceManager.GetString("radio_Four", resourceCulture);
            }
        }

        internal static string login_error {
            get {
                return ResourceManager.GetString("login_error", resourceCulture);
            }
        }

        internal static string input_field_error {
            get {
                return ResourceManager.GetString("input_field_error", resourceCulture);
            }
        }

        internal static string internet {
            get {
                return ResourceManager.GetString("internet", resourceCulture);
            }
        }

        internal static string title_quick_view {
            get {
                return ResourceManager.GetString("title_quick_view", resourceCulture);
            }
        }

        internal static string title_devices {
            get {
                return ResourceManager.GetString("title_devices", resourceCulture);
            }
        }

        internal static string title_history {
            get {
                return ResourceManager.GetString("title_history", resourceCulture);
            }
        }

        internal static string title_rules {
            get {
                return ResourceManager.GetString("title_rules", resourceCulture);
            }
        }

        internal static string select_hub {
            get {
                return ResourceManager.GetString("select_hub", resourceCulture);
            }
        }

        internal static string settings {
            get {
                return ResourceManager.GetString("settings", resourceCulture);
            }
        }

        internal static string gateway_offline {
            get {
                return ResourceManager.GetString("gateway_offline", resourceCulture);
            }
        }

        internal static string dc_shade_text {
            get {
                return ResourceManager.GetString("dc_shade_text", resourceCulture);
            }
        }

        internal static string dc_lights_text {
            get {
                return ResourceManager.GetString("dc_lights_text", resourceCulture);
            }
        }

        internal static string dc_cameras_text {
            get {
                return ResourceManager.GetString("dc_cameras_text", resourceCulture);
            }
        }

        internal static string dc_smart_plugs_text {
            get {
                return ResourceManager.GetString("dc_smart_plugs_text", resourceCulture);
            }
        }

        internal static string dc_pom_text {
            get {
                return ResourceManager.GetString("dc_pom_text", resourceCulture);
            }
        }

        internal static string dc_comfort_text {
            get {
                return ResourceManager.GetString("dc_comfort_text", resourceCulture);
            }
        }

        internal static string dc_access_text {
            get {
                return ResourceManager.GetString("dc_access_text", resourceCulture);
            }
        }

        internal static string dc_irrigation_text {
            get {
                return ResourceManager.GetString("dc_irrigation_text", resourceCulture);
            }
        }

        internal static string dc_groups_text {
            get {
                return ResourceManager.GetString("dc_groups_text", resourceCulture);
            }
        }

        internal static string dc_under_construction_text {
            get {
                return ResourceManager.GetString("dc_under_construction_text", resourceCulture);
            }
        }

        internal static string service_call_timeout {
            get {
                return ResourceManager.GetString("service_call_timeout", resourceCulture);
            }
        }

        internal static string unknown {
            get {
                return ResourceManager.GetString("unknown", resourceCulture);
            }
        }

        internal static string error_loading_data {
            get {
                return ResourceManager.GetString("error_loading_data", resourceCulture);
            }
        }

        internal static string qc_lights_text {
            get {
                return ResourceManager.GetString("qc_lights_text", resourceCulture);
            }
        }

        internal static string qc_pom_text {
            get {
                return ResourceManager.GetString("qc_pom_text", resourceCulture);
            }
        }

        internal static string qc_plugs_text {
            get {
                return ResourceManager.GetString("qc_plugs_text", resourceCulture);
            }
        }

        internal static string qc_contact_sensors_text {
            get {
                return ResourceManager.GetString("qc_contact_sensors_text", resourceCulture);
            }
        }

        internal static string qc_motion_sensors_text {
            get {
                return ResourceManager.GetString("qc_motion_sensors_text", resourceCulture);
            }
        }

        internal static string qc_door_locks_text {
            get {
                return ResourceManager.GetString("qc_door_locks_text", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_lights {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_lights", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_cameras {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_cameras", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_smart_plugs {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_smart_plugs", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_pom {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_pom", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_comfort {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_comfort", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_access {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_access", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_irrigation {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_irrigation", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_groups {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_groups", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_under_construction {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_under_construction", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_safety {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_safety", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_contact_sensors {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_contact_sensors", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_motion_sensors {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_motion_sensors", resourceCulture);
            }
        }

        internal static string quickview_category_label_dc_door_locks {
            get {
                return ResourceManager.GetString("quickview_category_label_dc_door_locks", resourceCulture);
            }
        }

        internal static string done {
            get {
                return ResourceManager.GetString("done", resourceCulture);
            }
        }

        internal static string edit_hub {
            get {
                return ResourceManager.GetString("edit_hub", resourceCulture);
            }
        }

        internal static string manage_users {
            get {
                return ResourceManager.GetString("manage_users", resourceCulture);
            }
        }

        internal static string dt_gateway {
            get {
                return ResourceManager.GetString("dt_gateway", resourceCulture);
            }
        }

        internal static string dt_under_construction {
            get {
                return ResourceManager.GetString("dt_under_construction", resourceCulture);
            }
        }

        internal static string dt_smart_bulb_white {
            get {
                return ResourceManager.GetString("dt_smart_bulb_white", resourceCulture);
            }
        }

        internal static string dt_smart_bulb_white_tunable {
            get {
                return ResourceManager.GetString("dt_smart_bulb_white_tunable", resourceCulture);
            }
        }

        internal static string dt_smart_bulb_color {
            get {
                return ResourceManager.GetString("dt_smart_bulb_color", resourceCulture);
            }
        }

        internal static string dt_camera_indoor {
            get {
                return ResourceManager.GetString("dt_camera_indoor", resourceCulture);
            }
        }

        internal static string dt_camera_outdoor {
            get {
                return ResourceManager.GetString("dt_camera_outdoor", resourceCulture);
            }
        }

        internal static string dt_camera_pantilt {
            get {
                return ResourceManager.GetString("dt_camera_pantilt", resourceCulture);
            }
        }

        internal static string camera {
            get {
                return ResourceManager.GetString("camera", resourceCulture);
            }
        }

        internal static string dt_smart_plug {
            get {
                return ResourceManager.GetString("dt_smart_plug", resourceCulture);
            }
        }

        internal static string dt_water_sensor {
            get {
                return ResourceManager.GetString("dt_water_sensor", resourceCulture);
            }
        }

        internal static string dt_contact_sensor {
            get {
                return ResourceManager.GetString("dt_contact_sensor", resourceCulture);
            }
        }

        internal static string dt_co_sensor {
            get {
                return ResourceManager.GetString("dt_co_sensor", resourceCulture);
            }
        }

        internal static string dt_smoke_sensor {
            get {
                return ResourceManager.GetString("dt_smoke_sensor", resourceCulture);
            }
        }

        internal static string dt_motion_sensor {
            get {
                return ResourceManager.GetString("dt_motion_sensor", resourceCulture);
            }
        }

        internal static string dt_smart_button {
            get {
                return ResourceManager.GetString("dt_smart_button", resourceCulture);
            }
        }

        internal static string dt_push_button {
            get {
                return ResourceManager.GetString("dt_push_button", resourceCulture);
            }
        }

        internal static string dt_room_sensor {
            get {
                return ResourceManager.GetString("dt_room_sensor", resourceCulture);
            }
        }

        internal static string dt_siren {
            get {
                return ResourceManager.GetString("dt_siren", resourceCulture);
            }
        }

        internal static string dt_door_lock {
            get {
                return ResourceManager.GetString("dt_door_lock", resourceCulture);
            }
        }

        internal static string dt_orbit_1 {
            get {
                return ResourceManager.GetString("dt_orbit_1", resourceCulture);
            }
        }

        internal static string dt_orbit_12 {
            get {
                return ResourceManager.GetString("dt_orbit_12", resourceCulture);
            }
        }

        internal static string dt_water_valve {
            get {
                return ResourceManager.GetString("dt_water_valve", resourceCulture);
            }
        }

        internal static string dt_light_sensor {
            get {
                return ResourceManager.GetString("dt_light_sensor", resourceCulture);
            }
        }

        internal static string dt_glass_break_sensor {
            get {
                return ResourceManager.GetString("dt_glass_break_sensor", resourceCulture);
            }
        }

        internal static string dt_heater {
            get {
                return ResourceManager.GetString("dt_heater", resourceCulture);
            }
        }

        internal static string dt_relay {
            get {
                return ResourceManager.GetString("dt_relay", resourceCulture);
            }
        }

        internal static string dt_range_extender {
            get {
                return ResourceManager.GetString("dt_range_extender", resourceCulture);
            }
        }

        internal static string dt_shades_controller {
            get {
                return ResourceManager.GetString("dt_shades_controller", resourceCulture);
            }
        }

        internal static string dt_speaker {
            get {
                return ResourceManager.GetString("dt_speaker", resourceCulture);
            }
        }

        internal static string dt_thermostat {
            get {
                return ResourceManager.GetString("dt_thermostat", resourceCulture);
            }
        }

        internal static string dt_video_doorbell {
            get {
                return ResourceManager.GetString("dt_video_doorbell", resourceCulture);
            }
        }

        internal static string dt_wall_switch {
            get {
                return ResourceManager.GetString("dt_wall_switch", resourceCulture);
            }
        }

        internal static string dt_power_clamp {
            get {
                return ResourceManager.GetString("dt_power_clamp", resourceCulture);
            }
        }

        internal static string dt_group_bulb {
            get {
                return ResourceManager.GetString("dt_group_bulb", resourceCulture);
            }
        }

        internal static string dt_group_bulb_color {
            get {
                return ResourceManager.GetString("dt_group_bulb_color", resourceCulture);
            }
        }

        internal static string dt_group_plug {
            get {
                return ResourceManager.GetString("dt_group_plug", resourceCulture);
            }
        }

        internal static string dt_group_lock {
            get {
                return ResourceManager.GetString("dt_group_lock", resourceCulture);
            }
        }

        internal static string dt_group_mixed {
            get {
                return ResourceManager.GetString("dt_group_mixed", resourceCulture);
            }
        }

        internal static string dt_group_empty {
            get {
                return ResourceManager.GetString("dt_group_empty", resourceCulture);
            }
        }

        internal static string _event {
            get {
                return ResourceManager.GetString("event", resourceCulture);
            }
        }

        internal static string rule {
            get {
                return ResourceManager.GetString("rule", resourceCulture);
            }
        }

        internal static string report {
            get {
                return ResourceManager.GetString("report", resourceCulture);
            }
        }

        internal static string end_of_list {
            get {
                return ResourceManager.GetString("end_of_list", resourceCulture);
            }
        }

        internal static string all {
            get {
                return ResourceManager.GetString("all", resourceCulture);
            }
        }

        internal static string template {
            get {
                return ResourceManager.GetString("template", resourceCulture);
            }
        }

        internal static string yesterday {
            get {
                return ResourceManager.GetString("yesterday", resourceCulture);
            }
        }

        internal static string today {
            get {
                return ResourceManager.GetString("today", resourceCulture);
            }
        }

        internal static string history_title {
            get {
                return ResourceManager.GetString("history_title", resourceCulture);
            }
        }

        internal static string history_msg {
            get {
                return ResourceManager.GetString("history_msg", resourceCulture);
            }
        }

        internal static string fetching_response {
            get {
                return ResourceManager.GetString("fetching_response", resourceCulture);
            }
        }

        internal static string rc_ambience {
            get {
                return ResourceManager.GetString("rc_ambience", resourceCulture);
            }
        }

        internal static string rc_comfort {
            get {
                return ResourceManager.GetString("rc_comfort", resourceCulture);
            }
        }

        internal static string rc_energy {
            get {
                return ResourceManager.GetString("rc_energy", resourceCulture);
            }
        }

        internal static string rc_climate {
            get {
                return ResourceManager.GetString("rc_climate", resourceCulture);
            }
        }

        internal static string rc_family {
            get {
                return ResourceManager.GetString("rc_family", resourceCulture);
            }
        }

        internal static string rc_maintenance {
            get {
                return ResourceManager.GetString("rc_maintenance", resourceCulture);
            }
        }

        internal static string rc_safety {
            get {
                return ResourceManager.GetString("rc_safety", resourceCulture);
            }
        }

        internal static string rc_voice {
            get {
                return ResourceManager.GetString("rc_voice", resourceCulture);
            }
        }

        internal static string rc_convenience {
            get {
                return ResourceManager.GetString("rc_convenience", resourceCulture);
            }
        }

        internal static string rc_care {
            get {
                return ResourceManager.GetString("rc_care", resourceCulture);
            }
        }

        internal static string rc_security {
            get {
                return ResourceManager.GetString("rc_security", resourceCulture);
            }
        }

        internal static string mode_off {
            get {
                return ResourceManager.GetString("mode_off", resourceCulture);
            }
        }

        internal static string mode_active {
            get {
                return ResourceManager.GetString("mode_active", resourceCulture);
            }
        }

        internal static string mode_night {
            get {
                return ResourceManager.GetString("mode_night", resourceCulture);
            }
        }

        internal static string mode_armed {
            get {
                return ResourceManager.GetString("mode_armed", resourceCulture);
            }
        }

        internal static string mode_off_desc {
            get {
                return ResourceManager.GetString("mode_off_desc", resourceCulture);
            }
        }

        internal static string mode_active_desc {
            get {
                return ResourceManager.GetString("mode_active_desc", resourceCulture);
            }
        }

        internal static string mode_night_desc {
            get {
                return ResourceManager.GetString("mode_night_desc", resourceCulture);
            }
        }

        internal static string mode_armed_desc {
            get {
                return ResourceManager.GetString("mode_armed_desc", resourceCulture);
            }
        }

        internal static string mode_page_title {
            get {
                return ResourceManager.GetString("mode_page_title", resourceCulture);
            }
        }

        internal static string updated_mode {
            get {
                return ResourceManager.GetString("updated_mode", resourceCulture);
            }
        }

        internal static string owner {
            get {
                return ResourceManager.GetString("owner", resourceCulture);
            }
        }

        internal static string user {
            get {
                return ResourceManager.GetString("user", resourceCulture);
            }
        }

        internal static string timezone {
            get {
                return ResourceManager.GetString("timezone", resourceCulture);
            }
        }

        internal static string temperature {
            get {
                return ResourceManager.GetString("temperature", resourceCulture);
            }
        }

        internal static string f {
            get {
                return ResourceManager.GetString("f", resourceCulture);
            }
        }

        internal static string c {
            get {
                return ResourceManager.GetString("c", resourceCulture);
            }
        }

        internal static string temp_changed {
            get {
                return ResourceManager.GetString("temp_changed", resourceCulture);
            }
        }

        internal static string timezone_changed {
            get {
                return ResourceManager.GetString("timezone_changed", resourceCulture);
            }
        }

        internal static string gateway_info {
            get {
                return ResourceManager.GetString("gateway_info", resourceCulture);
            }
        }

        internal static string error_time {
            get {
                return ResourceManager.GetString("error_time", resourceCulture);
            }
        }

        internal static string error_temp {
            get {
                return ResourceManager.GetString("error_temp", resourceCulture);
            }
        }

        internal static string error_gateway {
            get {
                return ResourceManager.GetString("error_gateway", resourceCulture);
            }
        }

        internal static string error {
            get {
                return ResourceManager.GetString("error", resourceCulture);
            }
        }

        internal static string error_disinvite {
            get {
                return ResourceManager.GetString("error_disinvite", resourceCulture);
            }
        }

        internal static string user_disinvited {
            get {
                return ResourceManager.GetString("user_disinvited", resourceCulture);
            }
        }

        internal static string update_name {
            get {
                return ResourceManager.GetString("update_name", resourceCulture);
            }
        }

        internal static string update_location {
            get {
                return ResourceManager.GetString("update_location", resourceCulture);
            }
        }

        internal static string delet_user {
            get {
                return ResourceManager.GetString("delet_user", resourceCulture);
            }
        }

        internal static string delete {
            get {
                return ResourceManager.GetString("delete", resourceCulture);
            }
        }

        internal static string Watt {
            get {
                return ResourceManager.GetString("Watt", resourceCulture);
            }
        }

        internal static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }

        internal static string Service_Error {
            get {
                return ResourceManager.GetString("Service_Error", resourceCulture);
            }
        }

        internal static string Luminance_symbol {
            get {
                return ResourceManager.GetString("Luminance_symbol", resourceCulture);
            }
        }

        internal static string PressureUnit {
            get {
                return ResourceManager.GetString("PressureUnit", resourceCulture);
            }
        }

        internal static string location {
            get {
                return ResourceManager.GetString("location", resourceCulture);
            }
        }

        internal static string name {
            get {
                return ResourceManager.GetString("name", resourceCulture);
            }
        }

        internal static string image_changed {
            get {
                return ResourceManager.GetString("image_changed", resourceCulture);
            }
        }

        internal static string image_changed_error {
            get {
                return ResourceManager.GetString("image_changed_error", resourceCulture);
            }
        }

        internal static string edit_name {
            get {
                return ResourceManager.GetString("edit_name", resourceCulture);
            }
        }

        internal static string device_name_updated {
            get {
                return ResourceManager.GetString("device_name_updated", resourceCulture);
            }
        }

        internal static string save {
            get {
                return ResourceManager.GetString("save", resourceCulture);
            }
        }

        internal static string on_caps {
            get {
                return ResourceManager.GetString("on_caps", resourceCulture);
            }
        }

        internal static string off_caps {
            get {
                return ResourceManager.GetString("off_caps", resourceCulture);
            }
        }

        internal static string alert_caps {
            get {
                return ResourceManager.GetString("alert_caps", resourceCulture);
            }
        }

        internal static string open_caps {
            get {
                return ResourceManager.GetString("open_caps", resourceCulture);
            }
        }

        internal static string closed_caps {
            get {
                return ResourceManager.GetString("closed_caps", resourceCulture);
            }
        }

        internal static string motion_caps {
            get {
                return ResourceManager.GetString("motion_caps", resourceCulture);
            }
        }

        internal static string still_caps {
            get {
                return ResourceManager.GetString("still_caps", resourceCulture);
            }
        }

        internal static string locked_caps {
            get {
                return ResourceManager.GetString("locked_caps", resourceCulture);
            }
        }

        internal static string dim_level {
            get {
                return ResourceManager.GetString("dim_level", resourceCulture);
            }
        }

        internal static string temperature_string {
            get {
                return ResourceManager.GetString("temperature_string", resourceCulture);
            }
        }

        internal static string humidity {
            get {
                return ResourceManager.GetString("humidity", resourceCulture);
            }
        }

        internal static string power_consumption {
            get {
                return ResourceManager.GetString("power_consumption", resourceCulture);
            }
        }

        internal static string luminance {
            get {
                return ResourceManager.GetString("luminance", resourceCulture);
            }
        }

        internal static string air_pressure {
            get {
                return ResourceManager.GetString("air_pressure", resourceCulture);
            }
        }

        internal static string locked {
            get {
                return ResourceManager.GetString("locked", resourceCulture);
            }
        }

        internal static string unlocked {
            get {
                return ResourceManager.GetString("unlocked", resourceCulture);
            }
        }

        internal static string camera_stream {
            get {
                return ResourceManager.GetString("camera_stream", resourceCulture);
            }
        }

        internal static string watch {
            get {
                return ResourceManager.GetString("watch", resourceCulture);
            }
        }

        internal static string edit_rule {
            get {
                return ResourceManager.GetString("edit_rule", resourceCulture);
            }
        }

        internal static string enable {
            get {
                return ResourceManager.GetString("enable", resourceCulture);
            }
        }

        internal static string rulepage_rule_removed {
            get {
                return ResourceManager.GetString("rulepage_rule_removed", resourceCulture);
            }
        }

        internal static string rule_page_rule_remove_error {
            get {
                return ResourceManager.GetString("rule_page_rule_remove_error", resourceCulture);
            }
        }

        internal static string Celsius {
            get {
                return ResourceManager.GetString("Celsius", resourceCulture);
            }
        }

        internal static string Fahrenheit {
            get {
                return ResourceManager.GetString("Fahrenheit", resourceCulture);
            }
        }

        internal static string splash_logo_label {
            get {
                return ResourceManager.GetString("splash_logo_label", resourceCulture);
            }
        }

        internal static string splash_title_label {
            get {
                return ResourceManager.GetString("splash_title_label", resourceCulture);
            }
        }

        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }

        internal static string set_color {
            get {
                return ResourceManager.GetString("set_color", resourceCulture);
            }
        }

        internal static string multilevel_humidity {
            get {
                return ResourceManager.GetString("multilevel_humidity", resourceCulture);
            }
        }

        internal static string multilevel_luminance {
            get {
                return ResourceManager.GetString("multilevel_luminance", resourceCulture);
            }
        }

        internal static string multilevel_powerconsumption {
            get {
                return ResourceManager.GetString("multilevel_powerconsumption", resourceCulture);
            }
        }

        internal static string multilevel_temperature {
            get {
                return ResourceManager.GetString("multilevel_temperature", resourceCulture);
            }
        }

        internal static string thermostate_mode_cooling {
            get {
                return ResourceManager.GetString("thermostate_mode_cooling", resourceCulture);
            }
        }

        internal static string thermostate_mode_heating {
            get {
                return ResourceManager.GetString("thermostate_mode_heating", resourceCulture);
            }
        }

        internal static string thermostate_mode_off {
            get {
                return ResourceManager.GetString("thermostate_mode_off", resourceCulture);
            }
        }

        internal static string thermostate_mode_selection_title {
            get {
                return ResourceManager.GetString("thermostate_mode_selection_title", resourceCulture);
            }
        }

        internal static string thermostate_mode_title {
            get {
                return ResourceManager.GetString("thermostate_mode_title", resourceCulture);
            }
        }

        internal static string thermostate_temperature_selection_title {
            get {
                return ResourceManager.GetString("thermostate_temperature_selection_title", resourceCulture);
            }
        }

        internal static string thermostate_temperature_title {
            get {
                return ResourceManager.GetString("thermostate_temperature_title", resourceCulture);
            }
        }

        internal static string z_wave_notification_not_available {
            get {
                return ResourceManager.GetString("z_wave_notification_not_available", resourceCulture);
            }
        }

        internal static string z_wave_notification_title {
            get {
                return ResourceManager.GetString("z_wave_notification_title", resourceCulture);
            }
        }

        internal static string zwave_settings {
            get {
                return ResourceManager.GetString("zwave_settings", resourceCulture);
            }
        }

        internal static string zwave_learn_mode {
            get {
                return ResourceManager.GetString("zwave_learn_mode", resourceCulture);
            }
        }

        internal static string zwave_currently_active {
            get {
                return ResourceManager.GetString("zwave_currently_active", resourceCulture);
            }
        }

        internal static string zwave_activate {
            get {
                return ResourceManager.GetString("zwave_activate", resourceCulture);
            }
        }

        internal static string zwave_error {
            get {
                return ResourceManager.GetString("zwave_error", resourceCulture);
            }
        }

        internal static string zwave_learn_mode_error_message {
            get {
                return ResourceManager.GetString("zwave_learn_mode_error_message", resourceCulture);
            }
        }

        internal static string zwave_exclusion_mode_title {
            get {
                return ResourceManager.GetString("zwave_exclusion_mode_title", resourceCulture);
            }
        }

        internal static string zwave_exclusion_mode {
            get {
                return ResourceManager.GetString("zwave_exclusion_mode", resourceCulture);
            }
        }

        internal static string zwave_exclusion_mode_success_message {
            get {
                return ResourceManager.GetString("zwave_exclusion_mode_success_message", resourceCulture);
            }
        }

        internal static string zwave_exclusion_mode_error_message {
            get {
                return ResourceManager.GetString("zwave_exclusion_mode_error_message", resourceCulture);
            }
        }

        internal static string zwave_reset {
            get {
                return ResourceManager.GetString("zwave_reset", resourceCulture);
            }
        }

        internal static string zwave_reset_title {
            get {
                return ResourceManager.GetString("zwave_reset_title", resourceCulture);
            }
        }

        internal static string zwave_reset_message_title {
            get {
                return ResourceManager.GetString("zwave_reset_message_title", resourceCulture);
            }
        }

        internal static string zwave_reset_message {
            get {
                return ResourceManager.GetString("zwave_reset_message", resourceCulture);
            }
        }

        internal static string zwave_reset_error_message {
            get {
                return ResourceManager.GetString("zwave_reset_error_message", resourceCulture);
            }
        }

        internal static string zwave_request_keys {
            get {
                return ResourceManager.GetString("zwave_request_keys", resourceCulture);
            }
        }

        internal static string zwave_s2_2 {
            get {
                return ResourceManager.GetString("zwave_s2_2", resourceCulture);
            }
        }

        internal static string zwave_s2_1 {
            get {
                return ResourceManager.GetString("zwave_s2_1", resourceCulture);
            }
        }

        internal static string zwave_s2_0 {
            get {
                return ResourceManager.GetString("zwave_s2_0", resourceCulture);
            }
        }

        internal static string zwave_s0 {
            get {
                return ResourceManager.GetString("zwave_s0", resourceCulture);
            }
        }

        internal static string zwave_joining_device_key_message {
            get {
                return ResourceManager.GetString("zwave_joining_device_key_message", resourceCulture);
            }
        }

        internal static string zwave_csa_message {
            get {
                return ResourceManager.GetString("zwave_csa_message", resourceCulture);
            }
        }

        internal static string zwave_repk_error_message {
            get {
                return ResourceManager.GetString("zwave_repk_error_message", resourceCulture);
            }
        }

        internal static string zwave_dsk_display_message {
            get {
                return ResourceManager.GetString("zwave_dsk_display_message", resourceCulture);
            }
        }

        internal static string zwave_dsk_display_message_title {
            get {
                return ResourceManager.GetString("zwave_dsk_display_message_title", resourceCulture);
            }
        }

        internal static string zwave_dsk_error_message {
            get {
                return ResourceManager.GetString("zwave_dsk_error_message", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_error_message {
            get {
                return ResourceManager.GetString("z_wave_device_replace_error_message", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_ok {
            get {
                return ResourceManager.GetString("z_wave_device_replace_ok", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_status_close {
            get {
                return ResourceManager.GetString("z_wave_device_replace_status_close", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_status_ok_message {
            get {
                return ResourceManager.GetString("z_wave_device_replace_status_ok_message", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_success_msg {
            get {
                return ResourceManager.GetString("z_wave_device_replace_success_msg", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_title {
            get {
                return ResourceManager.GetString("z_wave_device_replace_title", resourceCulture);
            }
        }

        internal static string z_wave_replace_device_found {
            get {
                return ResourceManager.GetString("z_wave_replace_device_found", resourceCulture);
            }
        }

        internal static string z_wave_replcae_device_message_instruction {
            get {
                return ResourceManager.GetString("z_wave_replcae_device_message_instruction", resourceCulture);
            }
        }

        internal static string z_wave_exclusion_mode_active {
            get {
                return ResourceManager.GetString("z_wave_exclusion_mode_active", resourceCulture);
            }
        }

        internal static string z_wave_force_remove {
            get {
                return ResourceManager.GetString("z_wave_force_remove", resourceCulture);
            }
        }

        internal static string z_wave_remove_force_exclusion_msg {
            get {
                return ResourceManager.GetString("z_wave_remove_force_exclusion_msg", resourceCulture);
            }
        }

        internal static string z_wave_remove_instruction {
            get {
                return ResourceManager.GetString("z_wave_remove_instruction", resourceCulture);
            }
        }

        internal static string z_wave_remove_message {
            get {
                return ResourceManager.GetString("z_wave_remove_message", resourceCulture);
            }
        }

        internal static string z_wave_remove_title {
            get {
                return ResourceManager.GetString("z_wave_remove_title", resourceCulture);
            }
        }

        internal static string z_wave_forced_remove_error_msg {
            get {
                return ResourceManager.GetString("z_wave_forced_remove_error_msg", resourceCulture);
            }
        }

        internal static string z_wave_forced_remove_msg {
            get {
                return ResourceManager.GetString("z_wave_forced_remove_msg", resourceCulture);
            }
        }

        internal static string z_wave_remove_ok {
            get {
                return ResourceManager.GetString("z_wave_remove_ok", resourceCulture);
            }
        }

        internal static string z_wave_remove_success {
            get {
                return ResourceManager.GetString("z_wave_remove_success", resourceCulture);
            }
        }

        internal static string z_wave_force_remove_cancel {
            get {
                return ResourceManager.GetString("z_wave_force_remove_cancel", resourceCulture);
            }
        }

        internal static string z_wave_replace {
            get {
                return ResourceManager.GetString("z_wave_replace", resourceCulture);
            }
        }

        internal static string z_wave_replace_device_confirm {
            get {
                return ResourceManager.GetString("z_wave_replace_device_confirm", resourceCulture);
            }
        }

        internal static string ping_message_battery_device {
            get {
                return ResourceManager.GetString("ping_message_battery_device", resourceCulture);
            }
        }

        internal static string z_wave_waiting_for_force_remove {
            get {
                return ResourceManager.GetString("z_wave_waiting_for_force_remove", resourceCulture);
            }
        }

        internal static string groups {
            get {
                return ResourceManager.GetString("groups", resourceCulture);
            }
        }

        internal static string select_groups {
            get {
                return ResourceManager.GetString("select_groups", resourceCulture);
            }
        }

        internal static string select_groups_title {
            get {
                return ResourceManager.GetString("select_groups_title", resourceCulture);
            }
        }

        internal static string select_devices_for_groups {
            get {
                return ResourceManager.GetString("select_devices_for_groups", resourceCulture);
            }
        }

        internal static string select_devices_title {
            get {
                return ResourceManager.GetString("select_devices_title", resourceCulture);
            }
        }

        internal static string dc_entertainment_text {
            get {
                return ResourceManager.GetString("dc_entertainment_text", resourceCulture);
            }
        }

        internal static string dc_network_text {
            get {
                return ResourceManager.GetString("dc_network_text", resourceCulture);
            }
        }

        internal static string rc_doors_windows {
            get {
                return ResourceManager.GetString("rc_doors_windows", resourceCulture);
            }
        }

        internal static string rc_keyfob {
            get {
                return ResourceManager.GetString("rc_keyfob", resourceCulture);
            }
        }

        internal static string rc_lights_switches {
            get {
                return ResourceManager.GetString("rc_lights_switches", resourceCulture);
            }
        }

        internal static string rc_temp_humid {
            get {
                return ResourceManager.GetString("rc_temp_humid", resourceCulture);
            }
        }

        internal static string rc_water {
            get {
                return ResourceManager.GetString("rc_water", resourceCulture);
            }
        }

        internal static string alerts_details_error_message {
            get {
                return ResourceManager.GetString("alerts_details_error_message", resourceCulture);
            }
        }

        internal static string graph_page_error_message {
            get {
                return ResourceManager.GetString("graph_page_error_message", resourceCulture);
            }
        }

        internal static string hub_category_title {
            get {
                return ResourceManager.GetString("hub_category_title", resourceCulture);
            }
        }

        internal static string delete_user_dialog_message {
            get {
                return ResourceManager.GetString("delete_user_dialog_message", resourceCulture);
            }
        }

        internal static string history_page_rule_text {
            get {
                return ResourceManager.GetString("history_page_rule_text", resourceCulture);
            }
        }

        internal static string camera_stream_error {
            get {
                return ResourceManager.GetString("camera_stream_error", resourceCulture);
            }
        }

        internal static string missing_device {
            get {
                return ResourceManager.GetString("missing_device", resourceCulture);
            }
        }

        internal static string alexa_actions_001_body {
            get {
                return ResourceManager.GetString("alexa_actions_001_body", resourceCulture);
            }
        }

        internal static string alexa_actions_001_title {
            get {
                return ResourceManager.GetString("alexa_actions_001_title", resourceCulture);
            }
        }

        internal static string alexa_read_001_body {
            get {
                return ResourceManager.GetString("alexa_read_001_body", resourceCulture);
            }
        }

        internal static string alexa_read_001_title {
            get {
                return ResourceManager.GetString("alexa_read_001_title", resourceCulture);
            }
        }

        internal static string alexa_turn_off_bedroom_001_body {
            get {
                return ResourceManager.GetString("alexa_turn_off_bedroom_001_body", resourceCulture);
            }
        }

        internal static string alexa_turn_off_bedroom_001_title {
            get {
                return ResourceManager.GetString("alexa_turn_off_bedroom_001_title", resourceCulture);
            }
        }

        internal static string ar_alarm_close {
            get {
                return ResourceManager.GetString("ar_alarm_close", resourceCulture);
            }
        }

        internal static string ar_alarm_off {
            get {
                return ResourceManager.GetString("ar_alarm_off", resourceCulture);
            }
        }

        internal static string ar_alarm2_off {
            get {
                return ResourceManager.GetString("ar_alarm2_off", resourceCulture);
            }
        }

        internal static string ar_alarm_off_motion {
            get {
                return ResourceManager.GetString("ar_alarm_off_motion", resourceCulture);
            }
        }

        internal static string ar_alarm_off_water {
            get {
                return ResourceManager.GetString("ar_alarm_off_water", resourceCulture);
            }
        }

        internal static string ar_alarm_on {
            get {
                return ResourceManager.GetString("ar_alarm_on", resourceCulture);
            }
        }

        internal static string ar_alarm2_on {
            get {
                return ResourceManager.GetString("ar_alarm2_on", resourceCulture);
            }
        }

        internal static string ar_alarm_on_motion {
            get {
                return ResourceManager.GetString("ar_alarm_on_motion", resourceCulture);
            }
        }

        internal static string ar_alarm_on_water {
            get {
                return ResourceManager.GetString("ar_alarm_on_water", resourceCulture);
            }
        }

        internal static string ar_alarm_open {
            get {
                return ResourceManager.GetString("ar_alarm_open", resourceCulture);
            }
        }

        internal static string ar_changed_color {
            get {
                return ResourceManager.GetString("ar_changed_color", resourceCulture);
            }
        }

        internal static string ar_changed_mode {
            get {
                return ResourceManager.GetString("ar_changed_mode", resourceCulture);
            }
        }

        internal static string ar_humidity_report {
            get {
                return ResourceManager.GetString("ar_humidity_report", resourceCulture);
            }
        }

        internal static string ar_reachable_false {
            get {
                return ResourceManager.GetString("ar_reachable_false", resourceCulture);
            }
        }

        internal static string ar_reachable_good {
            get {
                return ResourceManager.GetString("ar_reachable_good", resourceCulture);
            }
        }

        internal static string ar_reachable_low {
            get {
                return ResourceManager.GetString("ar_reachable_low", resourceCulture);
            }
        }

        internal static string ar_reachable_true {
            get {
                return ResourceManager.GetString("ar_reachable_true", resourceCulture);
            }
        }

        internal static string ar_reported_airpressure {
            get {
                return ResourceManager.GetString("ar_reported_airpressure", resourceCulture);
            }
        }

        internal static string ar_reported_co {
            get {
                return ResourceManager.GetString("ar_reported_co", resourceCulture);
            }
        }

        internal static string ar_reported_luminance {
            get {
                return ResourceManager.GetString("ar_reported_luminance", resourceCulture);
            }
        }

        internal static string ar_reported_overall_power {
            get {
                return ResourceManager.GetString("ar_reported_overall_power", resourceCulture);
            }
        }

        internal static string ar_reported_power {
            get {
                return ResourceManager.GetString("ar_reported_power", resourceCulture);
            }
        }

        internal static string ar_reported_temperature {
            get {
                return ResourceManager.GetString("ar_reported_temperature", resourceCulture);
            }
        }

        internal static string ar_started_streaming {
            get {
                return ResourceManager.GetString("ar_started_streaming", resourceCulture);
            }
        }

        internal static string ar_stopped_streaming {
            get {
                return ResourceManager.GetString("ar_stopped_streaming", resourceCulture);
            }
        }

        internal static string ar_was_pressed {
            get {
                return ResourceManager.GetString("ar_was_pressed", resourceCulture);
            }
        }

        internal static string ar_was_switched_off {
            get {
                return ResourceManager.GetString("ar_was_switched_off", resourceCulture);
            }
        }

        internal static string ar_was_switched_on {
            get {
                return ResourceManager.GetString("ar_was_switched_on", resourceCulture);
            }
        }

        internal static string ar_was_turned_off {
            get {
                return ResourceManager.GetString("ar_was_turned_off", resourceCulture);
            }
        }

        internal static string ar_was_turned_on {
            get {
                return ResourceManager.GetString("ar_was_turned_on", resourceCulture);
            }
        }

        internal static string blink_light_if_switch_is_off_001_body {
            get {
                return ResourceManager.GetString("blink_light_if_switch_is_off_001_body", resourceCulture);
            }
        }

        internal static string blink_light_if_switch_is_off_001_title {
            get {
                return ResourceManager.GetString("blink_light_if_switch_is_off_001_title", resourceCulture);
            }
        }

        internal static string blink_light_if_switch_is_on_001_body {
            get {
                return ResourceManager.GetString("blink_light_if_switch_is_on_001_body", resourceCulture);
            }
        }

        internal static string blink_light_if_switch_is_on_001_title {
            get {
                return ResourceManager.GetString("blink_light_if_switch_is_on_001_title", resourceCulture);
            }
        }

        internal static string BTN1_body {
            get {
                return ResourceManager.GetString("BTN1_body", resourceCulture);
            }
        }

        internal static string BTN1_title {
            get {
                return ResourceManager.GetString("BTN1_title", resourceCulture);
            }
        }

        internal static string BTN2_body {
            get {
                return ResourceManager.GetString("BTN2_body", resourceCulture);
            }
        }

        internal static string BTN2_title {
            get {
                return ResourceManager.GetString("BTN2_title", resourceCulture);
            }
        }

        internal static string DW1_body {
            get {
                return ResourceManager.GetString("DW1_body", resourceCulture);
            }
        }

        internal static string DW1_title {
            get {
                return ResourceManager.GetString("DW1_title", resourceCulture);
            }
        }

        internal static string DW2_body {
            get {
                return ResourceManager.GetString("DW2_body", resourceCulture);
            }
        }

        internal static string DW2_title {
            get {
                return ResourceManager.GetString("DW2_title", resourceCulture);
            }
        }

        internal static string DW3_body {
            get {
                return ResourceManager.GetString("DW3_body", resourceCulture);
            }
        }

        internal static string DW3_title {
            get {
                return ResourceManager.GetString("DW3_title", resourceCulture);
            }
        }

        internal static string E1_body {
            get {
                return ResourceManager.GetString("E1_body", resourceCulture);
            }
        }

        internal static string E1_title {
            get {
                return ResourceManager.GetString("E1_title", resourceCulture);
            }
        }

        internal static string FOB1_body {
            get {
                return ResourceManager.GetString("FOB1_body", resourceCulture);
            }
        }

        internal static string FOB1_title {
            get {
                return ResourceManager.GetString("FOB1_title", resourceCulture);
            }
        }

        internal static string FOB2_body {
            get {
                return ResourceManager.GetString("FOB2_body", resourceCulture);
            }
        }

        internal static string FOB2_title {
            get {
                return ResourceManager.GetString("FOB2_title", resourceCulture);
            }
        }

        internal static string LS1_body {
            get {
                return ResourceManager.GetString("LS1_body", resourceCulture);
            }
        }

        internal static string LS1_title {
            get {
                return ResourceManager.GetString("LS1_title", resourceCulture);
            }
        }

        internal static string momit_relay_state {
            get {
                return ResourceManager.GetString("momit_relay_state", resourceCulture);
            }
        }

        internal static string momit_relay_state_cooling {
            get {
                return ResourceManager.GetString("momit_relay_state_cooling", resourceCulture);
            }
        }

        internal static string momit_relay_state_heating {
            get {
                return ResourceManager.GetString("momit_relay_state_heating", resourceCulture);
            }
        }

        internal static string momit_state {
            get {
                return ResourceManager.GetString("momit_state", resourceCulture);
            }
        }

        internal static string momit_state_manual {
            get {
                return ResourceManager.GetString("momit_state_manual", resourceCulture);
            }
        }

        internal static string momit_state_off {
            get {
                return ResourceManager.GetString("momit_state_off", resourceCulture);
            }
        }

        internal static string momit_state_schedule {
            get {
                return ResourceManager.GetString("momit_state_schedule", resourceCulture);
            }
        }

        internal static string momit_temperature {
            get {
                return ResourceManager.GetString("momit_temperature", resourceCulture);
            }
        }

        internal static string msg_if_button_is_pressed_001_body {
            get {
                return ResourceManager.GetString("msg_if_button_is_pressed_001_body", resourceCulture);
            }
        }

        internal static string msg_if_button_is_pressed_001_title {
            get {
                return ResourceManager.GetString("msg_if_button_is_pressed_001_title", resourceCulture);
            }
        }

        internal static string msg_if_button_is_pressed_002_body {
            get {
                return ResourceManager.GetString("msg_if_button_is_pressed_002_body", resourceCulture);
            }
        }

        internal static string msg_if_button_is_pressed_002_title {
            get {
                return ResourceManager.GetString("msg_if_button_is_pressed_002_title", resourceCulture);
            }
        }

        internal static string off_device_if_button_is_off_001_body {
            get {
                return ResourceManager.GetString("off_device_if_button_is_off_001_body", resourceCulture);
            }
        }

        internal static string off_device_if_button_is_off_001_title {
            get {
                return ResourceManager.GetString("off_device_if_button_is_off_001_title", resourceCulture);
            }
        }

        internal static string on_device_if_button_is_on_001_body {
            get {
                return ResourceManager.GetString("on_device_if_button_is_on_001_body", resourceCulture);
            }
        }

        internal static string on_device_if_button_is_on_001_title {
            get {
                return ResourceManager.GetString("on_device_if_button_is_on_001_title", resourceCulture);
            }
        }

        internal static string s_msg_and_record_one_snapshot_if_device_on_001_body {
            get {
                return ResourceManager.GetString("s_msg_and_record_one_snapshot_if_device_on_001_body", resourceCulture);
            }
        }

        internal static string s_msg_and_record_one_snapshot_if_device_on_001_title {
            get {
                return ResourceManager.GetString("s_msg_and_record_one_snapshot_if_device_on_001_title", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_device_on_001_body {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_device_on_001_body", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_device_on_001_title {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_device_on_001_title", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_motion_001_body {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_motion_001_body", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_motion_001_title {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_motion_001_title", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_water_001_body {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_water_001_body", resourceCulture);
            }
        }

        internal static string s_msg_and_record_snapshot_if_water_001_title {
            get {
                return ResourceManager.GetString("s_msg_and_record_snapshot_if_water_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_closed_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_contact_closed_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_closed_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_contact_closed_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_open_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_contact_open_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_open_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_contact_open_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_open_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_contact_open_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_contact_open_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_contact_open_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_co_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_co_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_co_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_co_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_device_off_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_device_off_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_device_off_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_device_off_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_device_on_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_device_on_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_device_on_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_device_on_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_locked_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_locked_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_locked_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_locked_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_unlocked_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_unlocked_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_unlocked_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_unlocked_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_unlocked_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_unlocked_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_doorlock_unlocked_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_doorlock_unlocked_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_hum_higher_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_hum_higher_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_hum_higher_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_hum_higher_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_hum_lower_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_hum_lower_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_hum_lower_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_hum_lower_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_keyfob_home_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_keyfob_home_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_keyfob_home_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_keyfob_home_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_keyfob_pressed_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_keyfob_pressed_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_keyfob_pressed_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_keyfob_pressed_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_motion_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_motion_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_motion_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_motion_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_no_motion_longer_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_no_motion_longer_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_no_motion_longer_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_no_motion_longer_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_smoke_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_smoke_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_smoke_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_smoke_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_higher_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_temp_higher_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_higher_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_temp_higher_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_lower_and_hum_higher_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_temp_lower_and_hum_higher_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_lower_and_hum_higher_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_temp_lower_and_hum_higher_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_lower_than_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_temp_lower_than_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_temp_lower_than_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_temp_lower_than_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_water_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_water_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_water_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_water_001_title", resourceCulture);
            }
        }

        internal static string TH1_body {
            get {
                return ResourceManager.GetString("TH1_body", resourceCulture);
            }
        }

        internal static string TH1_title {
            get {
                return ResourceManager.GetString("TH1_title", resourceCulture);
            }
        }

        internal static string TH2_body {
            get {
                return ResourceManager.GetString("TH2_body", resourceCulture);
            }
        }

        internal static string TH2_title {
            get {
                return ResourceManager.GetString("TH2_title", resourceCulture);
            }
        }

        internal static string TH3_body {
            get {
                return ResourceManager.GetString("TH3_body", resourceCulture);
            }
        }

        internal static string TH3_title {
            get {
                return ResourceManager.GetString("TH3_title", resourceCulture);
            }
        }

        internal static string TH4_body {
            get {
                return ResourceManager.GetString("TH4_body", resourceCulture);
            }
        }

        internal static string TH4_title {
            get {
                return ResourceManager.GetString("TH4_title", resourceCulture);
            }
        }

        internal static string toggle_device_if_keyfob_pressed_001_body {
            get {
                return ResourceManager.GetString("toggle_device_if_keyfob_pressed_001_body", resourceCulture);
            }
        }

        internal static string toggle_device_if_keyfob_pressed_001_title {
            get {
                return ResourceManager.GetString("toggle_device_if_keyfob_pressed_001_title", resourceCulture);
            }
        }

        internal static string toggle_device_if_keyfob_pressed_002_body {
            get {
                return ResourceManager.GetString("toggle_device_if_keyfob_pressed_002_body", resourceCulture);
            }
        }

        internal static string toggle_device_if_keyfob_pressed_002_title {
            get {
                return ResourceManager.GetString("toggle_device_if_keyfob_pressed_002_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_contact_closed_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_contact_closed_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_contact_closed_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_contact_closed_001_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_contact_open_longer_than_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_contact_open_longer_than_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_contact_open_longer_than_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_contact_open_longer_than_001_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_no_motion_longer_than_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_no_motion_longer_than_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_no_motion_longer_than_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_no_motion_longer_than_001_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_on_longer_than_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_on_longer_than_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_on_longer_than_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_on_longer_than_001_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_higher_than_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_higher_than_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_higher_than_001_pilot_body {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_higher_than_001_pilot_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_higher_than_001_pilot_title {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_higher_than_001_pilot_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_higher_than_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_higher_than_001_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_lower_than_001_body {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_lower_than_001_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_lower_than_001_pilot_body {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_lower_than_001_pilot_body", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_lower_than_001_pilot_title {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_lower_than_001_pilot_title", resourceCulture);
            }
        }

        internal static string t_off_device_if_temp_lower_than_001_title {
            get {
                return ResourceManager.GetString("t_off_device_if_temp_lower_than_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_contact_open_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_contact_open_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_contact_open_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_contact_open_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_motion_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_motion_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_motion_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_motion_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_off_longer_than_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_off_longer_than_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_off_longer_than_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_off_longer_than_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_higher_than_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_higher_than_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_higher_than_001_pilot_body {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_higher_than_001_pilot_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_higher_than_001_pilot_title {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_higher_than_001_pilot_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_higher_than_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_higher_than_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_lower_than_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_lower_than_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_lower_than_001_pilot_body {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_lower_than_001_pilot_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_lower_than_001_pilot_title {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_lower_than_001_pilot_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_temp_lower_than_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_temp_lower_than_001_title", resourceCulture);
            }
        }

        internal static string t_on_lights_if_contact_open_001_body {
            get {
                return ResourceManager.GetString("t_on_lights_if_contact_open_001_body", resourceCulture);
            }
        }

        internal static string t_on_lights_if_contact_open_001_title {
            get {
                return ResourceManager.GetString("t_on_lights_if_contact_open_001_title", resourceCulture);
            }
        }

        internal static string t_on_siren_if_contact_open_001_body {
            get {
                return ResourceManager.GetString("t_on_siren_if_contact_open_001_body", resourceCulture);
            }
        }

        internal static string t_on_siren_if_contact_open_001_title {
            get {
                return ResourceManager.GetString("t_on_siren_if_contact_open_001_title", resourceCulture);
            }
        }

        internal static string W1_body {
            get {
                return ResourceManager.GetString("W1_body", resourceCulture);
            }
        }

        internal static string W1_title {
            get {
                return ResourceManager.GetString("W1_title", resourceCulture);
            }
        }

        internal static string change_mode_if_keyfob_pressed_001_body {
            get {
                return ResourceManager.GetString("change_mode_if_keyfob_pressed_001_body", resourceCulture);
            }
        }

        internal static string change_mode_if_keyfob_pressed_001_title {
            get {
                return ResourceManager.GetString("change_mode_if_keyfob_pressed_001_title", resourceCulture);
            }
        }

        internal static string t_on_device_if_illuminance_lower_than_and_motion_001_body {
            get {
                return ResourceManager.GetString("t_on_device_if_illuminance_lower_than_and_motion_001_body", resourceCulture);
            }
        }

        internal static string t_on_device_if_illuminance_lower_than_and_motion_001_title {
            get {
                return ResourceManager.GetString("t_on_device_if_illuminance_lower_than_and_motion_001_title", resourceCulture);
            }
        }

        internal static string set_thermostat_if_contact_opened_001_body {
            get {
                return ResourceManager.GetString("set_thermostat_if_contact_opened_001_body", resourceCulture);
            }
        }

        internal static string set_thermostat_if_contact_opened_001_title {
            get {
                return ResourceManager.GetString("set_thermostat_if_contact_opened_001_title", resourceCulture);
            }
        }

        internal static string set_thermostat_if_contact_closed_001_body {
            get {
                return ResourceManager.GetString("set_thermostat_if_contact_closed_001_body", resourceCulture);
            }
        }

        internal static string set_thermostat_if_contact_closed_001_title {
            get {
                return ResourceManager.GetString("set_thermostat_if_contact_closed_001_title", resourceCulture);
            }
        }

        internal static string s_msg_if_co_value_001_body {
            get {
                return ResourceManager.GetString("s_msg_if_co_value_001_body", resourceCulture);
            }
        }

        internal static string s_msg_if_co_value_001_title {
            get {
                return ResourceManager.GetString("s_msg_if_co_value_001_title", resourceCulture);
            }
        }

        internal static string t_on_siren_if_button_pressed_001_body {
            get {
                return ResourceManager.GetString("t_on_siren_if_button_pressed_001_body", resourceCulture);
            }
        }

        internal static string t_on_siren_if_button_pressed_001_title {
            get {
                return ResourceManager.GetString("t_on_siren_if_button_pressed_001_title", resourceCulture);
            }
        }

        internal static string t_off_siren_if_button_pressed_001_body {
            get {
                return ResourceManager.GetString("t_off_siren_if_button_pressed_001_body", resourceCulture);
            }
        }

        internal static string t_off_siren_if_button_pressed_001_title {
            get {
                return ResourceManager.GetString("t_off_siren_if_button_pressed_001_title", resourceCulture);
            }
        }

        internal static string connection_error {
            get {
                return ResourceManager.GetString("connection_error", resourceCulture);
            }
        }

        internal static string toast_missing_rule_params {
            get {
                return ResourceManager.GetString("toast_missing_rule_params", resourceCulture);
            }
        }

        internal static string add_gateway_help_button {
            get {
                return ResourceManager.GetString("add_gateway_help_button", resourceCulture);
            }
        }

        internal static string add_gateway_help_page_title {
            get {
                return ResourceManager.GetString("add_gateway_help_page_title", resourceCulture);
            }
        }

        internal static string device_details_deactivated {
            get {
                return ResourceManager.GetString("device_details_deactivated", resourceCulture);
            }
        }

        internal static string device_details_activated {
            get {
                return ResourceManager.GetString("device_details_activated", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_add_error {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_add_error", resourceCulture);
            }
        }

        internal static string add_rule_device_home_page_list_view_device_add_success {
            get {
                return ResourceManager.GetString("add_rule_device_home_page_list_view_device_add_success", resourceCulture);
            }
        }

        internal static string zwave_learn_mode_error_msg_when_error_code_received {
            get {
                return ResourceManager.GetString("zwave_learn_mode_error_msg_when_error_code_received", resourceCulture);
            }
        }

        internal static string device_details_off_text {
            get {
                return ResourceManager.GetString("device_details_off_text", resourceCulture);
            }
        }

        internal static string device_details_on_text {
            get {
                return ResourceManager.GetString("device_details_on_text", resourceCulture);
            }
        }

        internal static string toast_missing_smart_mode_check {
            get {
                return ResourceManager.GetString("toast_missing_smart_mode_check", resourceCulture);
            }
        }

        internal static string zwn_1_0 {
            get {
                return ResourceManager.GetString("zwn_1_0", resourceCulture);
            }
        }

        internal static string zwn_1_1 {
            get {
                return ResourceManager.GetString("zwn_1_1", resourceCulture);
            }
        }

        internal static string zwn_1_2 {
            get {
                return ResourceManager.GetString("zwn_1_2", resourceCulture);
            }
        }

        internal static string zwn_1_3 {
            get {
                return ResourceManager.GetString("zwn_1_3", resourceCulture);
            }
        }

        internal static string zwn_1_6 {
            get {
                return ResourceManager.GetString("zwn_1_6", resourceCulture);
            }
        }

        internal static string zwn_1_4 {
            get {
                return ResourceManager.GetString("zwn_1_4", resourceCulture);
            }
        }

        internal static string zwn_1_5 {
            get {
                return ResourceManager.GetString("zwn_1_5", resourceCulture);
            }
        }

        internal static string zwn_1_7 {
            get {
                return ResourceManager.GetString("zwn_1_7", resourceCulture);
            }
        }

        internal static string zwn_1_8 {
            get {
                return ResourceManager.GetString("zwn_1_8", resourceCulture);
            }
        }

        internal static string zwn_1_254 {
            get {
                return ResourceManager.GetString("zwn_1_254", resourceCulture);
            }
        }

        internal static string zwn_2_0 {
            get {
                return ResourceManager.GetString("zwn_2_0", resourceCulture);
            }
        }

        internal static string zwn_2_1 {
            get {
                return ResourceManager.GetString("zwn_2_1", resourceCulture);
            }
        }

        internal static string zwn_2_2 {
            get {
                return ResourceManager.GetString("zwn_2_2", resourceCulture);
            }
        }

        internal static string zwn_2_3 {
            get {
                return ResourceManager.GetString("zwn_2_3", resourceCulture);
            }
        }

        internal static string zwn_2_4 {
            get {
                return ResourceManager.GetString("zwn_2_4", resourceCulture);
            }
        }

        internal static string zwn_2_5 {
            get {
                return ResourceManager.GetString("zwn_2_5", resourceCulture);
            }
        }

        internal static string zwn_2_6 {
            get {
                return ResourceManager.GetString("zwn_2_6", resourceCulture);
            }
        }

        internal static string zwn_2_7 {
            get {
                return ResourceManager.GetString("zwn_2_7", resourceCulture);
            }
        }

        internal static string zwn_2_254 {
            get {
                return ResourceManager.GetString("zwn_2_254", resourceCulture);
            }
        }

        internal static string zwn_3_0 {
            get {
                return ResourceManager.GetString("zwn_3_0", resourceCulture);
            }
        }

        internal static string zwn_3_1 {
            get {
                return ResourceManager.GetString("zwn_3_1", resourceCulture);
            }
        }

        internal static string zwn_3_2 {
            get {
                return ResourceManager.GetString("zwn_3_2", resourceCulture);
            }
        }

        internal static string zwn_3_3 {
            get {
                return ResourceManager.GetString("zwn_3_3", resourceCulture);
            }
        }

        internal static string zwn_3_4 {
            get {
                return ResourceManager.GetString("zwn_3_4", resourceCulture);
            }
        }

        internal static string zwn_3_5 {
            get {
                return ResourceManager.GetString("zwn_3_5", resourceCulture);
            }
        }

        internal static string zwn_3_6 {
            get {
                return ResourceManager.GetString("zwn_3_6", resourceCulture);
            }
        }

        internal static string zwn_3_7 {
            get {
                return ResourceManager.GetString("zwn_3_7", resourceCulture);
            }
        }

        internal static string zwn_3_254 {
            get {
                return ResourceManager.GetString("zwn_3_254", resourceCulture);
            }
        }

        internal static string zwn_4_0 {
            get {
                return ResourceManager.GetString("zwn_4_0", resourceCulture);
            }
        }

        internal static string zwn_4_1 {
            get {
                return ResourceManager.GetString("zwn_4_1", resourceCulture);
            }
        }

        internal static string zwn_4_2 {
            get {
                return ResourceManager.GetString("zwn_4_2", resourceCulture);
            }
        }

        internal static string zwn_4_5 {
            get {
                return ResourceManager.GetString("zwn_4_5", resourceCulture);
            }
        }

        internal static string zwn_4_6 {
            get {
                return ResourceManager.GetString("zwn_4_6", resourceCulture);
            }
        }

        internal static string zwn_4_3 {
            get {
                return ResourceManager.GetString("zwn_4_3", resourceCulture);
            }
        }

        internal static string zwn_4_4 {
            get {
                return ResourceManager.GetString("zwn_4_4", resourceCulture);
            }
        }

        internal static string zwn_4_12 {
            get {
                return ResourceManager.GetString("zwn_4_12", resourceCulture);
            }
        }

        internal static string zwn_4_13 {
            get {
                return ResourceManager.GetString("zwn_4_13", resourceCulture);
            }
        }

        internal static string zwn_4_7 {
            get {
                return ResourceManager.GetString("zwn_4_7", resourceCulture);
            }
        }

        internal static string zwn_4_9 {
            get {
                return ResourceManager.GetString("zwn_4_9", resourceCulture);
            }
        }

        internal static string zwn_4_8 {
            get {
                return ResourceManager.GetString("zwn_4_8", resourceCulture);
            }
        }

        internal static string zwn_4_10 {
            get {
                return ResourceManager.GetString("zwn_4_10", resourceCulture);
            }
        }

        internal static string zwn_4_11 {
            get {
                return ResourceManager.GetString("zwn_4_11", resourceCulture);
            }
        }

        internal static string zwn_4_254 {
            get {
                return ResourceManager.GetString("zwn_4_254", resourceCulture);
            }
        }

        internal static string zwn_5_0 {
            get {
                return ResourceManager.GetString("zwn_5_0", resourceCulture);
            }
        }

        internal static string zwn_5_1 {
            get {
                return ResourceManager.GetString("zwn_5_1", resourceCulture);
            }
        }

        internal static string zwn_5_2 {
            get {
                return ResourceManager.GetString("zwn_5_2", resourceCulture);
            }
        }

        internal static string zwn_5_3 {
            get {
                return ResourceManager.GetString("zwn_5_3", resourceCulture);
            }
        }

        internal static string zwn_5_4 {
            get {
                return ResourceManager.GetString("zwn_5_4", resourceCulture);
            }
        }

        internal static string zwn_5_5 {
            get {
                return ResourceManager.GetString("zwn_5_5", resourceCulture);
            }
        }

        internal static string zwn_5_6 {
            get {
                return ResourceManager.GetString("zwn_5_6", resourceCulture);
            }
        }

        internal static string zwn_5_7 {
            get {
                return ResourceManager.GetString("zwn_5_7", resourceCulture);
            }
        }

        internal static string zwn_5_8 {
            get {
                return ResourceManager.GetString("zwn_5_8", resourceCulture);
            }
        }

        internal static string zwn_5_9 {
            get {
                return ResourceManager.GetString("zwn_5_9", resourceCulture);
            }
        }

        internal static string zwn_5_10 {
            get {
                return ResourceManager.GetString("zwn_5_10", resourceCulture);
            }
        }

        internal static string zwn_5_11 {
            get {
                return ResourceManager.GetString("zwn_5_11", resourceCulture);
            }
        }

        internal static string zwn_5_254 {
            get {
                return ResourceManager.GetString("zwn_5_254", resourceCulture);
            }
        }

        internal static string zwn_6_0 {
            get {
                return ResourceManager.GetString("zwn_6_0", resourceCulture);
            }
        }

        internal static string zwn_6_1 {
            get {
                return ResourceManager.GetString("zwn_6_1", resourceCulture);
            }
        }

        internal static string zwn_6_2 {
            get {
                return ResourceManager.GetString("zwn_6_2", resourceCulture);
            }
        }

        internal static string zwn_6_3 {
            get {
                return ResourceManager.GetString("zwn_6_3", resourceCulture);
            }
        }

        internal static string zwn_6_4 {
            get {
                return ResourceManager.GetString("zwn_6_4", resourceCulture);
            }
        }

        internal static string zwn_6_5 {
            get {
                return ResourceManager.GetString("zwn_6_5", resourceCulture);
            }
        }

        internal static string zwn_6_6 {
            get {
                return ResourceManager.GetString("zwn_6_6", resourceCulture);
            }
        }

        internal static string zwn_6_7 {
            get {
                return ResourceManager.GetString("zwn_6_7", resourceCulture);
            }
        }

        internal static string zwn_6_8 {
            get {
                return ResourceManager.GetString("zwn_6_8", resourceCulture);
            }
        }

        internal static string zwn_6_9 {
            get {
                return ResourceManager.GetString("zwn_6_9", resourceCulture);
            }
        }

        internal static string zwn_6_10 {
            get {
                return ResourceManager.GetString("zwn_6_10", resourceCulture);
            }
        }

        internal static string zwn_6_11 {
            get {
                return ResourceManager.GetString("zwn_6_11", resourceCulture);
            }
        }

        internal static string zwn_6_12 {
            get {
                return ResourceManager.GetString("zwn_6_12", resourceCulture);
            }
        }

        internal static string zwn_6_13 {
            get {
                return ResourceManager.GetString("zwn_6_13", resourceCulture);
            }
        }

        internal static string zwn_6_14 {
            get {
                return ResourceManager.GetString("zwn_6_14", resourceCulture);
            }
        }

        internal static string zwn_6_15 {
            get {
                return ResourceManager.GetString("zwn_6_15", resourceCulture);
            }
        }

        internal static string zwn_6_16 {
            get {
                return ResourceManager.GetString("zwn_6_16", resourceCulture);
            }
        }

        internal static string zwn_6_17 {
            get {
                return ResourceManager.GetString("zwn_6_17", resourceCulture);
            }
        }

        internal static string zwn_6_18 {
            get {
                return ResourceManager.GetString("zwn_6_18", resourceCulture);
            }
        }

        internal static string zwn_6_19 {
            get {
                return ResourceManager.GetString("zwn_6_19", resourceCulture);
            }
        }

        internal static string zwn_6_20 {
            get {
                return ResourceManager.GetString("zwn_6_20", resourceCulture);
            }
        }

        internal static string zwn_6_21 {
            get {
                return ResourceManager.GetString("zwn_6_21", resourceCulture);
            }
        }

        internal static string zwn_6_22 {
            get {
                return ResourceManager.GetString("zwn_6_22", resourceCulture);
            }
        }

        internal static string zwn_6_23 {
            get {
                return ResourceManager.GetString("zwn_6_23", resourceCulture);
            }
        }

        internal static string zwn_6_24 {
            get {
                return ResourceManager.GetString("zwn_6_24", resourceCulture);
            }
        }

        internal static string zwn_6_25 {
            get {
                return ResourceManager.GetString("zwn_6_25", resourceCulture);
            }
        }

        internal static string zwn_6_64 {
            get {
                return ResourceManager.GetString("zwn_6_64", resourceCulture);
            }
        }

        internal static string zwn_6_65 {
            get {
                return ResourceManager.GetString("zwn_6_65", resourceCulture);
            }
        }

        internal static string zwn_6_66 {
            get {
                return ResourceManager.GetString("zwn_6_66", resourceCulture);
            }
        }

        internal static string zwn_6_67 {
            get {
                return ResourceManager.GetString("zwn_6_67", resourceCulture);
            }
        }

        internal static string zwn_6_68 {
            get {
                return ResourceManager.GetString("zwn_6_68", resourceCulture);
            }
        }

        internal static string zwn_6_69 {
            get {
                return ResourceManager.GetString("zwn_6_69", resourceCulture);
            }
        }

        internal static string zwn_6_70 {
            get {
                return ResourceManager.GetString("zwn_6_70", resourceCulture);
            }
        }

        internal static string zwn_6_71 {
            get {
                return ResourceManager.GetString("zwn_6_71", resourceCulture);
            }
        }

        internal static string zwn_6_72 {
            get {
                return ResourceManager.GetString("zwn_6_72", resourceCulture);
            }
        }

        internal static string zwn_6_73 {
            get {
                return ResourceManager.GetString("zwn_6_73", resourceCulture);
            }
        }

        internal static string zwn_6_74 {
            get {
                return ResourceManager.GetString("zwn_6_74", resourceCulture);
            }
        }

        internal static string zwn_6_75 {
            get {
                return ResourceManager.GetString("zwn_6_75", resourceCulture);
            }
        }

        internal static string zwn_6_76 {
            get {
                return ResourceManager.GetString("zwn_6_76", resourceCulture);
            }
        }

        internal static string zwn_6_254 {
            get {
                return ResourceManager.GetString("zwn_6_254", resourceCulture);
            }
        }

        internal static string zwn_7_0 {
            get {
                return ResourceManager.GetString("zwn_7_0", resourceCulture);
            }
        }

        internal static string zwn_7_1 {
            get {
                return ResourceManager.GetString("zwn_7_1", resourceCulture);
            }
        }

        internal static string zwn_7_2 {
            get {
                return ResourceManager.GetString("zwn_7_2", resourceCulture);
            }
        }

        internal static string zwn_7_3 {
            get {
                return ResourceManager.GetString("zwn_7_3", resourceCulture);
            }
        }

        internal static string zwn_7_4 {
            get {
                return ResourceManager.GetString("zwn_7_4", resourceCulture);
            }
        }

        internal static string zwn_7_5 {
            get {
                return ResourceManager.GetString("zwn_7_5", resourceCulture);
            }
        }

        internal static string zwn_7_6 {
            get {
                return ResourceManager.GetString("zwn_7_6", resourceCulture);
            }
        }

        internal static string zwn_7_7 {
            get {
                return ResourceManager.GetString("zwn_7_7", resourceCulture);
            }
        }

        internal static string zwn_7_8 {
            get {
                return ResourceManager.GetString("zwn_7_8", resourceCulture);
            }
        }

        internal static string zwn_7_9 {
            get {
                return ResourceManager.GetString("zwn_7_9", resourceCulture);
            }
        }

        internal static string zwn_7_254 {
            get {
                return ResourceManager.GetString("zwn_7_254", resourceCulture);
            }
        }

        internal static string zwn_8_0 {
            get {
                return ResourceManager.GetString("zwn_8_0", resourceCulture);
            }
        }

        internal static string zwn_8_1 {
            get {
                return ResourceManager.GetString("zwn_8_1", resourceCulture);
            }
        }

        internal static string zwn_8_2 {
            get {
                return ResourceManager.GetString("zwn_8_2", resourceCulture);
            }
        }

        internal static string zwn_8_3 {
            get {
                return ResourceManager.GetString("zwn_8_3", resourceCulture);
            }
        }

        internal static string zwn_8_4 {
            get {
                return ResourceManager.GetString("zwn_8_4", resourceCulture);
            }
        }

        internal static string zwn_8_5 {
            get {
                return ResourceManager.GetString("zwn_8_5", resourceCulture);
            }
        }

        internal static string zwn_8_6 {
            get {
                return ResourceManager.GetString("zwn_8_6", resourceCulture);
            }
        }

        internal static string zwn_8_7 {
            get {
                return ResourceManager.GetString("zwn_8_7", resourceCulture);
            }
        }

        internal static string zwn_8_8 {
            get {
                return ResourceManager.GetString("zwn_8_8", resourceCulture);
            }
        }

        internal static string zwn_8_9 {
            get {
                return ResourceManager.GetString("zwn_8_9", resourceCulture);
            }
        }

        internal static string zwn_8_10 {
            get {
                return ResourceManager.GetString("zwn_8_10", resourceCulture);
            }
        }

        internal static string zwn_8_11 {
            get {
                return ResourceManager.GetString("zwn_8_11", resourceCulture);
            }
        }

        internal static string zwn_8_17 {
            get {
                return ResourceManager.GetString("zwn_8_17", resourceCulture);
            }
        }

        internal static string zwn_8_12 {
            get {
                return ResourceManager.GetString("zwn_8_12", resourceCulture);
            }
        }

        internal static string zwn_8_13 {
            get {
                return ResourceManager.GetString("zwn_8_13", resourceCulture);
            }
        }

        internal static string zwn_8_14 {
            get {
                return ResourceManager.GetString("zwn_8_14", resourceCulture);
            }
        }

        internal static string zwn_8_15 {
            get {
                return ResourceManager.GetString("zwn_8_15", resourceCulture);
            }
        }

        internal static string zwn_8_16 {
            get {
                return ResourceManager.GetString("zwn_8_16", resourceCulture);
            }
        }

        internal static string zwn_8_254 {
            get {
                return ResourceManager.GetString("zwn_8_254", resourceCulture);
            }
        }

        internal static string zwn_9_0 {
            get {
                return ResourceManager.GetString("zwn_9_0", resourceCulture);
            }
        }

        internal static string zwn_9_1 {
            get {
                return ResourceManager.GetString("zwn_9_1", resourceCulture);
            }
        }

        internal static string zwn_9_3 {
            get {
                return ResourceManager.GetString("zwn_9_3", resourceCulture);
            }
        }

        internal static string zwn_9_2 {
            get {
                return ResourceManager.GetString("zwn_9_2", resourceCulture);
            }
        }

        internal static string zwn_9_4 {
            get {
                return ResourceManager.GetString("zwn_9_4", resourceCulture);
            }
        }

        internal static string zwn_9_5 {
            get {
                return ResourceManager.GetString("zwn_9_5", resourceCulture);
            }
        }

        internal static string zwn_9_6 {
            get {
                return ResourceManager.GetString("zwn_9_6", resourceCulture);
            }
        }

        internal static string zwn_9_7 {
            get {
                return ResourceManager.GetString("zwn_9_7", resourceCulture);
            }
        }

        internal static string zwn_9_254 {
            get {
                return ResourceManager.GetString("zwn_9_254", resourceCulture);
            }
        }

        internal static string zwn_10_0 {
            get {
                return ResourceManager.GetString("zwn_10_0", resourceCulture);
            }
        }

        internal static string zwn_10_1 {
            get {
                return ResourceManager.GetString("zwn_10_1", resourceCulture);
            }
        }

        internal static string zwn_10_2 {
            get {
                return ResourceManager.GetString("zwn_10_2", resourceCulture);
            }
        }

        internal static string zwn_10_3 {
            get {
                return ResourceManager.GetString("zwn_10_3", resourceCulture);
            }
        }

        internal static string zwn_10_254 {
            get {
                return ResourceManager.GetString("zwn_10_254", resourceCulture);
            }
        }

        internal static string zwn_11_0 {
            get {
                return ResourceManager.GetString("zwn_11_0", resourceCulture);
            }
        }

        internal static string zwn_11_1 {
            get {
                return ResourceManager.GetString("zwn_11_1", resourceCulture);
            }
        }

        internal static string zwn_11_2 {
            get {
                return ResourceManager.GetString("zwn_11_2", resourceCulture);
            }
        }

        internal static string zwn_11_3 {
            get {
                return ResourceManager.GetString("zwn_11_3", resourceCulture);
            }
        }

        internal static string zwn_11_254 {
            get {
                return ResourceManager.GetString("zwn_11_254", resourceCulture);
            }
        }

        internal static string zwn_12_0 {
            get {
                return ResourceManager.GetString("zwn_12_0", resourceCulture);
            }
        }

        internal static string zwn_12_1 {
            get {
                return ResourceManager.GetString("zwn_12_1", resourceCulture);
            }
        }

        internal static string zwn_12_2 {
            get {
                return ResourceManager.GetString("zwn_12_2", resourceCulture);
            }
        }

        internal static string zwn_12_3 {
            get {
                return ResourceManager.GetString("zwn_12_3", resourceCulture);
            }
        }

        internal static string zwn_12_4 {
            get {
                return ResourceManager.GetString("zwn_12_4", resourceCulture);
            }
        }

        internal static string zwn_12_6 {
            get {
                return ResourceManager.GetString("zwn_12_6", resourceCulture);
            }
        }

        internal static string zwn_12_8 {
            get {
                return ResourceManager.GetString("zwn_12_8", resourceCulture);
            }
        }

        internal static string zwn_12_10 {
            get {
                return ResourceManager.GetString("zwn_12_10", resourceCulture);
            }
        }

        internal static string zwn_12_12 {
            get {
                return ResourceManager.GetString("zwn_12_12", resourceCulture);
            }
        }

        internal static string zwn_12_14 {
            get {
                return ResourceManager.GetString("zwn_12_14", resourceCulture);
            }
        }

        internal static string zwn_12_16 {
            get {
                return ResourceManager.GetString("zwn_12_16", resourceCulture);
            }
        }

        internal static string zwn_12_18 {
            get {
                return ResourceManager.GetString("zwn_12_18", resourceCulture);
            }
        }

        internal static string zwn_12_5 {
            get {
                return ResourceManager.GetString("zwn_12_5", resourceCulture);
            }
        }

        internal static string zwn_12_7 {
            get {
                return ResourceManager.GetString("zwn_12_7", resourceCulture);
            }
        }

        internal static string zwn_12_9 {
            get {
                return ResourceManager.GetString("zwn_12_9", resourceCulture);
            }
        }

        internal static string zwn_12_11 {
            get {
                return ResourceManager.GetString("zwn_12_11", resourceCulture);
            }
        }

        internal static string zwn_12_13 {
            get {
                return ResourceManager.GetString("zwn_12_13", resourceCulture);
            }
        }

        internal static string zwn_12_15 {
            get {
                return ResourceManager.GetString("zwn_12_15", resourceCulture);
            }
        }

        internal static string zwn_12_17 {
            get {
                return ResourceManager.GetString("zwn_12_17", resourceCulture);
            }
        }

        internal static string zwn_12_19 {
            get {
                return ResourceManager.GetString("zwn_12_19", resourceCulture);
            }
        }

        internal static string zwn_12_20 {
            get {
                return ResourceManager.GetString("zwn_12_20", resourceCulture);
            }
        }

        internal static string zwn_12_21 {
            get {
                return ResourceManager.GetString("zwn_12_21", resourceCulture);
            }
        }

        internal static string zwn_12_254 {
            get {
                return ResourceManager.GetString("zwn_12_254", resourceCulture);
            }
        }

        internal static string zwn_13_0 {
            get {
                return ResourceManager.GetString("zwn_13_0", resourceCulture);
            }
        }

        internal static string zwn_13_1 {
            get {
                return ResourceManager.GetString("zwn_13_1", resourceCulture);
            }
        }

        internal static string zwn_13_2 {
            get {
                return ResourceManager.GetString("zwn_13_2", resourceCulture);
            }
        }

        internal static string zwn_13_3 {
            get {
                return ResourceManager.GetString("zwn_13_3", resourceCulture);
            }
        }

        internal static string zwn_13_5 {
            get {
                return ResourceManager.GetString("zwn_13_5", resourceCulture);
            }
        }

        internal static string zwn_13_4 {
            get {
                return ResourceManager.GetString("zwn_13_4", resourceCulture);
            }
        }

        internal static string zwn_13_6 {
            get {
                return ResourceManager.GetString("zwn_13_6", resourceCulture);
            }
        }

        internal static string zwn_13_254 {
            get {
                return ResourceManager.GetString("zwn_13_254", resourceCulture);
            }
        }

        internal static string zwn_14_0 {
            get {
                return ResourceManager.GetString("zwn_14_0", resourceCulture);
            }
        }

        internal static string zwn_14_1 {
            get {
                return ResourceManager.GetString("zwn_14_1", resourceCulture);
            }
        }

        internal static string zwn_14_254 {
            get {
                return ResourceManager.GetString("zwn_14_254", resourceCulture);
            }
        }

        internal static string zwn_15_0 {
            get {
                return ResourceManager.GetString("zwn_15_0", resourceCulture);
            }
        }

        internal static string zwn_15_1 {
            get {
                return ResourceManager.GetString("zwn_15_1", resourceCulture);
            }
        }

        internal static string zwn_15_2 {
            get {
                return ResourceManager.GetString("zwn_15_2", resourceCulture);
            }
        }

        internal static string zwn_15_3 {
            get {
                return ResourceManager.GetString("zwn_15_3", resourceCulture);
            }
        }

        internal static string zwn_15_4 {
            get {
                return ResourceManager.GetString("zwn_15_4", resourceCulture);
            }
        }

        internal static string zwn_15_5 {
            get {
                return ResourceManager.GetString("zwn_15_5", resourceCulture);
            }
        }

        internal static string zwn_15_6 {
            get {
                return ResourceManager.GetString("zwn_15_6", resourceCulture);
            }
        }

        internal static string zwn_15_254 {
            get {
                return ResourceManager.GetString("zwn_15_254", resourceCulture);
            }
        }

        internal static string zwn_16_0 {
            get {
                return ResourceManager.GetString("zwn_16_0", resourceCulture);
            }
        }

        internal static string zwn_16_1 {
            get {
                return ResourceManager.GetString("zwn_16_1", resourceCulture);
            }
        }

        internal static string zwn_16_2 {
            get {
                return ResourceManager.GetString("zwn_16_2", resourceCulture);
            }
        }

        internal static string zwn_16_3 {
            get {
                return ResourceManager.GetString("zwn_16_3", resourceCulture);
            }
        }

        internal static string zwn_16_254 {
            get {
                return ResourceManager.GetString("zwn_16_254", resourceCulture);
            }
        }

        internal static string zwn_17_0 {
            get {
                return ResourceManager.GetString("zwn_17_0", resourceCulture);
            }
        }

        internal static string zwn_17_1 {
            get {
                return ResourceManager.GetString("zwn_17_1", resourceCulture);
            }
        }

        internal static string zwn_17_2 {
            get {
                return ResourceManager.GetString("zwn_17_2", resourceCulture);
            }
        }

        internal static string zwn_17_3 {
            get {
                return ResourceManager.GetString("zwn_17_3", resourceCulture);
            }
        }

        internal static string zwn_17_4 {
            get {
                return ResourceManager.GetString("zwn_17_4", resourceCulture);
            }
        }

        internal static string zwn_17_5 {
            get {
                return ResourceManager.GetString("zwn_17_5", resourceCulture);
            }
        }

        internal static string zwn_17_254 {
            get {
                return ResourceManager.GetString("zwn_17_254", resourceCulture);
            }
        }

        internal static string zwn_18_0 {
            get {
                return ResourceManager.GetString("zwn_18_0", resourceCulture);
            }
        }

        internal static string zwn_18_1 {
            get {
                return ResourceManager.GetString("zwn_18_1", resourceCulture);
            }
        }

        internal static string zwn_18_2 {
            get {
                return ResourceManager.GetString("zwn_18_2", resourceCulture);
            }
        }

        internal static string zwn_18_3 {
            get {
                return ResourceManager.GetString("zwn_18_3", resourceCulture);
            }
        }

        internal static string zwn_18_4 {
            get {
                return ResourceManager.GetString("zwn_18_4", resourceCulture);
            }
        }

        internal static string zwn_18_5 {
            get {
                return ResourceManager.GetString("zwn_18_5", resourceCulture);
            }
        }

        internal static string zwn_18_6 {
            get {
                return ResourceManager.GetString("zwn_18_6", resourceCulture);
            }
        }

        internal static string zwn_18_254 {
            get {
                return ResourceManager.GetString("zwn_18_254", resourceCulture);
            }
        }

        internal static string zwn_19_0 {
            get {
                return ResourceManager.GetString("zwn_19_0", resourceCulture);
            }
        }

        internal static string zwn_19_1 {
            get {
                return ResourceManager.GetString("zwn_19_1", resourceCulture);
            }
        }

        internal static string zwn_19_2 {
            get {
                return ResourceManager.GetString("zwn_19_2", resourceCulture);
            }
        }

        internal static string zwn_19_3 {
            get {
                return ResourceManager.GetString("zwn_19_3", resourceCulture);
            }
        }

        internal static string zwn_19_4 {
            get {
                return ResourceManager.GetString("zwn_19_4", resourceCulture);
            }
        }

        internal static string zwn_19_5 {
            get {
                return ResourceManager.GetString("zwn_19_5", resourceCulture);
            }
        }

        internal static string zwn_19_6 {
            get {
                return ResourceManager.GetString("zwn_19_6", resourceCulture);
            }
        }

        internal static string zwn_19_7 {
            get {
                return ResourceManager.GetString("zwn_19_7", resourceCulture);
            }
        }

        internal static string zwn_19_8 {
            get {
                return ResourceManager.GetString("zwn_19_8", resourceCulture);
            }
        }

        internal static string zwn_19_254 {
            get {
                return ResourceManager.GetString("zwn_19_254", resourceCulture);
            }
        }

        internal static string zwn_20_0 {
            get {
                return ResourceManager.GetString("zwn_20_0", resourceCulture);
            }
        }

        internal static string zwn_20_1 {
            get {
                return ResourceManager.GetString("zwn_20_1", resourceCulture);
            }
        }

        internal static string zwn_20_2 {
            get {
                return ResourceManager.GetString("zwn_20_2", resourceCulture);
            }
        }

        internal static string zwn_255_0 {
            get {
                return ResourceManager.GetString("zwn_255_0", resourceCulture);
            }
        }

        internal static string thermostat_scheduler_lbl_set_to {
            get {
                return ResourceManager.GetString("thermostat_scheduler_lbl_set_to", resourceCulture);
            }
        }

        internal static string thermostat_scheduler_lbl_then_set_to {
            get {
                return ResourceManager.GetString("thermostat_scheduler_lbl_then_set_to", resourceCulture);
            }
        }

        internal static string thermostat_scheduler_please_choose {
            get {
                return ResourceManager.GetString("thermostat_scheduler_please_choose", resourceCulture);
            }
        }

        internal static string edit_rule_select_mode {
            get {
                return ResourceManager.GetString("edit_rule_select_mode", resourceCulture);
            }
        }

        internal static string settings_about {
            get {
                return ResourceManager.GetString("settings_about", resourceCulture);
            }
        }

        internal static string settings_myaccount {
            get {
                return ResourceManager.GetString("settings_myaccount", resourceCulture);
            }
        }

        internal static string settings_support {
            get {
                return ResourceManager.GetString("settings_support", resourceCulture);
            }
        }

        internal static string web_view_back_button_text {
            get {
                return ResourceManager.GetString("web_view_back_button_text", resourceCulture);
            }
        }

        internal static string web_view_forward_button_text {
            get {
                return ResourceManager.GetString("web_view_forward_button_text", resourceCulture);
            }
        }

        internal static string about_screen_imprint {
            get {
                return ResourceManager.GetString("about_screen_imprint", resourceCulture);
            }
        }

        internal static string about_screen_use_terms {
            get {
                return ResourceManager.GetString("about_screen_use_terms", resourceCulture);
            }
        }

        internal static string about_screen_version {
            get {
                return ResourceManager.GetString("about_screen_version", resourceCulture);
            }
        }

        internal static string account_page_email {
            get {
                return ResourceManager.GetString("account_page_email", resourceCulture);
            }
        }

        internal static string account_page_family_name {
            get {
                return ResourceManager.GetString("account_page_family_name", resourceCulture);
            }
        }

        internal static string account_page_given_name {
            get {
                return ResourceManager.GetString("account_page_given_name", resourceCulture);
            }
        }

        internal static string account_page_name {
            get {
                return ResourceManager.GetString("account_page_name", resourceCulture);
            }
        }

        internal static string z_wave_exclusion_mode_desc {
            get {
                return ResourceManager.GetString("z_wave_exclusion_mode_desc", resourceCulture);
            }
        }

        internal static string z_wave_factory_reset_desc {
            get {
                return ResourceManager.GetString("z_wave_factory_reset_desc", resourceCulture);
            }
        }

        internal static string z_wave_learn_mode_desc {
            get {
                return ResourceManager.GetString("z_wave_learn_mode_desc", resourceCulture);
            }
        }

        internal static string z_wave_device_replace_timeout_message {
            get {
                return ResourceManager.GetString("z_wave_device_replace_timeout_message", resourceCulture);
            }
        }

        internal static string group_remove_error_message {
            get {
                return ResourceManager.GetString("group_remove_error_message", resourceCulture);
            }
        }

        internal static string group_remove_error_title {
            get {
                return ResourceManager.GetString("group_remove_error_title", resourceCulture);
            }
        }

        internal static string group_remove_message {
            get {
                return ResourceManager.GetString("group_remove_message", resourceCulture);
            }
        }

        internal static string group_remove_success_message {
            get {
                return ResourceManager.GetString("group_remove_success_message", resourceCulture);
            }
        }

        internal static string group_remove_title {
            get {
                return ResourceManager.GetString("group_remove_title", resourceCulture);
            }
        }

        internal static string scheduler_details_specify_day {
            get {
                return ResourceManager.GetString("scheduler_details_specify_day", resourceCulture);
            }
        }

        internal static string scheduler_details_specify_name {
            get {
                return ResourceManager.GetString("scheduler_details_specify_name", resourceCulture);
            }
        }

        internal static string thermostate_specify_set_point {
            get {
                return ResourceManager.GetString("thermostate_specify_set_point", resourceCulture);
            }
        }

        internal static string edit_rule_set_point_specify_thermosate {
            get {
                return ResourceManager.GetString("edit_rule_set_point_specify_thermosate", resourceCulture);
            }
        }

        internal static string edit_rule_select_illuminance {
            get {
                return ResourceManager.GetString("edit_rule_select_illuminance", resourceCulture);
            }
        }

        internal static string illuminance_unit {
            get {
                return ResourceManager.GetString("illuminance_unit", resourceCulture);
            }
        }

        internal static string history_page_rule_formatted_text {
            get {
                return ResourceManager.GetString("history_page_rule_formatted_text", resourceCulture);
            }
        }

        internal static string player_timer_left {
            get {
                return ResourceManager.GetString("player_timer_left", resourceCulture);
            }
        }

        internal static string player_timer_left_one_sec {
            get {
                return ResourceManager.GetString("player_timer_left_one_sec", resourceCulture);
            }
        }

        internal static string camera_button_continue_stream {
            get {
                return ResourceManager.GetString("camera_button_continue_stream", resourceCulture);
            }
        }

        internal static string about_screen_licences {
            get {
                return ResourceManager.GetString("about_screen_licences", resourceCulture);
            }
        }

        internal static string predefined_template_title {
            get {
                return ResourceManager.GetString("predefined_template_title", resourceCulture);
            }
        }

        internal static string maintenance_mode_title {
            get {
                return ResourceManager.GetString("maintenance_mode_title", resourceCulture);
            }
        }

        internal static string maintenance_mode_subtitle {
            get {
                return ResourceManager.GetString("maintenance_mode_subtitle", resourceCulture);
            }
        }

        internal static string co_sensor_unit {
            get {
                return ResourceManager.GetString("co_sensor_unit", resourceCulture);
            }
        }

        internal static string edit_rule_select_co_sensor {
            get {
                return ResourceManager.GetString("edit_rule_select_co_sensor", resourceCulture);
            }
        }

        internal static string device_details_co_sensor_title {
            get {
                return ResourceManager.GetString("device_details_co_sensor_title", resourceCulture);
            }
        }

        internal static string edit_hub_modules_title {
            get {
                return ResourceManager.GetString("edit_hub_modules_title", resourceCulture);
            }
        }

        internal static string no_module_message {
            get {
                return ResourceManager.GetString("no_module_message", resourceCulture);
            }
        }

        internal static string remove_module {
            get {
                return ResourceManager.GetString("remove_module", resourceCulture);
            }
        }

        internal static string remove_module_title {
            get {
                return ResourceManager.GetString("remove_module_title", resourceCulture);
            }
        }

        internal static string remove_module_message {
            get {
                return ResourceManager.GetString("remove_module_message", resourceCulture);
            }
        }

        internal static string remove_module_yes {
            get {
                return ResourceManager.GetString("remove_module_yes", resourceCulture);
            }
        }

        internal static string remove_module_no {
            get {
                return ResourceManager.GetString("remove_module_no", resourceCulture);
            }
        }

        internal static string remove_module_remove_error {
            get {
                return ResourceManager.GetString("remove_module_remove_error", resourceCulture);
            }
        }

        internal static string hue_title {
            get {
                return ResourceManager.GetString("hue_title", resourceCulture);
            }
        }

        internal static string remove_phillips_hue_dialog_title {
            get {
                return ResourceManager.GetString("remove_phillips_hue_dialog_title", resourceCulture);
            }
        }

        internal static string remove_phillips_hue_dialog_message {
            get {
                return ResourceManager.GetString("remove_phillips_hue_dialog_message", resourceCulture);
            }
        }

        internal static string remove_phillips_hue_dialog_Ok {
            get {
                return ResourceManager.GetString("remove_phillips_hue_dialog_Ok", resourceCulture);
            }
        }

        internal static string color_control_color_title {
            get {
                return ResourceManager.GetString("color_control_color_title", resourceCulture);
            }
        }

        internal static string color_control_temp_title {
            get {
                return ResourceManager.GetString("color_control_temp_title", resourceCulture);
            }
        }

        internal static string advance_rule_command {
            get {
                return ResourceManager.GetString("advance_rule_command", resourceCulture);
            }
        }

        internal static string advance_rule_notification {
            get {
                return ResourceManager.GetString("advance_rule_notification", resourceCulture);
            }
        }

        internal static string application_settings_edit {
            get {
                return ResourceManager.GetString("application_settings_edit", resourceCulture);
            }
        }

        internal static string bosch_mow {
            get {
                return ResourceManager.GetString("bosch_mow", resourceCulture);
            }
        }

        internal static string bosch_pause {
            get {
                return ResourceManager.GetString("bosch_pause", resourceCulture);
            }
        }

        internal static string bosch_return_to_dock {
            get {
                return ResourceManager.GetString("bosch_return_to_dock", resourceCulture);
            }
        }

        internal static string enable_geofencing_owner_text {
            get {
                return ResourceManager.GetString("enable_geofencing_owner_text", resourceCulture);
            }
        }

        internal static string enable_geofencing_user_text {
            get {
                return ResourceManager.GetString("enable_geofencing_user_text", resourceCulture);
            }
        }
    }
}
