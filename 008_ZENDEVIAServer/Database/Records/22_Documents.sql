-- The settings of the documents (ZENDEVIA.DOCUMENT, entity row of 02_Lists.sql): one specification, the activity values
-- of the activity named as the document's number (parameter "activity"), each an item of the document
-- (ZENDEVIA.DOCUMENT_ITEM_ACTIVITY), shown by one input: their values.
INSERT INTO "VCLib"."ENTITIES" ("EntitiesID", "Name") VALUES
  ('f7000000-0000-0000-0000-000000000020', 'ZENDEVIA.ACTIVITY_VALUE'),
  ('f7000000-0000-0000-0000-000000000021', 'ZENDEVIA.DOCUMENT_ITEM_ACTIVITY');
INSERT INTO "ZENDEVIA"."DOCUMENT_SETTINGS" ("DocumentSettingsID", "Entities") VALUES
  ('f7000000-0000-0000-0000-000000000010', 'd0000000-0000-0000-0000-000000000005');
INSERT INTO "ZENDEVIA"."DOCUMENT_SETTINGS_PARAMETER" ("DocumentSettingsParameterID", "Name", "ValueLexem", "DocumentSettings") VALUES
  ('f7000000-0000-0000-0000-000000000012', 'activity', 'DocNumber', 'f7000000-0000-0000-0000-000000000010');
INSERT INTO "ZENDEVIA"."DOCUMENT_SPECIFICATION_SETTING" ("DocumentSpecificationSettingID", "Name", "ItemsFilter", "IndexNumber", "DocumentSettings", "ItemsEntity", "DocumentItemEntity") VALUES
  ('f7000000-0000-0000-0000-000000000011', 'ActivityValue', 'Activity.Name = @activity', 1, 'f7000000-0000-0000-0000-000000000010',
   'f7000000-0000-0000-0000-000000000020', 'f7000000-0000-0000-0000-000000000021');
INSERT INTO "ZENDEVIA"."DOCUMENT_SPECIFICATION_SETTING_ITEM" ("DocumentSpecificationSettingItemID", "Name", "ValueLexem", "IndexNumber", "DocumentSpecificationSetting") VALUES
  ('f7000000-0000-0000-0000-000000000013', 'Объём', 'ActivityValue.Value', 1, 'f7000000-0000-0000-0000-000000000011');
