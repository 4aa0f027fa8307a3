/*
 * Gathers the literals that other code compares against or sends, so each wire key, message name,
 * setting key and placeholder is spelled in one place. No methods run here and nothing is
 * computed; the nested static classes only group values by the screen or protocol area they belong
 * to. Most members are const, so their values are copied into callers when those compile, while
 * members declared static are read at run time. Several fields in different groups hold identical
 * text, and because string equality is ordinal and case-sensitive, those compare equal while
 * values differing only in letter case do not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    /// <summary>
    /// Static, so it is never instantiated; members are reached as Constants.Name or
    /// Constants.Group.Name.
    /// </summary>
    public static class Constants
    {
        //Debug Pop up Error
        public const string ExceptionInDebug = "Debug: ";
        /// <summary>
        /// As a const bool, any condition on this flag is fixed when callers compile, and the
        /// compiler treats the branch it rules out as unreachable; changing it needs those callers
        /// rebuilt.
        /// </summary>
        public const bool NavigateToAlertDetailsPageOnPN = true;
        public const string AppMode = "AppMode";
        public const string DefaultBlurredImage = "DefaultBlurredImage";
        /// <summary>
        /// A suffix beginning with an underscore, so appending it to a name such as "gateway"
        /// yields "gateway_blur".
        /// </summary>
        public const string BlurredImage = "_blur";
        public const string EmailProperty = "EmailProperty";
        public const string UID_PROPERTY = "sub";
        public const string PasswordProperty = "PasswordProperty";
        public const string IsAuthenticated = "isAuthenticated";
        /// <summary>
        /// One secure WebSocket endpoint per environment, paired by name with the environment
        /// values below (WS_URL_EU with EU_ENV, WS_URL_DEMO with DEMO_ENV and so on); all end in
        /// the same path, and the development one omits the port, which for wss means the default
        /// 443.
        /// </summary>
        public const string WS_URL_API = "wss://api.cloud.example:443/glient";
        public const string WS_URL_MERVER = "wss://10.9.8.1:443/glient";
        public const string WS_URL_DEV = "wss://dev.hub.example/glient";
        public const string WS_URL_EU = "wss://eu.hub.example:443/glient";
        public const string WS_URL_DEMO = "wss://demo.hub.example:443/glient";
        /// <summary>
        /// Environment names are lower-case and compared as text, so "EU" would not match EU_ENV;
        /// ENVIRONMENT holds a key name, not an environment name.
        /// </summary>
        public const string EU_ENV = "eu";
        public const string DEMO_ENV = "demo";
        public const string DEV_ENV = "dev";
        public const string API_ENV = "api";
        public const string MERVER_ENV = "merver";
        public const string ENVIRONMENT = "app_environment";
        public const int NO_OF_CLICK_TO_CHANGE_ENVIRON = 5;
        public const string SELECTED_GATEWAY_ID = "selected_gateway_id";
        public const string IsSeperateAlert = "isSeperateAlert";
        /// <summary>
        /// Same text as DALROFEN_DICT_DEVICE_CATEGORY_GROUPS further down, so the two compare
        /// equal; editing one does not update the other.
        /// </summary>
        public const string dc_group_category = "dc_groups";
        public const string DalrofenIdDicVer = "DalrofenIdDicVer";
        public const string AttributeResponse = "AttributeResponse";
        public const string DeviceResponse = "DeviceResponse";
        public const string DALROFENMetaTableResponse = "DALROFENMetaTableResponse";
        public const string GRulesMetaTableResponse = "GRulesMetaTableResponse";
        public const string GetRulesResponse = "GetRulesResponse";
        public const string GetUserListResponse = "GetUserListResponse";
        /// <summary>
        /// Same value as Response_status further down; both are lower-case, so "OK" matches neither
        /// under ordinary string comparison.
        /// </summary>
        public const string Ok = "ok";
        /// <summary>
        /// These four values are identical to MODE_OFF through MODE_AWAY below; since both sets are
        /// const with equal text, one switch cannot list a name from each set as separate case
        /// labels.
        /// </summary>
        public const string SMART_MODE_OFF = "off";
        public const string SMART_MODE_HOME = "home";
        public const string SMART_MODE_NIGHT = "night";
        public const string SMART_MODE_AWAY = "away";
        public const string EVENT_TAG = "event";
        public const string ALERT_TAG = "alert";
        public const string RULE_TAG = "rule";
        public const string REPORT_TAG = "report";
        public const string GATEWAY_TAG = "gateway";
        public const string All_TAG = "all";
        /// <summary>
        /// TEMPLATES_TAG has a plural name but holds the singular "template"; match on the value.
        /// </summary>
        public const string SCHEDULER_TAG = "scheduler";
        public const string TEMPLATES_TAG = "template";
        /// <summary>
        /// GATEWAY_OFFLINE here has the same value as STATUS_ERRORS.GATEWAY_OFFLINE, so a status
        /// matching one matches the other.
        /// </summary>
        public const string REACHABLE = "reachable";
        public const string UNREACHABLE = "unreachable";
        public const string GATEWAY_OFFLINE = "gateway_offline";
        /// <summary>
        /// PAIRING equals AddDevice.PAIRING.
        /// </summary>
        public const string READY = "ready";
        public const string PAIRING = "pairing";
        /// <summary>
        /// The DEVICE_STATE_ names hold the same five strings as VALUE_NAME, VALUE_STATUS,
        /// VALUE_POWER, VALUE_LQI and VALUE_RSSI below, so either set matches the same field.
        /// </summary>
        public const string DEVICE_STATE_NAME = "name";
        public const string DEVICE_STATE_STATUS = "status";
        public const string DEVICE_STATE_LQI = "lqi";
        public const string DEVICE_STATE_RSSI = "rssi";
        public const string DEVICE_STATE_POWER = "power";
        /// <summary>
        /// attributeBR has the same text as InfoValues.ATTRIBUTE_BROADCAST and
        /// AttributeReportAction, and rulesBR the same as InfoValues.RULE_CHANGED_INFO and
        /// RulesAction, so one incoming name matches all three fields of each trio.
        /// </summary>
        public const string attributeBR = "attributeReport";
        public const string rulesBR = "rules";
        /// <summary>
        /// Key names followed by their default values: the cluster default is four hexadecimal
        /// digits and the endpoint default two, the widths used by the other cluster and command
        /// ids in this class.
        /// </summary>
        public const string cluster_id_attributeReport = "cluster_id";
        public const string endpoint_attributeReport = "endpoint";
        public const string cluster_id_attributeReport_val = "0000";
        public const string endpoint_attributeReport_val = "00";
        /// <summary>
        /// Four zeros, the same text as cluster_id_attributeReport_val and DALROFEN_DICT_BASIC;
        /// defaultDalrofenId below is four F's, so the two defaults never compare equal.
        /// </summary>
        public const string dalrofen_id_value = "0000";
        public const string gatewayId = "gatewayId";
        public const string setMode = "setMode";
        /// <summary>
        /// Same value as JsonSchemaKeys.NODE_INFO.
        /// </summary>
        public const string nodeinfo = "info";
        /// <summary>
        /// Holds "rocid", which is also the start of DalrofenIdTable ("rocid_dict").
        /// </summary>
        public const string dalrofenId = "rocid";
        public const string setTimezone = "setTimezone";
        public const string setTempUnit = "setTempUnit";
        public const string updateGateway = "updateGateway";
        /// <summary>
        /// Same four-digit value as PingDeviceConstants.CLUSTER_ID.
        /// </summary>
        public const string incap_cluster_for_ping = "0003";
        public const string defaultDalrofenId = "FFFF";
        /// <summary>
        /// One key per value type, all sharing the "val_" prefix and differing only in the type
        /// word after it; VALUR_ARRAY_KEY keeps its spelling in the name, but its value is the
        /// regular "val_array".
        /// </summary>
        public const string VALUE_BOOLEAN_KEY = "val_bool";
        public const string VALUE_SINT_KEY = "val_sint";
        public const string VALUE_INT_KEY = "val_int";
        public const string VALUE_UINT_KEY = "val_uint";
        public const string VALUE_STRING_KEY = "val_string";
        public const string VALUE_BITMAP_KEY = "val_bitmap";
        public const string VALUE_ENUM_KEY = "val_enum";
        public const string VALUE_BYTE_KEY = "val_byte";
        public const string VALUE_JSON_KEY = "val_json";
        public const string VALUE_BM_KEY = "val_bm";
        public const string VALUE_FLOAT_KEY = "val_float";
        public const string VALUR_ARRAY_KEY = "val_array";
        public const string VALUE_NAME = "name";
        public const string VALUE_STATUS = "status";
        /// <summary>
        /// VALUE_FF01 equals DALROFEN_DICT_ALARM; both are upper-case hex, so "ff01" would match
        /// neither under case-sensitive comparison.
        /// </summary>
        public const string VALUE_FF01 = "FF01";
        public const string VALUE_POWER = "power";
        public const string VALUE_LQI = "lqi";
        public const string VALUE_RSSI = "rssi";
        public const string VALUE_FF00 = "FF00";
        /// <summary>
        /// Same four values as SMART_MODE_OFF through SMART_MODE_AWAY above.
        /// </summary>
        public const string MODE_OFF = "off";
        public const string MODE_HOME = "home";
        public const string MODE_NIGHT = "night";
        public const string MODE_AWAY = "away";

        /// <summary>
        /// Values for building and reading rule text; placeholders use braces around a parameter id
        /// with an optional part after a semicolon.
        /// </summary>
        public static class EditRulePageConst
        {
            /// <summary>
            /// A fixed sixteen-character hexadecimal id compared as text, so letter case and length
            /// must match exactly.
            /// </summary>
            public const string RULE_PARAM_PUSH_NOTIFICATION_DEVICE_ID = "80C07D1D00000013";
            /// <summary>
            /// Category keys are lower-case single words; SMART_MODE runs its two words together as
            /// "smartmode" and CO_SENSOR is just "co".
            /// </summary>
            public const string RULE_PARAM_CATEGORY_KEY_DEVICE = "device";
            public const string RULE_PARAM_CATEGORY_KEY_DURATION = "duration";
            public const string RULE_PARAM_CATEGORY_KEY_METHOD = "method";
            public const string RULE_PARAM_CATEGORY_KEY_PERSON = "person";
            public const string RULE_PARAM_CATEGORY_KEY_TEMPERATURE = "temperature";
            public const string RULE_PARAM_CATEGORY_KEY_HUMIDITY = "humidity";
            public const string RULE_PARAM_CATEGORY_KEY_PREDEFINED = "predefined";
            public const string RULE_PARAM_CATEGORY_KEY_SMART_MODE = "smartmode";
            public const string RULE_PARAM_CATEGORY_KEY_MODE = "mode";
            public const string RULE_PARAM_CATEGORY_KEY_SET_POINT = "setpoint";
            public const string RULE_PARAM_CATEGORY_KEY_ILLUMINANCE = "illuminance";
            public const string RULE_PARAM_CATEGORY_KEY_CO_SENSOR = "co";
            /// <summary>
            /// A whole placeholder including braces; with the tokens below, the text between
            /// BEGIN_PARAM_TOKEN and END_PARAM_TOKEN is "VALUE" with no part after a
            /// PARAM_SPLIT_TOKEN.
            /// </summary>
            public const string VALUE = "{VALUE}";
            public const string IS = "is";
            public const string OR = "or";
            /// <summary>
            /// Static fields rather than const, so they are read at run time and cannot be case
            /// labels in a switch over characters; the same three characters are declared again in
            /// HistoryPageConstants.
            /// </summary>
            public static char END_PARAM_TOKEN = '}';
            public static char PARAM_SPLIT_TOKEN = ';';
            public static char BEGIN_PARAM_TOKEN = '{';
            public const string rule_check = "check";
            public const string rule_action = "action";
            /// <summary>
            /// Placeholders in the same brace form; {MAC} and {EP} contain no ';', so splitting
            /// their inner text gives a single item.
            /// </summary>
            public const string defaultDeviceId = "{MAC}";
            public const string defaultEndPoint = "{EP}";
            /// <summary>
            /// Same value as ConnectedModulesConstants.gatewayAction.
            /// </summary>
            public const string gatewayAction = "gatewayAction";
        }

        public static class HistoryPageConstants
        {
            public const string paramIdDevice = "DEVICENAME";
            public const string paramIdVal = "VALUE";
            /// <summary>
            /// END_PARAM_TOKEN and BEGIN_PARAM_TOKEN are const here while PARAM_SPLIT_TOKEN is
            /// static, so only the two braces can serve as switch case labels.
            /// </summary>
            public const char END_PARAM_TOKEN = '}';
            public static char PARAM_SPLIT_TOKEN = ';';
            /// <summary>
            /// Traced through the tokens: removing BEGIN_PARAM_TOKEN and END_PARAM_TOKEN leaves
            /// "DEVICENAME;device", and splitting on PARAM_SPLIT_TOKEN gives "DEVICENAME", equal to
            /// paramIdDevice, and "device"; Constants.DEVICE_VAL "{VALUE;0000}" likewise yields
            /// paramIdVal and "0000".
            /// </summary>
            public const string DeviceSpan = "{DEVICENAME;device}";
            public const char BEGIN_PARAM_TOKEN = '{';
        }

        /// <summary>
        /// Each message name holds its own field name as its value, so a name seen at run time
        /// leads back to its field; being static rather than const, these cannot be switch case
        /// labels.
        /// </summary>
        public static class Messages
        {
            public static string RULE_DELETED = "RULE_DELETED";
            public static string RULES_CHANGED = "RULES_CHANGED";
            public static string RULE_CHANGED = "RULE_CHANGED";
            public static string DEVICE_CHANGED = "DEVICE_CHANGED";
            public static string DEVICE_JOINING = "DEVICE_JOINING";
            public static string DEVICES_CHANGED = "DEVICES_CHANGED";
            public static string GATEWAYS_CHANGED = "GATEWAYS_CHANGED";
            public static string USER_LIST_CHANGED = "USER_LIST_CHANGED";
            public static string GATEWAY_INFO_CHANGED = "GATEWAY_INFO_CHANGED";
            public static string GATEWAY_IMAGE_CHANGED = "GATEWAY_IMAGE_CHANGED";
            public static string CURRENT_GATEWAY_CHANGED = "CURRENT_GATEWAY_CHANGED";
            public static string HISTORY_ATTRIBUTE_BROADCAST = "HISTORY_ATTRIBUTE_BROADCAST";
            public static string GATEWAY_ACTIVATED = "GATEWAY_ACTIVATED";
            public static string HISTORY_ATTRIBUTE_CHANGED = "HISTORY_ATTRIBUTE_CHANGED";
            public static string ALERT_ATTRIBUTE_CHANGED = "ALERT_ATTRIBUTE_CHANGED";
            public static string REPORT_ATTRIBUTE_CHANGED = "REPORT_ATTRIBUTE_CHANGED";
            public static string EVENT_ATTRIBUTE_CHANGED = "EVENT_ATTRIBUTE_CHANGED";
            public static string RULE_ATTRIBUTE_CHANGED = "RULE_ATTRIBUTE_CHANGED";
            public static string ALL_ATTRIBUTE_CHANGED = "ALL_ATTRIBUTE_CHANGED";
            public static string ZWAVE_RK_BROADCAST = "ZWAVE_RK_BROADCAST";
            public static string ZWAVE_REPDK_BROADCAST = "ZWAVE_REPDK_BROADCAST";
            public static string ZWAVE_DSK_BROADCAST = "ZWAVE_DSK_BROADCAST";
            public static string ZWAVE_REPORTED_DSK_BROADCAST = "ZWAVE_REPORTED_DSK_BROADCAST";
            public static string ZWAVE_NEWDEVICE_JOINING_BROADCAST = "ZWAVE_NEWDEVICE_JOINING_BROADCAST";
            public static string ZWAVE_DEVICE_REMOVE_BR = "ZWAVE_DEVICE_REMOVE_BR";
            public static string ZWAVE_DEVICE_FORCE_REMOVE_BR = "ZWAVE_DEVICE_FORCE_REMOVE_BR";
            public static string ZWAVE_EXCLUSION_MODE_STOPPED = "ZWAVE_EXCLUSION_MODE_STOPPED";
            public static string VIDEO_URL_FETCHED = "VIDEO_URL_FETCHED";
            public static string CURRENT_GATEWAY_INFO_CHANGED = "CURRENT_GATEWAY_INFO_CHANGED";
            public static string DYNAMIC_ALERT_TEXT = "DYNAMIC_ALERT_TEXT";
            public static string ADVANCED_RULE_SPAN_CLICKED = "ADVANCED_RULE_SPAN_CLICKED";

        }

        /// <summary>
        /// Error texts and a code compared against responses; static, so they are read at run time
        /// rather than copied into callers.
        /// </summary>
        public static class STATUS_ERRORS
        {
            public static string GATEWAY_OFFLINE = "gateway_offline";
            public static string SOME_ERRORS = "some_error";
            public static string STATUS_ERROR = "error";
            /// <summary>
            /// The exact text includes three trailing dots; an equality test against a message
            /// without them fails.
            /// </summary>
            public static string INVALID_LOGIN = "Invalid login...";
            /// <summary>
            /// A full HTTP status line; an equality test needs this exact text, while a Contains
            /// test also matches longer text that includes it.
            /// </summary>
            public static string UNAUTHORIZED_ERROR = "HTTP/1.1 401 Unauthorized";
            /// <summary>
            /// The only int here, so it is compared with a numeric error code rather than with
            /// text.
            /// </summary>
            public static int ZWAVE_LEARN_MODE_ERROR_CODE = 14100;
        }

        public static class Actions
        {
            public const string BEGIN_PAIR = "pair";
        }

        /// <summary>
        /// PAIRING equals Constants.PAIRING and ERROR equals STATUS_ERRORS.STATUS_ERROR, so a
        /// status matches the same value under either name.
        /// </summary>
        public static class AddDevice
        {
            public const string PAIRING = "pairing";
            public const string NOT_APPROVED = "not_approved";
            public const string ERROR = "error";
        }

        public static class AlertDetailsPageConst
        {
            public const string VIDEO_KEY = "{VIDEO}";
        }

        /// <summary>
        /// Attribute ids as four upper-case hex digits, one each for smart mode, timezone and
        /// temperature unit.
        /// </summary>
        public static class AttributeReportBroadcast
        {
            public const string SMART_MODE = "FFF1";
            public const string TIMEZONE = "FFF2";
            public const string TEMPUNIT = "FFF3";
        }

        /// <summary>
        /// The two PARAM ids are text; the int values are 1, 2 and 3, and 3 is the bitwise OR of 1
        /// and 2, so a test with &amp; against 1 or 2 treats it as both, while an equality test
        /// must name it separately.
        /// </summary>
        public static class ColorControlAttribute
        {
            public const string PREDEFINED_TEMPLATE_PARAM = "FFF9";
            public const string PREDEFINED_TUNABLE_PARAM = "0007";
            public const int PREDEFINED_TEMPLATE_PARAM_WHITE_TUNABLE_VALUE = 1;
            public const int PREDEFINED_TEMPLATE_PARAM_COLOR_TUNABLE_VALUE = 2;
            public const int PREDEFINED_TEMPLATE_PARAM_BOTH_TUNABLE_VALUE = 3;
        }

        /// <summary>
        /// Key names for configuration entries rather than the settings themselves; the value under
        /// each key is read separately.
        /// </summary>
        public static class Configuration
        {
            public const string BUILD_TYPE = "build_type";
            public const string BUILD_TYPE_DEBUG = "debug";
            public const string BUILD_TYPE_PRODUCTION = "production";
            public const string CHANNEL_NAME = "channel_name";
            public const string ENVIRONMENTS_LIST = "environments";
            public const string CURRENT_ENVIRONMENT = "current_environment";
            public const string DEFAULT_ENVIRONMENT = "default_environment";
            /// <summary>
            /// Each suffix starts with an underscore, so appending it to an environment name gives
            /// a per-environment key: EU_ENV plus CURRENT_ENVIRONMENT_GLIENT_WS_URL_SUFFIX is
            /// "eu_glient_ws_url"; the two COOKIE_PATH entries follow the same form though their
            /// names lack _SUFFIX.
            /// </summary>
            public const string CURRENT_ENVIRONMENT_NAME_SUFFIX = "_env_name";
            public const string CURRENT_ENVIRONMENT_OAUTH_SOURCE_URL_SUFFIX = "_oauth_source_url";
            public const string CURRENT_ENVIRONMENT_OAUTH_REFERRER_URL_SUFFIX = "_oauth_referrer_url";
            public const string CURRENT_ENVIRONMENT_GLIENT_WS_URL_SUFFIX = "_glient_ws_url";
            public const string CURRENT_ENVIRONMENT_LOGOUT_URL_SUFFIX = "_logout_url";
            public const string CURRENT_ENVIRONMENT_OAUTH_COOKIE_PATH = "_oauth_cookie_path";
            public const string CURRENT_ENVIRONMENT_REFRESH_OAUTH_COOKIE_PATH = "_refresh_oauth_token_cookie_path";
            /// <summary>
            /// CURRENT_STATE and QUERY_STRING_STATE share "native"; the iOS value "nativeios" and
            /// the Android value "android" differ from it and from each other.
            /// </summary>
            public const string CURRENT_STATE = "native";
            public const string OAUTH_COOKIE_PATH = "oauth_cookie_path";
            public const string OAUTH_COOKIE_NAME = "oauth_cookie_name";
            /// <summary>
            /// Key names only; no interval, count, delay or unit is fixed by these fields.
            /// </summary>
            public const string PING_INTERVAL = "send_keep_alive_time";
            public const string RECONNECT_RETRY_COUNT = "reconnect_retry_count";
            public const string RECONNECT_RETRY_DELAY = "reconnect_retry_delay";
            public const string REFRESH_COOKIE_PATH = "refresh_oauth_token_cookie_path";
            public const string REFRESH_COOKIE_NAME = "refresh_oauth_token_cookie_name";
            public const string QUERY_STRING_STATE = "native";
            public const string QUERY_STRING_STATE_IOS = "nativeios";
            public const string QUERY_STRING_STATE_ANDROID = "android";
            /// <summary>
            /// Upper-case LOGIN differs from LoginAction ("login") under case-sensitive comparison.
            /// </summary>
            public const string LOGOUT = "LOGOUT";
            public const string LOGIN = "LOGIN";
            /// <summary>
            /// Keys, not temperatures: the value under each must be looked up and parsed to get a
            /// number.
            /// </summary>
            public const string THERMOSTAT_MIN_TEMP_VALUE = "thermostat_default_min_value";
            public const string THERMOSTAT_MAX_TEMP_VALUE = "thermostat_default_max_value";
        }

        /// <summary>
        /// The bridge function names share the "bridge" prefix, remove_function included despite
        /// its field name.
        /// </summary>
        public static class ConnectedModulesConstants
        {
            public const string gatewayAction = "gatewayAction";
            public const string module = "hue";
            public const string function_bridgeList = "bridgeList";
            public const string function_bridgeDiscover = "bridgeDiscover";
            public const string remove_function = "bridgeRemove";
        }

        /// <summary>
        /// Each key repeats its own field name exactly, in the same mixed case.
        /// </summary>
        public static class DeviceClusterValKey
        {
            public const string OnOff = "OnOff";
            public const string TemperatureMeasurement = "TemperatureMeasurement";
            public const string RelativeHumidityMeasurement = "RelativeHumidityMeasurement";
            public const string SimpleMetering = "SimpleMetering";
            public const string LuminanceMeasurement = "LuminanceMeasurement";
            public const string PressureMeasurement = "PressureMeasurement";
            public const string Doorlock = "Doorlock";
            public const string COSensorMeasurement = "COSensorMeasurement";
        }

        /// <summary>
        /// Upper-case placeholders; string.Replace with these matches only the same case.
        /// </summary>
        public static class GetHelpUrl
        {
            public const string channel = "{CHANNEL}";
            public const string language = "{LANGUAGE}";
        }

        public static class HubActivation
        {
            /// <summary>
            /// Both spellings exist because string.Replace is ordinal and case-sensitive, so
            /// replacing "{CHANNEL}" leaves "{channel}" untouched; CHANNEL_UPPER_CASE holds the
            /// same text as GetHelpUrl.channel.
            /// </summary>
            public const string CHANNEL_LOWER_CASE = "{channel}";
            public const string CHANNEL_UPPER_CASE = "{CHANNEL}";
        }

        /// <summary>
        /// Several of these repeat action names at the end of Constants, such as
        /// GATEWAY_INFO_ACTION with GatewayInfoAction and DELETE_DEVICE with DeleteDeviceAction.
        /// </summary>
        public static class InfoValues
        {
            public const string GATEWAY_INFO_ACTION = "gatewayInfo";
            public const string RULE_CHANGED_INFO = "rules";
            public const string ATTRIBUTE_BROADCAST = "attributeReport";
            public const string userInviteBroadcast = "userInvite";
            public const string userAddBroadcast = "userAdd";
            public const string userRemoveBroadcast = "userRemove";
            /// <summary>
            /// The value is "rules_deleted", the same as RulesDeletedAction, whatever the spelling
            /// of the field name.
            /// </summary>
            public const string RULE_DLETED_INFO = "rules_deleted";
            public const string NEW_DEVICE_JOINING = "newDeviceJoining";
            public const string DELETE_DEVICE = "deleteDevice";
            public const string InviteUser = "invite";
            public const string DEVICE_REPORT = "deviceReport";
            public const string GatewayActivated = "gatewayActivated";
            public const string DEVICE = "device";
            public const string ZWaveRK = "zwaveRK";
            public const string ZWaveRepdK = "zwaveRepdK";
            public const string ZWaveRequestDsk = "zwaveRequestDsk";
            public const string ZWaveReportedDsk = "zwaveReportedDsk";
            /// <summary>
            /// Same text as NEW_DEVICE_JOINING and NewDeviceJoiningAction, so these cannot be
            /// separate case labels in one switch, and an incoming "newDeviceJoining" matches all
            /// three.
            /// </summary>
            public const string ZwaveNewDeviceJoining = "newDeviceJoining";
        }

        public static class JsonSchemaKeys
        {
            public const string NODE_INFO = "info";
        }

        /// <summary>
        /// The first six colours are upper-case hex and the WHITE_TUNABLE set lower-case, which
        /// matters only where colours are compared as text.
        /// </summary>
        public static class PredefinedColoredTemplate
        {
            public const string WARM_WHITE_COLOR = "#FFF5D7";
            public const string COLD_WHITE_COLOR = "#EBF7FF";
            public const string BLUE_COLOR = "#0000FF";
            public const string RED_COLOR = "#FF0000";
            public const string YELLOW_COLOR = "#FFFF00";
            public const string GREEN_COLOR = "#00FF00";
            /// <summary>
            /// Each name is its field name without the _NAME suffix, e.g. WARM_WHITE_NAME is
            /// "WARM_WHITE".
            /// </summary>
            public const string WARM_WHITE_NAME = "WARM_WHITE";
            public const string COLD_WHITE_NAME = "COLD_WHITE";
            public const string BLUE_NAME = "BLUE";
            public const string RED_NAME = "RED";
            public const string YELLOW_NAME = "YELLOW";
            public const string GREEN_NAME = "GREEN";
            // Colour temperature bounds in mireds, and the colour cluster attributes that carry
            // a device's own bounds (ColorTempPhysicalMinMireds / ColorTempPhysicalMaxMireds).
            public const int DEFAULT_TEMP_MIN_VALUE = 153;
            public const int DEFAULT_TEMP_MAX_VALUE = 500;
            public const string STATIC_ENDPOINT_TEMP_MIN_VALUE = "400B";
            public const string STATIC_ENDPOINT_TEMP_MAX_VALUE = "400C";
            /// <summary>
            /// The six tunable colours pair by suffix with the six COLOR_TEMP numbers below: ONE
            /// with 500, TWO with 440, through SIX with 153, the numbers falling as the suffix
            /// rises.
            /// </summary>
            public const string WHITE_TUNABLE_ONE = "#ff9329";
            public const string WHITE_TUNABLE_TWO = "#ffd6aa";
            public const string WHITE_TUNABLE_THREE = "#fff1e0";
            public const string WHITE_TUNABLE_FOUR = "#ffffff";
            public const string WHITE_TUNABLE_FIVE = "#c9e2ff";
            public const string WHITE_TUNABLE_SIX = "#409cff";
            public const int WHITE_TUNABLE_COLOR_TEMP_ONE = 500;
            public const int WHITE_TUNABLE_COLOR_TEMP_TWO = 440;
            public const int WHITE_TUNABLE_COLOR_TEMP_THREE = 370;
            public const int WHITE_TUNABLE_COLOR_TEMP_FOUR = 300;
            public const int WHITE_TUNABLE_COLOR_TEMP_FIVE = 230;
            public const int WHITE_TUNABLE_COLOR_TEMP_SIX = 153;
            /// <summary>
            /// Declared double although they hold whole numbers, so arithmetic with them is
            /// floating point without casts; they come in X and Y pairs per colour.
            /// </summary>
            public const double RedX = 45874;
            public const double RedY = 19660;
            public const double GreenX = 7208;
            public const double GreenY = 53738;
            public const double BlueX = 7864;
            public const double BlueY = 5242;
        }

        /// <summary>
        /// Text parts of the ping command: a four-digit value, a two-digit command id and a cluster
        /// id equal to incap_cluster_for_ping.
        /// </summary>
        public static class PingDeviceConstants
        {
            public const string VALUE = "0012";
            public const string CMID = "00";
            public const string CLUSTER_ID = "0003";
        }

        /// <summary>
        /// Each mode exists as an int (0, 1, 2) and as two-digit text ("00", "01", "02");
        /// ToString("X2") on the int gives the text, so ZWaveThermostateModeHeating becomes "01".
        /// </summary>
        public static class Z_Wave_ThermostateConstants
        {
            public const int ZWaveThermostateModeOff = 0;
            public const int ZWaveThermostateModeHeating = 1;
            public const int ZWaveThermostateModeCooling = 2;
            /// <summary>
            /// ZWaveThermostateMode_attribute holds "0000", the same as DALROFEN_DICT_BASIC, so the
            /// two cannot be told apart by value alone.
            /// </summary>
            public const string Z_Wave_Thermostat_clusterId = "FF80";
            public const string ZWaveThermostateMode_attribute = "0000";
            public const string ZWaveThermostateTemp_attribute = "0001";
            public const string ZWaveThermostateSupportedModes_attribute = "0002";
            /// <summary>
            /// Mode uses command id "00" and temperature "01", in the same two-digit form as
            /// StartTimerCommandId and StopTimerCommandId.
            /// </summary>
            public const string ZWaveThermodtate_mode_cmdId = "00";
            public const string ZWaveThermodtate_temp_cmdId = "01";
            public const string ZWaveThermostateModeOffVal = "00";  //Z-Wave off mode 
            public const string ZWaveThermostateModeHeatingVal = "01";  //Z-Wave Heating mode
            public const string ZWaveThermostateModeCoolingVal = "02"; //Z-Wave Cooling mode
            public const string ZWaveThermostatHeatingMaxTempVal = "0010"; //Thermostate,Mode=heating(+4),max-temp(0x10)
            public const string ZWaveThermostatHeatingMinTempVal = "0011"; //Thermostate,Mode=heating(+4),min-temp(0x11)
            public const string ZWaveThermostatCoolingMaxTempVal = "0020"; //Thermostate,Mode=cooling(+8),max-temp(0x10)
            public const string ZWaveThermostatCoolingMinTempVal = "0021"; //Thermostate,Mode=cooling(+8),min-temp(0x11)
        }

        /// <summary>
        /// Same value as Ok near the top.
        /// </summary>
        public const string Response_status = "ok";
        /// <summary>
        /// Single lower-case letters; "C" or "F" does not match them under ordinary comparison.
        /// </summary>
        public const string celcius = "c";
        public const string farenheit = "f";
        /// <summary>
        /// Together they wrap text in round brackets; ME below holds "(me)" in that form.
        /// </summary>
        public const string Start_Bracket = "(";
        public const string End_Bracket = ")";
        public const string MIT_Credit = "[MIT]";
        /// <summary>
        /// Action names are mostly lower camelCase, but GetRulesAction, SaveRulesAction and
        /// DeleteRulesAction use underscores, so use these fields rather than building names by
        /// pattern.
        /// </summary>
        public const string LoginAction = "login";
        public const string GetTableAction = "getTable";
        public const string GatewayInfoAction = "gatewayInfo";
        public const string AttributeReportAction = "attributeReport";
        public const string AttributeReportsAction = "getAttributeReports";
        public const string DeviceReportAction = "deviceReport";
        public const string DeviceReportsAction = "getDeviceReports";
        public const string DeleteDeviceAction = "deleteDevice";
        public const string UserListAction = "getUserList";
        public const string UserInvitedAction = "userInvite";
        public const string UserAddedAction = "userAdd";
        public const string UserRemovedAction = "userRemove";
        public const string GetRulesAction = "get_rules";
        public const string RulesAction = "rules";
        public const string RulesDeletedAction = "rules_deleted";
        public const string SaveRulesAction = "save_rules";
        public const string DeleteRulesAction = "delete_rules";
        public const string StartStreamingAction = "startStreaming";
        /// <summary>
        /// Equals InfoValues.NEW_DEVICE_JOINING and InfoValues.ZwaveNewDeviceJoining.
        /// </summary>
        public const string NewDeviceJoiningAction = "newDeviceJoining";
        public const string CreateGroupAction = "createGroup";
        public const string UnknownAction = "unknown";
        public const string Ping = "ping";
        public const string UpdateDevice = "updateDevice";
        public const string GetVideoUrlAction = "getVideoUrl";
        public const string ExtendDelayedAction = "extendDelayedAction";
        public const string CheckGatewayAction = "checkGateway";
        public const string ActivateGatewayAction = "activateGateway";
        public const string ZWaveLearnModeAction = "zwaveLearnMode";
        public const string ZWaveExclusionModeAction = "zwaveExclusionMode";
        public const string ZWaveControllerResetAction = "zwaveControllerReset";
        public const string ZWaveRepKAction = "zwaveRepK";
        public const string ZWaveReportDskAction = "zwaveReportDsk";
        public const string SendGeneralCmdAction = "sendGeneralCmd";
        public const string SendActionCommandAction = "sendActionCmd";
        public const string disinviteaction = "disinvite";
        public const string SetModeAction = "setMode";
        /// <summary>
        /// Unlike the other action values, this one is PascalCase, matching its field name.
        /// </summary>
        public const string GatewayImageUpdated = "GatewayImageUpdated";

        public const string ME = "(me)";
        /// <summary>
        /// "01" starts and "00" stops, in the two-digit form of the other command ids.
        /// </summary>
        public const string StartTimerCommandId = "01";
        public const string StopTimerCommandId = "00";
        //***** DATA STRINGS *****
        public const string CommandId = "cmdId";
        public const string ZwaveReplaceDevice = "zwaveReplaceFailing";
        public const string ZwaveRemoveDevice = "zwaveRemoveFailing";
        //Timeline View Contants
        public const string NOW_ONE_DAY = "NOW-1DAY";
        public const string NOW_24_HOUR = "NOW-24H";
        public const string SEVEN_DAY = "*";
        public const string Incaps = "incaps";
        public const string Outcaps = "outcaps";
        /// <summary>
        /// DalrofenIdTable is dalrofenId's value with "_dict" appended.
        /// </summary>
        public const string DalrofenIdTable = "rocid_dict";
        public const string RulesTable = "grules";

        // DALROFEN Dictionary Constants
        public const string DALROFEN_DICT_DEVICE_CATEGORY_LIGHTS = "dc_lights";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_CAMERAS = "dc_cameras";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_SMART_PLUGS = "dc_smart_plugs";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_POM = "dc_pom";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_COMFORT = "dc_comfort";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_ACCESS = "dc_access";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_IRRIGATION = "dc_irrigation";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_GROUPS = "dc_groups";
        public const string DALROFEN_DICT_DEVICE_CATEGORY_UNDER_CONSTRUCTION = "dc_under_construction";


        public const string DALROFEN_DICTIONARY_ICON_KEY_SMART_BULB_WHITE = "di_smart_bulb_white";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SMART_BULB_COLOR = "di_smart_bulb_color";
        public const string DALROFEN_DICTIONARY_ICON_KEY_CAMERA = "di_camera";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SMART_PLUG = "di_smart_plug";
        public const string DALROFEN_DICTIONARY_ICON_KEY_WATER_SENSOR = "di_water_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_CONTACT_SENSOR = "di_contact_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_CO_SENSOR = "di_co_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SMOKE_SENSOR = "di_smoke_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_MOTION_SENSOR = "di_motion_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SMART_BUTTON = "di_smart_button";
        public const string DALROFEN_DICTIONARY_ICON_KEY_ROOM_SENSOR = "di_room_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SIREN = "di_siren";
        public const string DALROFEN_DICTIONARY_ICON_KEY_DOOR_LOCK = "di_door_lock";
        public const string DALROFEN_DICTIONARY_ICON_KEY_ORBIT_1 = "di_orbit_1";
        public const string DALROFEN_DICTIONARY_ICON_KEY_ORBIT_12 = "di_orbit_12";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_BULB = "di_group_bulb";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_BULB_COLOR = "di_group_bulb_color";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_PLUG = "di_group_plug";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_LOCK = "di_group_lock";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_MIXED = "di_group_mixed";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GROUP_EMPTY = "di_group_empty";
        /// <summary>
        /// The field is spelled WATER_WALVE, while its value reads "di_water_valve".
        /// </summary>
        public const string DALROFEN_DICTIONARY_ICON_KEY_WATER_WALVE = "di_water_valve";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GLASS_BREAK_SENSOR = "di_glass_break_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_CARE_PENDANT = "di_care_pendant";
        public const string DALROFEN_DICTIONARY_ICON_KEY_LUMINANCE_SENSOR = "di_luminance_sensor";
        public const string DALROFEN_DICTIONARY_ICON_KEY_GATEWAY = "di_gateway";
        public const string DALROFEN_DICTIONARY_ICON_KEY_HEATER = "di_heater";
        public const string DALROFEN_DICTIONARY_ICON_KEY_POWER_CLAMP = "di_power_clamp";
        public const string DALROFEN_DICTIONARY_ICON_KEY_RANGE_EXTENDER = "di_range_extender";
        public const string DALROFEN_DICTIONARY_ICON_KEY_RELAY = "di_relay";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SHADESCONTROLLER = "di_shades_controller";
        public const string DALROFEN_DICTIONARY_ICON_KEY_SPEAKER = "di_speaker";
        public const string DALROFEN_DICTIONARY_ICON_KEY_THERMOSTAT = "di_thermostat";
        public const string DALROFEN_DICTIONARY_ICON_KEY_VIDEO_DOORBELL = "di_video_doorbell";
        public const string DALROFEN_DICTIONARY_ICON_KEY_WALL_SWITCH = "di_wall_switch";

        /// <summary>
        /// Pairing icons split some kinds further than the di_ keys, such as three camera variants
        /// and two white bulb bases.
        /// </summary>
        public const string DALROFEN_DICT_PAIRING_ICON_SMART_BULB_WHITE_E27 = "pi_smart_bulb_white_e27";
        public const string DALROFEN_DICT_PAIRING_ICON_SMART_BULB_COLOR = "pi_smart_bulb_color";
        public const string DALROFEN_DICT_PAIRING_ICON_SMART_BULB_WHITE_GU10 = "pi_smart_bulb_white_gu10";
        public const string DALROFEN_DICT_PAIRING_ICON_GARDENSPOT_COLOR = "pi_gardenspot_color";
        public const string DALROFEN_DICT_PAIRING_ICON_CAMERA_INDOOR = "pi_camera_indoor";
        public const string DALROFEN_DICT_PAIRING_ICON_CAMERA_OUTDOOR = "pi_camera_outdoor";
        public const string DALROFEN_DICT_PAIRING_ICON_CAMERA_PAN_TILT = "pi_camera_pantilt";
        public const string DALROFEN_DICT_PAIRING_ICON_SMART_PLUG = "pi_smart_plug";
        public const string DALROFEN_DICT_PAIRING_ICON_WATER_SENSOR = "pi_water_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_CONTACT_SENSOR = "pi_contact_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_CO_SENSOR = "pi_co_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_SMOKE_SENSOR = "pi_smoke_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_MOTION_SENSOR = "pi_motion_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_SMART_BUTTON = "pi_smart_button";
        public const string DALROFEN_DICT_PAIRING_ICON_ROOM_SENSOR = "pi_room_sensor";
        public const string DALROFEN_DICT_PAIRING_ICON_SIREN = "pi_siren";
        public const string DALROFEN_DICT_PAIRING_ICON_DOOR_LOCK = "pi_door_lock";
        public const string DALROFEN_DICT_PAIRING_ICON_ORBIT_1 = "pi_orbit_1";
        public const string DALROFEN_DICT_PAIRING_ICON_ORBIT_12 = "pi_orbit_12";

        /// <summary>
        /// Cluster ids as four-digit hex text; DALROFEN_DICT_BASIC repeats dalrofen_id_value and
        /// DALROFEN_DICT_ALARM repeats VALUE_FF01.
        /// </summary>
        public const string DALROFEN_DICT_ONOFF = "0006";
        public const string DALROFEN_DICT_IASZONE = "0500";
        public const string DALROFEN_DICT_DOORLOCK = "0101";
        public const string DALROFEN_DICT_BASIC = "0000";
        public const string DALROFEN_DICT_ALARM = "FF01";
        public const bool VALUE_ON = true;
        public const bool VALUE_OFF = false;

        // DALROFEN Dictionary Keys
        public const string CLUSTER_ID_TAG = "cluster_id";
        public const string GROUPS_TAG = "groups";

        /// <summary>
        /// DEVICE_NAME has no part after a ';', while DEVICE_VAL splits into "VALUE" and "0000"
        /// with the history tokens.
        /// </summary>
        public const string DEVICE_NAME = "{DEVICENAME}";
        public const string DEVICE_VAL = "{VALUE;0000}";

        /// <summary>
        /// An invited member's value is "pending", not "invited", so match on INVITED's value.
        /// </summary>
        public const string OWNER = "owner";
        public const string USER = "user";
        public const string INVITED = "pending";

        public const string GATEWAY_IMAGE = "gateway_image";

        //User Properties
        public const string QUICKVIEW_GRID_TYPE_KEY = "quickViewGridType";

        public const string Time = "TIME";

        /// <summary>
        /// Quick-view keys differ from the category keys beyond their prefix, e.g. "qc_plugs"
        /// against "dc_smart_plugs".
        /// </summary>
        public const string QuickViewPOMCategory = "qc_pom";
        public const string QuickViewLightsCategory = "qc_lights";
        public const string QuickViewPlugsCategory = "qc_plugs";
        public const string QuickViewContactSensorCategory = "qc_contact_sensors";
        public const string QuickViewMotionSensorsCategory = "qc_motion_sensors";
        public const string QuickViewDoorLockCategory = "qc_door_locks";

        /// <summary>
        /// Siren values are two comma-separated parts, two hex digits then four, lower-case: on is
        /// "13,ffff", off "00,0000"; SirenMaintenanceModeCommandId "02" differs from SirenCommandId
        /// "00".
        /// </summary>
        public const string SirenCommandId = "00";
        public const string SirenOnCommandValue = "13,ffff";
        public const string SirenOffCommandValue = "00,0000";
        public const string SirenMaintenanceModeCommandId = "02";

        public const string Percent = "%";

        public const string CameraKind = "h264";

        /// <summary>
        /// Internal, so only code in this assembly sees it, while TOAST_DURATION is public; the
        /// values are 1 and 2, and no unit is set here.
        /// </summary>
        internal const int DEFAULT_TOAST_DURATION = 1;
        public const int TOAST_DURATION = 2;
            /// <summary>
        /// Message names of the backend connection state.
        /// </summary>
        public static class BackendConnection
        {
            public const string CONNECTED_EVENT = "CONNECTED_EVENT";
        }

        /// <summary>
        /// Values of a gateway's kind field.
        /// </summary>
        public enum GatewayKind
        {
            gateway,
            gps,
            virtual_gateway
        }

        /// <summary>
        /// The brand channels the app is built for (App.config's channel_name, lower case).
        /// </summary>
        public enum Channel
        {
            brivalia,
            obrobex
        }

        /// <summary>
        /// Attribute data types written with attribute values; the description is the ZCL type id
        /// in hex, read through ToDescriptionString.
        /// </summary>
        public enum DataType
        {
            [Description("10")]
            Boolean,
            [Description("20")]
            UInt8Bit,
            [Description("21")]
            UInt16Bit,
            [Description("22")]
            UInt24Bit,
            [Description("30")]
            Enum8Bit
        }

        /// <summary>
        /// The Description attribute text of an enum member, or its name when it has none.
        /// </summary>
        public static string ToDescriptionString(this Enum value)
        {
            var field = value.GetType().GetRuntimeField(value.ToString());
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute != null ? attribute.Description : value.ToString();
        }

        /// <summary>
        /// Property names of the check and action objects of a rule in JSON form.
        /// </summary>
        public static class JObjectConstants
        {
            public const string Config = "config";
            public const string ParamId = "paramId";
            public const string ParamValue = "paramValue";
            public const string Value = "value";
            public const string Timezone = "timezone";
            public const string TimezoneReference = "timezoneReference";
        }

        /// <summary>
        /// Values kept while the gateway settings pages are open.
        /// </summary>
        public static class Gateway
        {
            public static class Actions
            {
                public static string SelectedWifiChannel;
                public static string SelectedZigBeeChannel;
            }
        }

        public static class PairingDeviceCategoryConstants
        {
            public const string Zigbee = "zigbee";
            public const string ZWave = "zwave";

            /// <summary>
            /// True for the pairing categories whose devices pair through a physical gateway.
            /// </summary>
            public static bool IsLocalDevice(string category)
            {
                return string.Equals(category, Zigbee) || string.Equals(category, ZWave);
            }
        }

        public static class TimeFormats
        {
            public const string min = "min";
        }

        public static class PageConstants
        {
            public enum LandingPageCategory
            {
            }
        }

        public enum GroupPairingListByCategory
        {
            None,
            DeviceType,
            Manufacturer
        }

        public enum AdvancedRuleCategory
        {
            device,
            device_action,
            device_fact,
            gateway,
            gateway_check,
            notification,
            scene,
            time,
            virtual_device
        }

        public static class GeoFenceConstants
        {
            public static class CricleConstants
            {
                public const double StrokeWidth = 2;
                public static readonly Color FillColor = Color.FromRgba(0, 0, 0, 0.1);
            }
        }

        /// <summary>
        /// Cluster specific values, grouped by the cluster they belong to.
        /// </summary>
        public static class DevicesGroup
        {
            public static class BoschLawnMowerCluster
            {
                public enum AvailableMowerModes
                {
                    Mow = 1,
                    Dock = 2,
                    Pause = 3
                }

                public enum AvailableMowerStates
                {
                    InLawn,
                    InDock,
                    Paused
                }
            }

            public static class CameraCluster
            {
                public enum AspectRatio
                {
                    AspectFit,
                    AspectFill
                }

                public static class C38A
                {
                    /// <summary>
                    /// The stream source requested: "01" for Rtsp, "03" otherwise.
                    /// </summary>
                    public enum MobileStreamingCapabilitiesEnum
                    {
                        Rtsp = 1,
                        Hls = 3
                    }

                    public enum TuyaNightMode
                    {
                        Auto,
                        IRMode,
                        ColorMode
                    }
                }
            }

            public static class GardenaNotificationCluster
            {
                public enum ValveActivity
                {
                }

                public enum ValveState
                {
                }

                public enum DeviceBatteryState
                {
                }
            }

            public static class GeofenceCluster
            {
                public enum PhoneModes
                {
                    realitime
                }

                public enum PhoneStatus
                {
                }

                public enum PhonesStatus
                {
                    allPhonesHome
                }
            }

            /// <summary>
            /// Home appliance states in the order of their attribute values.
            /// </summary>
            public static class HomeConnectCluster
            {
                public enum AvailableOperationEnum
                {
                    Inactive,
                    Ready,
                    DelayedStart,
                    Run,
                    Pause,
                    ActionRequired,
                    Finished,
                    Error,
                    Aborting
                }

                public enum DoorStateEnum
                {
                    open,
                    closed,
                    locked
                }
            }

            public static class TuyaRobotVaccumControlCluster
            {
                public enum AdvancedSettingsMenu
                {
                    None,
                    BasicView,
                    FullView
                }

                public enum Mode
                {
                    StandBy,
                    Random,
                    Auto,
                    Walls,
                    Mop,
                    Spiral,
                    LeftSpiral,
                    RightSpiral,
                    RightBow,
                    LeftBow,
                    PartialBow,
                    ChargeGo
                }

                public enum Suction
                {
                    Strong,
                    Normal,
                    Quiet
                }
            }

            /// <summary>
            /// Z-Wave thermostat modes; the value is the mode number sent to the device.
            /// </summary>
            public static class Z_Wave_ThermostatCluster
            {
                public enum ThermostatSupportedModes
                {
                    OFF = 0,
                    HEAT = 1,
                    COOL = 2,
                    AUTO = 3,
                    AUXILIARY = 4,
                    RESUME = 5,
                    FAN = 6,
                    FURNACE = 7,
                    DRY = 8,
                    MOIST = 9,
                    DISINFECTION,
                    STANDBY,
                    NONE
                }
            }
        }
    }
}
