-- Tables and columns of the sync server's database that the Device Integration Tool reads and writes.
CREATE TABLE tblDevices (device_id INTEGER PRIMARY KEY, client_id INTEGER, device_unique_id TEXT, is_active INTEGER, location_id INTEGER, zone_id INTEGER, mobile_number TEXT, pin TEXT, os TEXT, config_settings TEXT, software_version TEXT, sync_freq INTEGER, software_version_url TEXT, is_update_available INTEGER, device_model_id INTEGER);
CREATE TABLE tblDeviceConfig (client_id INTEGER, device_model_id INTEGER, global_config_settings TEXT, PRIMARY KEY (client_id, device_model_id));
CREATE TABLE tblUsers (user_id INTEGER PRIMARY KEY, user_guid BLOB, client_id INTEGER, supplier_id INTEGER, is_active INTEGER, first_name TEXT, last_name TEXT, user_type_id INTEGER, visit_type_id INTEGER, trade_id INTEGER, mobile TEXT, photo BLOB, ext_user_id INTEGER, temp_user_id INTEGER, is_bypass_facial_recognition_threshold INTEGER);
CREATE TABLE tblUserTokens (user_token_id INTEGER PRIMARY KEY, user_id INTEGER, is_active INTEGER, revision_no INTEGER, token_type_id INTEGER, token_data BLOB, token_number INTEGER, valid_from TEXT, valid_to TEXT, enrolled_device_id INTEGER);
CREATE TABLE tblUserLocations (user_location_id INTEGER PRIMARY KEY, user_id INTEGER, location_id INTEGER);
CREATE TABLE tblTimeLogs (time_id INTEGER PRIMARY KEY, user_id INTEGER, supplier_id INTEGER, user_type_id INTEGER, trade_id INTEGER, visit_type_id INTEGER, location_id INTEGER, location_wbs_id INTEGER, login_date TEXT, logoff_date TEXT, login_device_id INTEGER, logoff_device_id INTEGER, is_login_manual_entry INTEGER, is_logoff_manual_entry INTEGER, is_failed_identification INTEGER);
CREATE TABLE tblTimeLogsGeoLocation (time_id INTEGER PRIMARY KEY, login_zone_id INTEGER);
CREATE TABLE tblTimeLogsImages (time_id INTEGER PRIMARY KEY, login_image BLOB);
CREATE TABLE tblLocationZones (zone_id INTEGER PRIMARY KEY, zone_name TEXT);
CREATE TABLE tblSuppliers (supplier_id INTEGER PRIMARY KEY, supplier_name TEXT, is_active INTEGER);
CREATE TABLE tblTrades (trade_id INTEGER PRIMARY KEY, trade_name TEXT);
CREATE TABLE tblUserTypes (user_type_id INTEGER PRIMARY KEY, user_type_name TEXT);
CREATE TABLE tblUserQualifications (user_qualification_id INTEGER PRIMARY KEY, user_id INTEGER, qualification_enddate TEXT);
