CREATE SCHEMA IF NOT EXISTS "ZENDEVIA";
CREATE TABLE "ZENDEVIA"."ACTIVITY" (
  "ActivityID" uuid PRIMARY KEY,
  "Name" text,
  "Descr" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "EconomicActivity" uuid,
  "CurrentClassificationSet" text
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_CLASSIFICATION" (
  "ActivityClassificationID" uuid PRIMARY KEY,
  "ExcludeFromName" boolean,
  "ActivityClassifier" uuid,
  "ActivitySettingsSet" uuid,
  "DictBase" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_CLASSIFIED" (
  "ActivityClassifiedID" uuid PRIMARY KEY,
  "GroupID" uuid,
  "Activity" uuid,
  "ActivitySettingsSet" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_CLASSIFIER" (
  "ActivityClassifierID" uuid PRIMARY KEY,
  "Alias" text,
  "IsRequired" boolean,
  "IsActive" boolean,
  "OrderIdentity" integer,
  "OrderNumber" integer,
  "Entities" uuid,
  "PrevActivityClassifier" uuid,
  "NextActivityClassifier" uuid,
  "Level" text
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_ENTITIES_LINK" (
  "ActivityEntitiesLinkID" uuid PRIMARY KEY,
  "Activity" uuid,
  "Entities" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_SETTINGS_SET" (
  "ActivitySettingsSetID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "SettingType" integer,
  "Activity" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_UNIT" (
  "ActivityUnitID" uuid PRIMARY KEY,
  "Activity" uuid,
  "Unit" uuid,
  "Expression" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_VALUE" (
  "ActivityValueID" uuid PRIMARY KEY,
  "Value" numeric,
  "Activity" uuid,
  "ActivityUnit" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_VALUE_FACT" (
  "ActivityValueID" uuid PRIMARY KEY,
  "Value" numeric,
  "Activity" uuid,
  "ActivityUnit" uuid
);
CREATE TABLE "ZENDEVIA"."ACTIVITY_VALUE_PLAN" (
  "PlanDate" timestamp,
  "ActivitySettingsSet" uuid,
  "ActivityValueID" uuid PRIMARY KEY,
  "Value" numeric,
  "Activity" uuid,
  "ActivityUnit" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_APPLICATION" (
  "Date" timestamp,
  "ActorRegistry" uuid,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTOR_CODE" (
  "ActorDocument" uuid,
  "ActorCodeID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Code" text,
  "Actor" uuid,
  "ActorCodeType" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_DOCUMENT" (
  "ActorDocumentType" uuid,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTOR_DOCUMENT_BASE" (
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR" (
  "ActorIndicatorID" uuid PRIMARY KEY,
  "Name" text,
  "ApplyCondition" text,
  "Formula" text,
  "TimeFactor" boolean,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Descr" text,
  "ActorRegistry" uuid,
  "Unit" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_DETAIL" (
  "ActorIndicatorDetailID" uuid PRIMARY KEY,
  "ActorIndicator" uuid,
  "Activity" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE" (
  "ActorIndicatorValueID" uuid PRIMARY KEY,
  "Date" timestamp,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActualDate" timestamp,
  "IsCalculated" boolean,
  "ActorIndicator" uuid,
  "Actor" uuid,
  "ActorIndicatorValueDetail" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE_DATE" (
  "Value" timestamp,
  "ActorIndicatorValueID" uuid PRIMARY KEY,
  "Date" timestamp,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActualDate" timestamp,
  "IsCalculated" boolean,
  "ActorIndicator" uuid,
  "Actor" uuid,
  "ActorIndicatorValueDetail" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE_DETAIL" (
  "ActorIndicatorValueDetailID" uuid PRIMARY KEY,
  "ActorIndicatorValue" uuid,
  "ActorIndicatorDetail" uuid,
  "Activity" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE_FLOAT" (
  "Value" numeric,
  "ActorIndicatorValueID" uuid PRIMARY KEY,
  "Date" timestamp,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActualDate" timestamp,
  "IsCalculated" boolean,
  "ActorIndicator" uuid,
  "Actor" uuid,
  "ActorIndicatorValueDetail" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE_GROUP" (
  "ActorIndicatorValueGroupID" uuid PRIMARY KEY,
  "ValueFloat" numeric,
  "ValueString" text,
  "ValueDate" timestamp,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActorIndicator" uuid,
  "ActorIndicatorValue" uuid,
  "Actor" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_INDICATOR_VALUE_STRING" (
  "Value" text,
  "ActorIndicatorValueID" uuid PRIMARY KEY,
  "Date" timestamp,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActualDate" timestamp,
  "IsCalculated" boolean,
  "ActorIndicator" uuid,
  "Actor" uuid,
  "ActorIndicatorValueDetail" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_MOVABLE_DOCUMENT" (
  "RejectReason" text,
  "Status" integer,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTOR_MO_REGISTRY_RECORD" (
  "ActorRegistryRecordID" uuid PRIMARY KEY,
  "RegNumber" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActorRegistry" uuid,
  "Actor" uuid,
  "InclusionReason" uuid,
  "ExclusionReason" uuid,
  "ActorRegistryApplication" uuid,
  "ActorRegistryRejection" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_REGISTRY" (
  "ActorRegistryID" uuid PRIMARY KEY,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "InclusionRule" text,
  "ActorApplicationRequired" boolean,
  "InclusionReasonRequired" boolean,
  "ExclusionReasonRequired" boolean,
  "FacilityRequired" boolean,
  "ActorRegistry" uuid,
  "ActorOwner" uuid,
  "Territory" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_REGISTRY_APPLICATION" (
  "RejectReason" text,
  "Status" integer,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTOR_REGISTRY_ITEM" (
  "ActorRegistryItemID" uuid PRIMARY KEY,
  "Code" text,
  "IsActive" boolean,
  "Actor" uuid,
  "ActorRegistryRecord" uuid,
  "Region" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_REGISTRY_RECORD" (
  "ActorRegistryRecordID" uuid PRIMARY KEY,
  "RegNumber" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActorRegistry" uuid,
  "Actor" uuid,
  "InclusionReason" uuid,
  "ExclusionReason" uuid,
  "ActorRegistryApplication" uuid,
  "ActorRegistryRejection" uuid
);
CREATE TABLE "ZENDEVIA"."ACTOR_REGISTRY_REJECTION" (
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ACTUALIZATION_TRIGGER_ENTITY" (
  "ActualizationTriggerEntityID" uuid PRIMARY KEY,
  "PathToObject" text,
  "IsAttributeHost" boolean,
  "ActualInformationSetting" uuid,
  "Entities" uuid
);
CREATE TABLE "ZENDEVIA"."ACTUAL_INFORMATION_SETTING" (
  "ActualInformationSettingID" uuid PRIMARY KEY,
  "Name" text,
  "Descr" text,
  "Lexem" text,
  "IsActive" boolean,
  "MappingTable" text,
  "MainEntity" text,
  "AttributeEntities" text,
  "ReferenceTable" text,
  "ActualizationTriggerEntity" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT" (
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_FILE" (
  "Document" uuid,
  "ObjectID" uuid PRIMARY KEY,
  "FileName" text,
  "Content" bytea
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM" (
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_ACTIVITY" (
  "ActivityValue" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_ADDRESS" (
  "ActorAddress" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_CODE" (
  "ActorCode" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_CONTACT" (
  "ActorContact" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_DOCUMENT" (
  "RelatedDocument" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_EMPLOYEE" (
  "Employee" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_INDICATOR" (
  "ActorIndicatorValue" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_INDICATOR_GROUP" (
  "ActorIndicatorValueGroup" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_NAME" (
  "ActorName" uuid,
  "DocumentItemID" uuid PRIMARY KEY,
  "Document" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_ITEM_PREVIEW_LINK" (
  "DocumentItemPreviewLinkID" uuid PRIMARY KEY,
  "DocumentItem" uuid,
  "DocumentPreviewItem" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_PREVIEW_GROUP" (
  "DocumentPreviewGroupID" uuid PRIMARY KEY,
  "ValidationResult" text,
  "Document" uuid,
  "DocumentSpecificationSetting" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_PREVIEW_ITEM" (
  "DocumentPreviewItemID" uuid PRIMARY KEY,
  "Value" text,
  "RelatedObjectId" text,
  "ValidationResult" text,
  "Name" text,
  "DocumentSpecificationSettingItem" uuid,
  "RelatedObjectEntitity" uuid,
  "DocumentPreviewGroup" uuid,
  "Document" text
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_SETTINGS" (
  "DocumentSettingsID" uuid PRIMARY KEY,
  "Entities" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_SETTINGS_PARAMETER" (
  "DocumentSettingsParameterID" uuid PRIMARY KEY,
  "Name" text,
  "ValueLexem" text,
  "DocumentSettings" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_SPECIFICATION_SETTING" (
  "DocumentSpecificationSettingID" uuid PRIMARY KEY,
  "Name" text,
  "ItemsFilter" text,
  "IndexNumber" integer,
  "ParentPath" text,
  "DocumentSettings" uuid,
  "ItemsEntity" uuid,
  "DocumentItemEntity" uuid
);
CREATE TABLE "ZENDEVIA"."DOCUMENT_SPECIFICATION_SETTING_ITEM" (
  "DocumentSpecificationSettingItemID" uuid PRIMARY KEY,
  "Name" text,
  "ValueLexem" text,
  "IndexNumber" integer,
  "ObjectLexem" text,
  "ItemsLexem" text,
  "FormContext" text,
  "GroupLexem" text,
  "ExcludeLexem" text,
  "EditMode" integer,
  "DocumentSpecificationSetting" uuid
);
CREATE TABLE "ZENDEVIA"."ECONOMIC_ACTIVITY" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."EMAIL_MESSAGE" (
  "EmailMessageID" uuid PRIMARY KEY,
  "Recipients" text,
  "MessageBody" text,
  "IsHtml" boolean,
  "Subject" text,
  "AttemptsNumber" integer,
  "LastSendTime" timestamp
);
CREATE TABLE "ZENDEVIA"."EMAIL_MESSAGE_ATTACHMENT" (
  "EmailMessage" uuid,
  "ObjectID" uuid PRIMARY KEY,
  "FileName" text,
  "Content" bytea
);
CREATE TABLE "ZENDEVIA"."EMPLOYEE" (
  "EmployeeID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Document" uuid,
  "StaffPosition" uuid,
  "Person" uuid
);
CREATE TABLE "ZENDEVIA"."EXCLUSION_REASON" (
  "ExclusionReasonID" uuid PRIMARY KEY,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActorRegistry" uuid
);
CREATE TABLE "ZENDEVIA"."GEN_NUMBERS" (
  "GenNumbersID" uuid PRIMARY KEY,
  "EntityID" integer,
  "NumberName" text,
  "NextNumber" bigint
);
CREATE TABLE "ZENDEVIA"."INCLUSION_REASON" (
  "InclusionReasonID" uuid PRIMARY KEY,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ActorRegistry" uuid
);
CREATE TABLE "ZENDEVIA"."LICENSE" (
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."LICENSE_SERVICE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."LISTS_ENTITY" (
  "ListsEntityID" uuid PRIMARY KEY,
  "ListName" text,
  "PreferedFilter" text,
  "HiddenFilter" text,
  "Context" text,
  "MultiSelect" boolean,
  "ColorStyle" integer,
  "Entities" uuid
);
CREATE TABLE "ZENDEVIA"."LISTS_ENTITY_USERS_GROUP" (
  "ListsEntityUsersGroupID" uuid PRIMARY KEY,
  "ListsEntity" uuid,
  "UsersGroup" uuid
);
CREATE TABLE "ZENDEVIA"."MO_REGISTRY_APPLICATION" (
  "WorkYear" uuid,
  "RejectReason" text,
  "Status" integer,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."MO_REGISTRY_CORRECTION" (
  "WorkYear" uuid,
  "RejectReason" text,
  "Status" integer,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."ORGANIZATION" (
  "RSubordinationType" uuid,
  "ROrganizationType" uuid,
  "IsLegalEntity" boolean,
  "UseBranchData" boolean,
  "ActualOrganizationName" uuid,
  "Actor" uuid,
  "Division" uuid,
  "ActorID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp
);
CREATE TABLE "ZENDEVIA"."ORGANIZATION_NAME" (
  "ActorDocument" uuid,
  "NameFull" text,
  "NameShort" text,
  "OrganizationForm" uuid,
  "ActorNameID" uuid PRIMARY KEY,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid
);
CREATE TABLE "ZENDEVIA"."ORG_LICENSE_SERVICE" (
  "OrgLicenseServiceID" uuid PRIMARY KEY,
  "OrgLicenseServiceLocation" uuid,
  "LicenseService" uuid
);
CREATE TABLE "ZENDEVIA"."ORG_LICENSE_SERVICE_LOCATION" (
  "OrgLicenseServiceLocationID" uuid PRIMARY KEY,
  "WorksText" text,
  "License" uuid,
  "ServiceLocation" uuid
);
CREATE TABLE "ZENDEVIA"."PERIOD_SECTION_TEMPLATE" (
  "PeriodSectionTemplateID" uuid PRIMARY KEY,
  "SectionIndex" integer,
  "Code" text,
  "Name" text
);
CREATE TABLE "ZENDEVIA"."RABBIT_RECEIVE_OBJECT" (
  "Body" text,
  "Description" text,
  "Error" text,
  "ResponseText" text,
  "RabbitReceiveObjectID" uuid PRIMARY KEY,
  "ServerName" text,
  "Reply" text,
  "ObjectID" text,
  "MessageID" text,
  "Headers" text,
  "ContentEncoding" text,
  "Type" text,
  "UserID" text,
  "ReceiveDateTime" timestamp,
  "Condition" text,
  "AppId" text,
  "ClusterId" text,
  "ContentType" text,
  "CorrelationId" text,
  "DeliveryMode" numeric,
  "Expiration" text,
  "Priority" numeric,
  "ReplyTo" text,
  "DeliveryTag" bigint,
  "Exchange" text,
  "MessageCount" integer,
  "Redelivered" boolean,
  "RoutingKey" text
);
CREATE TABLE "ZENDEVIA"."RABBIT_SEND_OBJECT" (
  "RabbitSendObjectID" uuid PRIMARY KEY,
  "QueueName" text,
  "Content" text,
  "MessageID" text,
  "Headers" text,
  "ContentEncoding" text,
  "Type" text,
  "UserID" text,
  "SendDateTime" timestamp,
  "CreateDateTime" timestamp,
  "OwnerID" text,
  "RoutingKey" text,
  "SendOrder" integer,
  "CorrelationId" text,
  "State" integer
);
CREATE TABLE "ZENDEVIA"."REGION" (
  "RegionID" uuid PRIMARY KEY
);
CREATE TABLE "ZENDEVIA"."REGISTRY_REQUIREMENT" (
  "RegistryRequirementID" uuid PRIMARY KEY,
  "ApplyCondition" text,
  "Requirement" text,
  "ActorRegistry" uuid
);
CREATE TABLE "ZENDEVIA"."REQUEST_ACTIVITY" (
  "Descr" text,
  "RequestType" integer,
  "WorkYear" uuid,
  "RejectReason" text,
  "Status" integer,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Actor" uuid,
  "DocumentID" uuid PRIMARY KEY,
  "DocDate" timestamp,
  "DocNumber" text,
  "RecalcPreview" boolean
);
CREATE TABLE "ZENDEVIA"."R_ACCOUNTING_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_AGE_GROUP" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_AMBULANCE_PROFILE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_AMBULANCE_SPEC" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_AMBULANCE_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_DISP_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_FIN_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_KDC" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_KPG" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_KSG" (
  "RAgeGroup" uuid,
  "RKpg" uuid,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDCARE_GOAL" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDCARE_PLACE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDCARE_PROFILE" (
  "RAgeGroup" uuid,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDCARE_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDICAL_SERVICE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_MEDICAL_SPECIALITY" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_ORGANIZATION_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_PROFILE_BED" (
  "RAgeGroup" uuid,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_SERVICE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_SERVICE_OMS" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_SEX_AGE_GROUP" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_SUBORDINATION_TYPE" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_VMP_GROUP" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_VMP_METHOD" (
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."R_VMP_TYPE" (
  "RMedcareProfile" uuid,
  "DictBaseID" uuid PRIMARY KEY,
  "Code" text,
  "Name" text,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "ShortName" text
);
CREATE TABLE "ZENDEVIA"."STAFF_POSITION" (
  "StaffPositionID" uuid PRIMARY KEY,
  "Name" text,
  "Rate" numeric,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "Organization" uuid,
  "StaffPositionType" uuid
);
CREATE TABLE "ZENDEVIA"."STAFF_POSITION_TYPE" (
  "Name" text,
  "StaffPositionTypeID" uuid PRIMARY KEY
);
CREATE TABLE "ZENDEVIA"."TERRITORY" (
  "TerritoryID" uuid PRIMARY KEY
);
CREATE TABLE "ZENDEVIA"."UNIQUENESS_CONTROL_SETTING" (
  "UniquenessControlSettingID" uuid PRIMARY KEY,
  "DictionaryAttributePath" text,
  "DictionaryObjectID" text,
  "Lexem" text,
  "ObjectsToClose" text,
  "CloseLexem" text,
  "LexemType" integer,
  "Entities" uuid
);
CREATE TABLE "ZENDEVIA"."UNIT" (
  "UnitID" uuid PRIMARY KEY,
  "Name" text,
  "BasicUnit" integer,
  "UnitType" integer,
  "ValueType" text
);
CREATE TABLE "ZENDEVIA"."USERS" (
  "UserTextInfo" text,
  "Person" uuid,
  "UsersID" uuid PRIMARY KEY,
  "Parent" uuid,
  "Company" uuid,
  "Flags" integer
);
CREATE TABLE "ZENDEVIA"."USER_REQUEST" (
  "UserRequestID" uuid PRIMARY KEY,
  "LastName" text,
  "FirstName" text,
  "MiddleName" text,
  "Email" text,
  "PhoneNumber" text,
  "OrgCode" text,
  "RequestDate" timestamp,
  "RegistrationDomen" text,
  "Comment" text,
  "Speciality" text,
  "RequestStatus" integer,
  "RequestedUserRole" integer,
  "RequestType" integer,
  "UserVerifier" uuid,
  "Users" uuid
);
CREATE TABLE "ZENDEVIA"."USER_REQUEST_DEFAULT_ROLE" (
  "UserRequestDefaultRoleID" uuid PRIMARY KEY,
  "RequestedUserRole" integer,
  "Roles" uuid
);
CREATE TABLE "ZENDEVIA"."USER_REQUEST_FILE" (
  "RequestFileType" integer,
  "UserRequest" uuid,
  "ObjectID" uuid PRIMARY KEY,
  "FileName" text,
  "Content" bytea
);
CREATE TABLE "ZENDEVIA"."WORK_DAY" (
  "WorkDayID" uuid PRIMARY KEY,
  "WorkDayDate" timestamp,
  "Status" boolean,
  "WorkDay" uuid
);
CREATE TABLE "ZENDEVIA"."WORK_PERIOD" (
  "WorkPeriodID" uuid PRIMARY KEY,
  "Status" boolean,
  "DateBegin" timestamp,
  "DateEnd" timestamp,
  "WorkYear" uuid,
  "PeriodSectionTemplate" uuid
);
CREATE TABLE "ZENDEVIA"."WORK_YEAR" (
  "WorkYearID" uuid PRIMARY KEY,
  "Year" integer,
  "Status" boolean,
  "WorkPeriod" uuid
);
