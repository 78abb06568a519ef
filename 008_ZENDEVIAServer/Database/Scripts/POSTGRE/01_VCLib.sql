CREATE SCHEMA IF NOT EXISTS "VCLib";
CREATE TABLE "VCLib"."COMPANY" (
  "CompanyID" uuid PRIMARY KEY,
  "Name" text
);
CREATE TABLE "VCLib"."ENTITIES" (
  "EntitiesID" uuid PRIMARY KEY,
  "Name" text
);
CREATE TABLE "VCLib"."LOGIN" (
  "LoginID" uuid PRIMARY KEY,
  "Email" text,
  "Password" text,
  "Disabled" boolean,
  "AuthenticationType" integer,
  "Parent" uuid,
  "Company" uuid
);
CREATE TABLE "VCLib"."NEWS_BOX" (
  "NewsBoxID" uuid PRIMARY KEY,
  "NewsDate" timestamp,
  "Name" text,
  "Text" text
);
CREATE TABLE "VCLib"."PEOPLE" (
  "PeopleID" uuid PRIMARY KEY,
  "Name" text
);
CREATE TABLE "VCLib"."ROLES" (
  "RoleID" uuid PRIMARY KEY,
  "Name" text
);
CREATE TABLE "VCLib"."ROLE_MEMBERS" (
  "RoleMemberID" uuid PRIMARY KEY,
  "Role" uuid,
  "Source" uuid
);
CREATE TABLE "VCLib"."USERS_GROUPS" (
  "UsersGroupID" uuid PRIMARY KEY,
  "Name" text
);
