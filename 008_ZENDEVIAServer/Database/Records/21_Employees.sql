-- The relation type of an employee to his organisation (code "02"), which the employee registration gives a new person.
INSERT INTO "ORG"."ACTOR_RELATION_TYPE" ("DictBaseID", "Code", "Name") VALUES ('f7000000-0000-0000-0000-000000000002', '02', 'Сотрудник');
