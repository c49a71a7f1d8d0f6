-- A sample instance "Generic" with three NULL devices and one tag; run it once the first start has
-- created the tables.
INSERT INTO m_instances (NAME, DESCRIPTION) VALUES ('Generic', 'Sample instance');
SET @instance = LAST_INSERT_ID();

INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) VALUES (@instance, 'Audio processor');
SET @device = LAST_INSERT_ID();
INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES
  (@device, 'Key', 'AP1'), (@device, 'Type', 'AudioProcessor'), (@device, 'SubType', 'NULL'), (@device, 'Enabled', '1');

INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) VALUES (@instance, 'Projector');
SET @device = LAST_INSERT_ID();
INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES
  (@device, 'Key', 'PJ1'), (@device, 'Type', 'Projector'), (@device, 'SubType', 'NULL'), (@device, 'Enabled', '1');

INSERT INTO m_devices (ID_INSTANCE, DESCRIPTION) VALUES (@instance, 'Video router');
SET @device = LAST_INSERT_ID();
INSERT INTO m_device_settings (ID_DEVICE, KEY1, VALUESTRING) VALUES
  (@device, 'Key', 'VR1'), (@device, 'Type', 'VideoRouter'), (@device, 'SubType', 'NULL'), (@device, 'Enabled', '1');

INSERT INTO m_device_tags (ID_UNIVERSAL, DESCRIPTION, ENABLED, ID_INSTANCE) VALUES ('SHOW', 'Show start', 1, @instance);
SET @tag = LAST_INSERT_ID();
INSERT INTO m_device_tag_details (ID_TAG, ID_DETAIL, KEY1, VALUESTRING) VALUES
  (@tag, 1, 'Key', 'VR1'), (@tag, 1, 'VideoRouter_Mode', 'AFV'), (@tag, 1, 'VideoRouter_Input', '2'), (@tag, 1, 'VideoRouter_Output', '1'),
  (@tag, 2, 'Key', 'AP1'), (@tag, 2, 'AudioProcessor_Param', 'GAIN'), (@tag, 2, 'AudioProcessor_Value', '5');
