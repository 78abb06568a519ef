// Namespaces that the CHAT_FILE and CHAT_DATA_MESSAGE files import for ObjectDefinition, DataContext, DataEntity,
// EntityRecord and PropertyName: those come through the project's aliases, so they are declared empty.
namespace ObjectDefinitions { }
namespace DataContexts { }
namespace DataEntities { }
namespace EntityRecords { }
namespace PropertyNames { }
