CREATE TABLE t_version (id_models INTEGER, id_version INTEGER, ver_data TEXT);
CREATE TABLE t_models (id_rec_models INTEGER, id_version INTEGER, disporder INTEGER, id_cam_models INTEGER, id_cam_models_unique TEXT,
  model_name TEXT, model_name_disp TEXT, stream_no INTEGER,
  resolution_5 TEXT, resolution_10 TEXT, resolution_12 TEXT, resolution_15 TEXT, resolution_25 TEXT, resolution_30 TEXT, resolution_50 TEXT, resolution_60 TEXT,
  voiceif INTEGER, omni_mic INTEGER, default_resolution INTEGER, id_brand INTEGER, facealm INTEGER, compression TEXT, option_name TEXT,
  sdmemif INTEGER, security TEXT, frame_insertion INTEGER, supported_voice INTEGER, face_bestshot INTEGER, authmode INTEGER);
