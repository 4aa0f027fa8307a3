/*
 * Resource keys of localized strings. Each constant holds its own name, which is the key that
 * Helper.GetLocalizedString looks up.
 */
namespace ZenriDex.Helper
{
    /// <summary>
    /// The values are C# compile-time constants, which the compiler copies into every caller, so a
    /// changed value takes effect only in code that is rebuilt. Members are referenced by name, so
    /// the order of the list has no effect; it is alphabetical except for the last two
    /// tuya_door_lock keys.
    /// </summary>
    public static class StringResources
    {
        /// <summary>
        /// advanced_rule_save_requires_additional_checks_message and
        /// advanced_rule_smart_mode_blocked_title exist only in this class, while
        /// advanced_rule_saved_time_zone_not_match_current_time_zone is also in LocKeys.
        /// </summary>
        public const string advanced_rule_save_requires_additional_checks_message = "advanced_rule_save_requires_additional_checks_message";
        public const string advanced_rule_saved_time_zone_not_match_current_time_zone = "advanced_rule_saved_time_zone_not_match_current_time_zone";
        public const string advanced_rule_smart_mode_blocked_title = "advanced_rule_smart_mode_blocked_title";
        /// <summary>
        /// DeviceDetailsPageViewModel passes the literal "cancel" instead of this constant; both
        /// reach the same entry because the value is the same text.
        /// </summary>
        public const string cancel = "cancel";
        public const string duplicate_rule_prefix_copy_of = "duplicate_rule_prefix_copy_of";
        public const string edit_rule_page_empty_name = "edit_rule_page_empty_name";
        public const string edit_rule_page_save_rule = "edit_rule_page_save_rule";
        public const string edit_rule_page_save_rule_error = "edit_rule_page_save_rule_error";
        public const string edit_rule_remove_message = "edit_rule_remove_message";
        public const string edit_rule_remove_title = "edit_rule_remove_title";
        public const string gateway_time_zone_not_specified = "gateway_time_zone_not_specified";
        public const string indicator_message = "indicator_message";
        public const string indicator_message_saving = "indicator_message_saving";
        /// <summary>
        /// location_android_msg and location_ios_msg are separate keys, and nothing here chooses
        /// between them; the code that builds the dialog has to pass the one it wants.
        /// </summary>
        public const string location_android_msg = "location_android_msg";
        public const string location_dialog_cancel = "location_dialog_cancel";
        public const string location_dialog_open_settings = "location_dialog_open_settings";
        public const string location_dialog_title = "location_dialog_title";
        public const string location_ios_msg = "location_ios_msg";
        /// <summary>
        /// ok and toast_button_ok are different keys, so their texts can differ, and changing one
        /// does not change the other.
        /// </summary>
        public const string ok = "ok";
        public const string remove = "remove";
        public const string rule_page_rule_remove_error = "rule_page_rule_remove_error";
        public const string rulepage_rule_removed = "rulepage_rule_removed";
        public const string saved_time_zone_not_match_gateway_time_zone = "saved_time_zone_not_match_gateway_time_zone";
        /// <summary>
        /// The two sunrise_sunset_hint_text keys differ only in their suffix. The caller decides
        /// which one is passed, and neither is in LocKeys.
        /// </summary>
        public const string sunrise_sunset_hint_text_not_owner = "sunrise_sunset_hint_text_not_owner";
        public const string sunrise_sunset_hint_text_owner = "sunrise_sunset_hint_text_owner";
        public const string toast_button_ok = "toast_button_ok";
        public const string toast_missing_rule_params = "toast_missing_rule_params";
        /// <summary>
        /// None of the tuya_door_lock keys exists in LocKeys, so code that needs them must
        /// reference this class.
        /// </summary>
        public const string tuya_door_lock_add_one_time_password = "tuya_door_lock_add_one_time_password";
        public const string tuya_door_lock_add_time_limited_password = "tuya_door_lock_add_time_limited_password";
        public const string tuya_door_lock_guest_password_valid_to_error_message = "tuya_door_lock_guest_password_valid_to_error_message";
        public const string tuya_door_lock_offline_passwords_copied = "tuya_door_lock_offline_passwords_copied";
        public const string tuya_door_lock_offline_passwords_effective_time = "tuya_door_lock_offline_passwords_effective_time";
        public const string tuya_door_lock_offline_passwords_expiration_time = "tuya_door_lock_offline_passwords_expiration_time";
        public const string tuya_door_lock_one_time_password_info = "tuya_door_lock_one_time_password_info";
        public const string tuya_door_lock_one_time_password_obtained = "tuya_door_lock_one_time_password_obtained";
        public const string tuya_door_lock_temporary_password_info = "tuya_door_lock_temporary_password_info";
        public const string tuya_door_lock_time_limited_password_obtained = "tuya_door_lock_time_limited_password_obtained";
        public const string tuya_door_lock_guest_password_name_error_message = "tuya_door_lock_guest_password_name_error_message";
        public const string tuya_door_lock_offline_password_create_error_message = "tuya_door_lock_offline_password_create_error_message";
    }

    /// <summary>
    /// LocKeys has 23 constants. Fifteen repeat keys of StringResources with the same value, so
    /// either class reaches the same entry for them. Eight exist only here: the three pet_feeder
    /// keys, rule_new_schedular_placeholder, scheduler_details_specify_day,
    /// scheduler_details_specify_name, select_time_title and toast_missing_smart_mode_check. A key
    /// added to one class is not visible through the other.
    /// </summary>
    public static class LocKeys
    {
        public const string advanced_rule_saved_time_zone_not_match_current_time_zone = "advanced_rule_saved_time_zone_not_match_current_time_zone";
        public const string cancel = "cancel";
        public const string duplicate_rule_prefix_copy_of = "duplicate_rule_prefix_copy_of";
        public const string edit_rule_page_save_rule = "edit_rule_page_save_rule";
        public const string edit_rule_page_save_rule_error = "edit_rule_page_save_rule_error";
        public const string edit_rule_remove_message = "edit_rule_remove_message";
        public const string edit_rule_remove_title = "edit_rule_remove_title";
        public const string gateway_time_zone_not_specified = "gateway_time_zone_not_specified";
        public const string indicator_message = "indicator_message";
        public const string indicator_message_saving = "indicator_message_saving";
        public const string pet_feeder_feed_amount = "pet_feeder_feed_amount";
        public const string pet_feeder_scheduler_select_feed_portion = "pet_feeder_scheduler_select_feed_portion";
        public const string pet_feeder_scheduler_specify_feed_portion = "pet_feeder_scheduler_specify_feed_portion";
        public const string remove = "remove";
        public const string rule_new_schedular_placeholder = "rule_new_schedular_placeholder";
        public const string rule_page_rule_remove_error = "rule_page_rule_remove_error";
        public const string rulepage_rule_removed = "rulepage_rule_removed";
        public const string saved_time_zone_not_match_gateway_time_zone = "saved_time_zone_not_match_gateway_time_zone";
        public const string scheduler_details_specify_day = "scheduler_details_specify_day";
        public const string scheduler_details_specify_name = "scheduler_details_specify_name";
        public const string select_time_title = "select_time_title";
        public const string toast_button_ok = "toast_button_ok";
        /// <summary>
        /// toast_missing_smart_mode_check is a different key from
        /// StringResources.toast_missing_rule_params, and the two are looked up separately.
        /// </summary>
        public const string toast_missing_smart_mode_check = "toast_missing_smart_mode_check";
    }
}
