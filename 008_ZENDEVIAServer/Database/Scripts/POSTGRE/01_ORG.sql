CREATE SCHEMA IF NOT EXISTS "ORG";
CREATE TABLE "ORG"."ACTOR" (
  "ActorID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp
);
CREATE TABLE "ORG"."ACTOR_ADDRESS" (
  "ActorAddressID" uuid PRIMARY KEY,
  "AddressText" text,
  "LandCadastreId" text,
  "GeoPosition" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "FiasId" uuid,
  "Code" text,
  "PostIndex" text,
  "Actor" uuid,
  "ActorAddressType" uuid
);
CREATE TABLE "ORG"."ACTOR_ADDRESS_TYPE" (
  "Condition" text,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ACTOR_CODE" (
  "ActorCodeID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Code" text,
  "Actor" uuid,
  "ActorCodeType" uuid
);
CREATE TABLE "ORG"."ACTOR_CODE_TYPE" (
  "RegEx" text,
  "Mask" text,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ACTOR_CONTACT" (
  "ActorContactID" uuid PRIMARY KEY,
  "Value" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "ActorContactType" uuid
);
CREATE TABLE "ORG"."ACTOR_CONTACT_TYPE" (
  "RegEx" text,
  "Mask" text,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ACTOR_DOCUMENT_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ACTOR_NAME" (
  "ActorNameID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid
);
CREATE TABLE "ORG"."ACTOR_RELATION" (
  "ActorRelationID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ChildActor" uuid,
  "ParentActor" uuid,
  "ActorRelationType" uuid
);
CREATE TABLE "ORG"."ACTOR_RELATION_TYPE" (
  "Condition" text,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."DICT_BASE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."OKOPF" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ORGANIZATION" (
  "IsLegalEntity" boolean,
  "UseBranchData" boolean,
  "ActualOrganizationName" uuid,
  "Actor" uuid,
  "Division" uuid,
  "ActorID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp
);
CREATE TABLE "ORG"."ORGANIZATION_FORM" (
  "Okopf" uuid,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ORG"."ORGANIZATION_NAME" (
  "NameFull" text,
  "NameShort" text,
  "OrganizationForm" uuid,
  "ActorNameID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid
);
CREATE TABLE "ORG"."PERSON" (
  "ActualPersonName" uuid,
  "ActorID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp
);
CREATE TABLE "ORG"."PERSON_NAME" (
  "FirstName" text,
  "LastName" text,
  "Middlename" text,
  "ActorNameID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid
);
CREATE TABLE "ORG"."SERVICE_LOCATION" (
  "ServiceLocationID" uuid PRIMARY KEY,
  "ServiceTerritory" uuid,
  "Organization" uuid,
  "ActorAddress" uuid
);
