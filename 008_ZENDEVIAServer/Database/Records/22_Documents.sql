-- The settings of the documents (ZENDEVIA.DOCUMENT, entity row of 02_Lists.sql) and their specification: one group,
-- the activity values of the document.
INSERT INTO "ZENDEVIA"."DOCUMENT_SETTINGS" ("DocumentSettingsID", "Entities") VALUES
  ('f7000000-0000-0000-0000-000000000010', 'd0000000-0000-0000-0000-000000000005');
INSERT INTO "ZENDEVIA"."DOCUMENT_SPECIFICATION_SETTING" ("DocumentSpecificationSettingID", "Name", "IndexNumber", "DocumentSettings") VALUES
  ('f7000000-0000-0000-0000-000000000011', 'ActivityValue', 1, 'f7000000-0000-0000-0000-000000000010');
