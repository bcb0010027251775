-- One device at location 3075 and its rows: two users with face tokens (one with an expired qualification), and a user whose terminal record still has the temporary id 9103.
INSERT INTO tblDevices (device_id, client_id, device_unique_id, is_active, location_id, zone_id, os, config_settings, software_version, sync_freq, is_update_available, device_model_id) VALUES (1, 10, 'SITE-0001', 1, 3075, 0, 'Windows', '{"mode":"face"}', '1.0', 4, 0, 5);
INSERT INTO tblDeviceConfig (client_id, device_model_id, global_config_settings) VALUES (10, 5, '{"client":10}');
INSERT INTO tblSuppliers (supplier_id, supplier_name, is_active) VALUES (6222, 'Acme Builders', 1);
INSERT INTO tblTrades (trade_id, trade_name) VALUES (810, 'Electrician');
INSERT INTO tblUserTypes (user_type_id, user_type_name) VALUES (118, 'Operative');
INSERT INTO tblUsers (user_id, client_id, supplier_id, is_active, first_name, last_name, user_type_id, visit_type_id, trade_id, mobile) VALUES (101, 10, 6222, 1, 'Ann', 'Smith', 118, 201, 810, '0400000101');
INSERT INTO tblUsers (user_id, client_id, supplier_id, is_active, first_name, last_name, user_type_id, visit_type_id, trade_id, mobile) VALUES (102, 10, 6222, 1, 'Bob', 'Jones', 118, 201, 810, '0400000102');
INSERT INTO tblUserLocations (user_location_id, user_id, location_id) VALUES (1, 101, 3075);
INSERT INTO tblUserLocations (user_location_id, user_id, location_id) VALUES (2, 102, 3075);
INSERT INTO tblUserTokens (user_token_id, user_id, is_active, revision_no, token_type_id, token_data, enrolled_device_id) VALUES (1, 101, 1, 0, 55, 'data:application/octet-stream;base64,QU5OLUZBQ0UtVEVNUExBVEU=', 1);
INSERT INTO tblUserTokens (user_token_id, user_id, is_active, revision_no, token_type_id, token_data, enrolled_device_id) VALUES (2, 102, 1, 0, 55, 'data:application/octet-stream;base64,Qk9CLUZBQ0UtVEVNUExBVEU=', 1);
INSERT INTO tblUserQualifications (user_qualification_id, user_id, qualification_enddate) VALUES (1, 101, '2020-01-01');
INSERT INTO tblUsers (user_id, client_id, supplier_id, is_active, first_name, last_name, user_type_id, visit_type_id, trade_id, temp_user_id) VALUES (103, 10, 6222, 1, 'Cal', 'Brown', 118, 201, 810, 9103);
