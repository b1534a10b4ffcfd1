CREATE TABLE t_models (id_models INTEGER, id_version INTEGER, id_cam_models INTEGER, model_name TEXT, compression TEXT, resolution TEXT, rate INTEGER, omni_mic INTEGER, icon INTEGER, default_resolution INTEGER, id_brand INTEGER, facealm INTEGER, bestshot INTEGER, disporder INTEGER);
CREATE TABLE t_version (id_models INTEGER, id_version INTEGER, ver_data TEXT);
CREATE TABLE t_capacity (model_name TEXT, compression INTEGER, resolution TEXT, ips1 INTEGER, ips3 INTEGER, ips5 INTEGER, ips10 INTEGER, ips15 INTEGER, ips30 INTEGER, ips60 INTEGER);
