/*
 * Binds fixed string keys to entity classes on the manager object that the ModelBuilder alias
 * names. The one static method takes that manager from its caller and passes it, unchanged, to
 * App.Support.Observer.Register once per class. Each call also passes a key and the result of
 * App.Support.Exporter.GetTypeFromHandle applied to that class's runtime type handle. The class
 * holds no state of its own: the manager argument is the only thing the 110 calls share, and they
 * run top to bottom in a single pass. Registering another class takes one more call of the same
 * shape.
 */
using ModelBuilder = VCLib.Entities.SysEntityManager.ManagerEntity;
namespace EntityMappings
{
	/// <summary>
	/// Регистратор типов системы ZENDEVIA
	/// </summary>
	public static class EntityMappingRegistry
	{
		/// <summary>
		/// Регистратор типов системы ZENDEVIA
		/// </summary>
		/// <param name="modelBuilder">Регистратор типов</param>
		public static void RegisterEntityTypes(ModelBuilder modelBuilder)
		{
			// Every call has the same shape. typeof names the class, its TypeHandle property gives
			// a RuntimeTypeHandle, and that handle, not the Type itself, goes to
			// Exporter.GetTypeFromHandle. The key string comes first, the resulting type second,
			// and the same modelBuilder instance goes with both. Moving or renaming a class
			// therefore changes only the typeof argument, while the key it is registered under
			// stays the same string.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_FILE", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentFiles.DocumentFile).TypeHandle));
			// Every key here starts with "ZENDEVIA." followed by an upper-case,
			// underscore-separated name, and no key appears twice in this method, so no two calls
			// here pass Register the same key.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ORGANIZATION_NAME", App.Support.Exporter.GetTypeFromHandle(typeof(App.OrganizationNames.OrganizationName).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_APPLICATION", App.Support.Exporter.GetTypeFromHandle(typeof(Zendevia.Actors.ActorApplication).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_CODE", App.Support.Exporter.GetTypeFromHandle(typeof(ActorCodeData.ActorCodeEntity).TypeHandle));
			// Keys do not always match class names: ACTOR_DOCUMENT is bound to ActorDocument2
			// under Medcare.ActorDocument, and ACTOR_DOCUMENT_BASE on the next call to
			// ActorDocumentBase2. To trace a key to its class, follow the typeof argument rather
			// than the wording of the key.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_DOCUMENT", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.ActorDocument.ActorDocument2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_DOCUMENT_BASE", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.ActorDocumentBase.ActorDocumentBase2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_MOVABLE_DOCUMENT", App.Support.Exporter.GetTypeFromHandle(typeof(ActorDocuments.ActorMovableDocument).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.EMPLOYEE", App.Support.Exporter.GetTypeFromHandle(typeof(App.Personnel.Employee).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ORGANIZATION", App.Support.Exporter.GetTypeFromHandle(typeof(App.Organizations.Organization).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.STAFF_POSITION", App.Support.Exporter.GetTypeFromHandle(typeof(StaffPositions.StaffPosition).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.STAFF_POSITION_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(StaffPositionTypes.StaffPositionType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY", App.Support.Exporter.GetTypeFromHandle(typeof(Activities.ActivityEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_CLASSIFICATION", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityClassificationModels.ActivityClassificationEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_SETTINGS_SET", App.Support.Exporter.GetTypeFromHandle(typeof(ActivitySettings.ActivitySettingsSet).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_CLASSIFIED", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityClassifiedModels.ActivityClassifiedEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_CLASSIFIER", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityClassifierModels.ActivityClassifierEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_ENTITIES_LINK", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityEntitiesLinks.ActivityEntitiesLink).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_UNIT", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityUnits.ActivityUnit).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_VALUE", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityValues.ActivityValue).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_VALUE_PLAN", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityValuePlans.ActivityValuePlan).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTIVITY_VALUE_FACT", App.Support.Exporter.GetTypeFromHandle(typeof(ActivityValueFacts.ActivityValueFact).TypeHandle));
			// EconomicActivity is written without any qualifier, as are Region, WorkYear,
			// LicenseService and several classes behind the R_ keys further down. The only using
			// directive in the file is the ModelBuilder alias, so C# resolves these names by
			// searching the EntityMappings namespace and then the global namespace. If such a
			// class moves into another namespace, its line no longer compiles until the name is
			// qualified.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ECONOMIC_ACTIVITY", App.Support.Exporter.GetTypeFromHandle(typeof(EconomicActivity).TypeHandle));
			// ACTOR_INDICATOR is bound to ActorIndicators.ActorIndicator, while
			// DOCUMENT_ITEM_INDICATOR further down uses App.ActorIndicators.ActorIndicator. The
			// qualifier alone decides which class each key receives, so shortening or changing
			// either qualified name can change which class that key gets.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR", App.Support.Exporter.GetTypeFromHandle(typeof(ActorIndicators.ActorIndicator).TypeHandle));
			// Two distinct classes named ActorIndicatorValue are used:
			// App.ActorIndicators2.ActorIndicatorValue here, and
			// ActorIndicatorModel.ActorIndicatorValue for ACTOR_INDICATOR_VALUE_STRING three calls
			// below. The namespace prefix is what keeps these two keys on separate classes.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE", App.Support.Exporter.GetTypeFromHandle(typeof(App.ActorIndicators2.ActorIndicatorValue).TypeHandle));
			// The DATE, FLOAT, STRING and GROUP variants that share the ACTOR_INDICATOR_VALUE stem
			// each take their class from a different prefix: App.ActorIndicatorValueDates,
			// Indicators.ValueFloat, ActorIndicatorModel and Indicators.ValueGroup. A shared stem
			// in the key says nothing about a shared location for the class.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE_DATE", App.Support.Exporter.GetTypeFromHandle(typeof(App.ActorIndicatorValueDates.ActorIndicatorValueDate).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE_FLOAT", App.Support.Exporter.GetTypeFromHandle(typeof(Indicators.ValueFloat.ActorIndicatorValueFloat).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE_STRING", App.Support.Exporter.GetTypeFromHandle(typeof(ActorIndicatorModel.ActorIndicatorValue).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(Indicators.ValueGroup.ActorIndicatorValueGroup).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_DETAIL", App.Support.Exporter.GetTypeFromHandle(typeof(ActorIndicatorDetailModels.ActorIndicatorDetail).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_INDICATOR_VALUE_DETAIL", App.Support.Exporter.GetTypeFromHandle(typeof(Indicators.ValueDetail.ActorIndicatorValueDetail).TypeHandle));
			// ACTOR_REGISTRY is bound to ActorRegistry2 under ActorRegistryModel. The record,
			// rejection and item classes for the related keys are reached through
			// ActorRegistry.Records, ActorRegistry.Rejections and ActorRegistry.Items instead, so
			// ActorRegistry in those prefixes is a qualifier and not the class registered here.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_REGISTRY", App.Support.Exporter.GetTypeFromHandle(typeof(ActorRegistryModel.ActorRegistry2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_REGISTRY_RECORD", App.Support.Exporter.GetTypeFromHandle(typeof(ActorRegistry.Records.ActorRegistryRecord).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_REGISTRY_APPLICATION", App.Support.Exporter.GetTypeFromHandle(typeof(ActorRegistryApplicationModel.ActorRegistryApplication).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_REGISTRY_REJECTION", App.Support.Exporter.GetTypeFromHandle(typeof(ActorRegistry.Rejections.ActorRegistryRejection).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.MO_REGISTRY_APPLICATION", App.Support.Exporter.GetTypeFromHandle(typeof(MoRegistryApplications.MoRegistryApplication).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.MO_REGISTRY_CORRECTION", App.Support.Exporter.GetTypeFromHandle(typeof(MoRegistryCorrections.MoRegistryCorrection).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_MO_REGISTRY_RECORD", App.Support.Exporter.GetTypeFromHandle(typeof(ActorMoRegistryModel.ActorMoRegistryRecord).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT", App.Support.Exporter.GetTypeFromHandle(typeof(Documents.Document).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItems.DocumentItem).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_PREVIEW_LINK", App.Support.Exporter.GetTypeFromHandle(typeof(App.DocumentPreviewLinks.DocumentPreviewLink).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_PREVIEW_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(App.DocumentPreviewGroups.DocumentPreviewGroup).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_PREVIEW_ITEM", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentPreviewModel.DocumentPreviewItem).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_SETTINGS", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentSettingsModel.DocumentSettings).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentSettingsParameterModel.DocumentSettingsParameter).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentSpecifications.DocumentSpecificationSetting).TypeHandle));
			// DOCUMENT_SPECIFICATION_SETTING uses the DocumentSpecifications prefix, while
			// DOCUMENT_SPECIFICATION_SETTING_ITEM here uses DocumentSpecification without the
			// trailing s. That one letter selects a different qualifier, so the two prefixes must
			// be kept distinct when editing either line.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentSpecification.DocumentSpecificationSettingItem).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.EXCLUSION_REASON", App.Support.Exporter.GetTypeFromHandle(typeof(ExclusionReasons.ExclusionReason).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.GEN_NUMBERS", App.Support.Exporter.GetTypeFromHandle(typeof(NumberGeneration.GenNumbers).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.INCLUSION_REASON", App.Support.Exporter.GetTypeFromHandle(typeof(InclusionReasons.InclusionReason).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.LISTS_ENTITY", App.Support.Exporter.GetTypeFromHandle(typeof(ListsData.ListsEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.LISTS_ENTITY_USERS_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(ListsUsersGroupsData.ListsEntityUsersGroup).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.RABBIT_RECEIVE_OBJECT", App.Support.Exporter.GetTypeFromHandle(typeof(Rabbit.Messaging.RabbitReceiveObject).TypeHandle));
			// RABBIT_RECEIVE_OBJECT and RABBIT_SEND_OBJECT form a pair of keys, but their classes
			// come from different prefixes, Rabbit.Messaging and Zendevia.Messaging. Each line
			// must be edited on its own terms.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.RABBIT_SEND_OBJECT", App.Support.Exporter.GetTypeFromHandle(typeof(Zendevia.Messaging.RabbitSendObject).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.REGION", App.Support.Exporter.GetTypeFromHandle(typeof(Region).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.REGISTRY_REQUIREMENT", App.Support.Exporter.GetTypeFromHandle(typeof(RegistryRequirements.RegistryRequirement).TypeHandle));
			// ACTOR_REGISTRY_ITEM stands apart from the other ACTOR_REGISTRY_ keys. Each call is
			// independent, with its own key and type and no value carried between calls, so where
			// an entry sits in the list only sets when it is registered relative to the others.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTOR_REGISTRY_ITEM", App.Support.Exporter.GetTypeFromHandle(typeof(ActorRegistry.Items.ActorRegistryItem).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.TERRITORY", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.Territory.Territory2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.UNIT", App.Support.Exporter.GetTypeFromHandle(typeof(Units.UnitRecord).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.USERS", App.Support.Exporter.GetTypeFromHandle(typeof(UserEntities.UserEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.USER_REQUEST", App.Support.Exporter.GetTypeFromHandle(typeof(UserRequests.UserRequest).TypeHandle));
			// USER_REQUEST_FILE takes its class from UserRequests2, not from the UserRequests
			// prefix used by USER_REQUEST two calls above. The two keys therefore resolve their
			// classes through different qualifiers.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.USER_REQUEST_FILE", App.Support.Exporter.GetTypeFromHandle(typeof(UserRequests2.UserRequestFile).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.USER_REQUEST_DEFAULT_ROLE", App.Support.Exporter.GetTypeFromHandle(typeof(UserRequestDefaultRoles.UserRequestDefaultRole).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.LICENSE_SERVICE", App.Support.Exporter.GetTypeFromHandle(typeof(LicenseService).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.LICENSE", App.Support.Exporter.GetTypeFromHandle(typeof(LicenseData.LicenseEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ORG_LICENSE_SERVICE", App.Support.Exporter.GetTypeFromHandle(typeof(OrgLicenseServiceData.OrgLicenseServiceEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ORG_LICENSE_SERVICE_LOCATION", App.Support.Exporter.GetTypeFromHandle(typeof(OrgLicenseServiceLocationData.OrgLicenseServiceLocationEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.EMAIL_MESSAGE", App.Support.Exporter.GetTypeFromHandle(typeof(EmailMessaging.EmailMessage).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.EMAIL_MESSAGE_ATTACHMENT", App.Support.Exporter.GetTypeFromHandle(typeof(EmailAttachments.EmailMessageAttachment).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTUAL_INFORMATION_SETTING", App.Support.Exporter.GetTypeFromHandle(typeof(ActualInformationSettings.ActualInformationSetting).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY", App.Support.Exporter.GetTypeFromHandle(typeof(ActualizationTriggerEntities.ActualizationTriggerEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.UNIQUENESS_CONTROL_SETTING", App.Support.Exporter.GetTypeFromHandle(typeof(App.Settings.UniquenessControlSetting).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.PERIOD_SECTION_TEMPLATE", App.Support.Exporter.GetTypeFromHandle(typeof(PeriodSectionData.PeriodSectionTemplate).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.WORK_DAY", App.Support.Exporter.GetTypeFromHandle(typeof(WorkDayEntities.WorkDayEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.WORK_PERIOD", App.Support.Exporter.GetTypeFromHandle(typeof(WorkPeriodEntities.WorkPeriodEntity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.WORK_YEAR", App.Support.Exporter.GetTypeFromHandle(typeof(WorkYear).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_ACTIVITY", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemActivities.DocumentItemActivity).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_CODE", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemCodes.DocumentItemCode).TypeHandle));
			// Not every DOCUMENT_ITEM_ key maps to a class with DocumentItem in its name.
			// DOCUMENT_ITEM_INDICATOR and DOCUMENT_ITEM_INDICATOR_GROUP map to classes under
			// App.ActorIndicators and App.ActorIndicatorGroups, and DOCUMENT_ITEM_NAME maps to
			// App.ActorNames.ActorName. For this group, the typeof argument, not the key, shows
			// which class is bound.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_INDICATOR", App.Support.Exporter.GetTypeFromHandle(typeof(App.ActorIndicators.ActorIndicator).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_INDICATOR_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(App.ActorIndicatorGroups.ActorIndicatorGroup).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_ADDRESS", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemAddresses.DocumentItemAddress).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_CONTACT", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemContacts.DocumentItemContact).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_EMPLOYEE", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemEmployees.DocumentItemEmployee).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_NAME", App.Support.Exporter.GetTypeFromHandle(typeof(App.ActorNames.ActorName).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.DOCUMENT_ITEM_DOCUMENT", App.Support.Exporter.GetTypeFromHandle(typeof(DocumentItemDocuments.DocumentItemDocument).TypeHandle));
			// The R_ keys from here on are bound partly to unqualified classes and partly to
			// Medcare-prefixed classes. For example, R_AGE_GROUP uses plain RAgeGroup, while
			// R_SEX_AGE_GROUP resolves to Medcare.SexAgeGroup.SexAgeGroup2. The unqualified ones
			// follow the namespace lookup rule noted for EconomicActivity.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_AGE_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(RAgeGroup).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDICAL_SPECIALITY", App.Support.Exporter.GetTypeFromHandle(typeof(MedicalSpeciality).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_SEX_AGE_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.SexAgeGroup.SexAgeGroup2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDICAL_SERVICE", App.Support.Exporter.GetTypeFromHandle(typeof(MedicalService).TypeHandle));
			// R_VMP_TYPE is bound to Medcare.VmpType.MedcareProfile, and R_MEDCARE_PROFILE further
			// down is bound to the unqualified MedcareProfile. The two classes share a simple
			// name, so only the Medcare.VmpType qualifier keeps them apart. Without it, R_VMP_TYPE
			// would get whichever MedcareProfile the unqualified lookup finds.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_VMP_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.VmpType.MedcareProfile).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_PROFILE_BED", App.Support.Exporter.GetTypeFromHandle(typeof(ProfileBed).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_KSG", App.Support.Exporter.GetTypeFromHandle(typeof(KsgRecord).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_ACCOUNTING_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(RAccountingType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_AMBULANCE_PROFILE", App.Support.Exporter.GetTypeFromHandle(typeof(RAmbulanceProfile).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_AMBULANCE_SPEC", App.Support.Exporter.GetTypeFromHandle(typeof(RAmbulanceSpec).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_AMBULANCE_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(RAmbulanceType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_DISP_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(RDispType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_FIN_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(RFinType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_KDC", App.Support.Exporter.GetTypeFromHandle(typeof(RKdc).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDCARE_GOAL", App.Support.Exporter.GetTypeFromHandle(typeof(MedcareGoal).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDCARE_PLACE", App.Support.Exporter.GetTypeFromHandle(typeof(MedcarePlace).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDCARE_PROFILE", App.Support.Exporter.GetTypeFromHandle(typeof(MedcareProfile).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_MEDCARE_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(MedcareType).TypeHandle));
			// R_VMP_GROUP, like R_VMP_TYPE and R_VMP_METHOD, is qualified with a Medcare prefix,
			// while R_KPG and R_KSG use unqualified record classes. Mixing these styles is legal,
			// but each name is resolved separately by the rules above.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_VMP_GROUP", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.VmpGroup.VmpGroup2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_KPG", App.Support.Exporter.GetTypeFromHandle(typeof(KpgRecord).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_SERVICE", App.Support.Exporter.GetTypeFromHandle(typeof(Service).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_SERVICE_OMS", App.Support.Exporter.GetTypeFromHandle(typeof(ServiceOms).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_SUBORDINATION_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.SubordinationType.SubordinationType2).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_ORGANIZATION_TYPE", App.Support.Exporter.GetTypeFromHandle(typeof(OrganizationType).TypeHandle));
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.R_VMP_METHOD", App.Support.Exporter.GetTypeFromHandle(typeof(Medcare.VmpMethod.VmpMethod2).TypeHandle));
			// The last call registers REQUEST_ACTIVITY, and the method then returns nothing. The
			// caller sees the outcome only through whatever Register did with modelBuilder. There
			// is no try or catch here, so an exception from any earlier call would stop the method
			// and leave that entry and every later one, including this one, unregistered.
			App.Support.Observer.Register(modelBuilder, "ZENDEVIA.REQUEST_ACTIVITY", App.Support.Exporter.GetTypeFromHandle(typeof(RequestActivity.RequestActivityRecord).TypeHandle));
		}
	}
}
