using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.Extensions.DependencyInjection;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Server;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;

namespace VCLib.WebApi.Holders
{
    /// <summary>Configures the MVC part of the web host (the "VCLib"/"WebApiHolder" holder; a module may put its own in place).</summary>
    public class WebApiHolder
    {
        protected virtual IMvcBuilder ConfigureMvc(IMvcBuilder builder) => builder;

        public IMvcBuilder Configure(IMvcBuilder builder) => ConfigureMvc(builder);
    }

    /// <summary>The web aliases of the entities: the name by which the web API's routes name an entity (its DataName).</summary>
    public static class EntitiesWebAliasHolder
    {
        /// <summary>The alias of a registered entity, or null.</summary>
        public static EntitiesWebAlias.Alias Find(string name)
        {
            ObjectDefinition d = ObjectDefinition.Get(name ?? "");
            return d == null ? null : new EntitiesWebAlias.Alias(d.DataName);
        }

        public static class EntitiesWebAlias
        {
            /// <summary>The entity a web request is about.</summary>
            public class Alias
            {
                public Alias(string entity)
                {
                    Entity = entity;
                }

                public string Entity { get; }
            }
        }
    }
}

namespace VCLib.WebApi.Holders.Dto
{
    /// <summary>The template by which an application of the web API shows an entity: its fields, and the conditions on its records.</summary>
    public class DtoModel
    {
        public DtoModel(string appName, ObjectDefinition definition)
        {
            AppName = appName;
            Entity = definition.DataName;
            Fields = EntityStore.Columns(definition).Select(f => f.Name).ToList();
        }

        public string AppName { get; }
        public string Entity { get; }
        public List<string> Fields { get; }
        public List<QueryNode> Filters { get; } = new List<QueryNode>();
    }

    /// <summary>The DTO models of the applications, made from the entities' definitions.</summary>
    public class DtoModelHolder
    {
        private readonly ConcurrentDictionary<(string, string), DtoModel> models = new ConcurrentDictionary<(string, string), DtoModel>();

        public static DtoModelHolder CurrentHolder { get; } = new DtoModelHolder();

        /// <summary>The model of the entity for the application; null when the entity is not registered.</summary>
        public DtoModel FindModel(string appName, string entity)
        {
            ObjectDefinition d = ObjectDefinition.Get(entity ?? "");
            return d == null ? null : models.GetOrAdd((appName, d.DataName), k => new DtoModel(appName, d));
        }
    }
}

namespace VCLib.WebApi.Providers
{
    /// <summary>The name of the web application (of the host).</summary>
    public class WebAppNameProvider
    {
        public WebAppNameProvider(IWebHostEnvironment environment)
        {
            Name = environment.ApplicationName;
        }

        public string Name { get; }
    }
}

namespace VCLib.WebApi.API.Common
{
    public enum WebEntityAccessMode { Read, Edit }

    /// <summary>Keeps the alias of the route's "entity" in the request's storage ("EntitiesWebAlias"); an unknown one gives 404.</summary>
    public class WebAliasAccessFilter : IActionFilter
    {
        /// <param name="mode">the access the action is for (a WebEntityAccessMode); every known alias is given both</param>
        public WebAliasAccessFilter(int mode)
        {
        }

        public void OnActionExecuting(ActionExecutingContext context)
        {
            Holders.EntitiesWebAliasHolder.EntitiesWebAlias.Alias alias = Holders.EntitiesWebAliasHolder.Find(context.RouteData.Values["entity"] as string);
            if (alias == null)
                context.Result = new NotFoundResult();
            else
                context.HttpContext.Items["EntitiesWebAlias"] = alias;
        }

        public void OnActionExecuted(ActionExecutedContext context) { }
    }
}

namespace VCLib.WebApi.API.Controllers
{
    /// <summary>The base of the web API's controllers: the application's name, the request's storage and the plain answers.</summary>
    public abstract class BaseApiController : ControllerBase
    {
        private readonly WebAppNameProvider appNameProvider;

        protected BaseApiController(WebAppNameProvider appNameProvider)
        {
            this.appNameProvider = appNameProvider;
        }

        protected string AppName => appNameProvider.Name;

        /// <summary>What the request's filters kept for the action.</summary>
        protected IDictionary<object, object> Storage() => HttpContext.Items;

        protected IActionResult GetBadRequest(string message) => BadRequest(message);
        protected IActionResult GetNotFound() => NotFound();
        protected IActionResult GetOk() => Ok();
    }
}

namespace VCLib.WebApi.API.Find.Queries
{
    /// <summary>An entity class in the hierarchy of the registered entities: its parent is the registered class it derives from (itself at the root).</summary>
    public class ObjectsBy2
    {
        public ObjectsBy2(ObjectDefinition definition)
        {
            Definition = definition;
        }

        public ObjectDefinition Definition { get; }
        public string Name => Definition.DataName;

        public ObjectsBy2 Parent
        {
            get
            {
                for (Type t = Definition.Type.BaseType; t != null && t != typeof(DataRecord); t = t.BaseType)
                    if (EntityStore.Registered(t) is ObjectDefinition d)
                        return new ObjectsBy2(d);
                return this;
            }
        }
    }

    /// <summary>The conditions the web API puts on the records of an alias: those of its DTO model.</summary>
    public class WebFilters : IEnumerable<QueryNode>
    {
        public Holders.EntitiesWebAliasHolder.EntitiesWebAlias.Alias Alias { get; set; }
        public DtoModel Model { get; set; }

        public IEnumerator<QueryNode> GetEnumerator() => Model.Filters.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The entities and processes of the server, for the web API's actions.</summary>
    public static class SAContext
    {
        public static ObjectsBy2 Find(string entity) => new ObjectsBy2(ObjectDefinition.Get(entity));

        /// <summary>The root of the class's hierarchy of registered entities.</summary>
        public static ObjectsBy2 GetBaseType(ObjectsBy2 type)
        {
            while (type.Parent.Definition != type.Definition)
                type = type.Parent;
            return type;
        }

        public static string Name(ObjectsBy2 type) => type.Name;

        public static Task<ItemList> FindByAsync(CodeTypeId query, CancellationToken token = default)
        {
            return Task.FromResult(new ItemList(QueryExecutor.Find(query)));
        }

        /// <summary>Runs a process, or saves a record; an error is thrown.</summary>
        public static Task StartAsync(object item, CancellationToken token = default)
        {
            ProcessOutput output = SystemContainer.Instance.Resolve<IProcessingObject>().Execute(item as Process ?? new Process("Save", item));
            if (output.HasErrors)
                throw new InvalidOperationException(string.Join("; ", output.Errors));
            return Task.CompletedTask;
        }
    }
}

namespace VCLib.WebApi.Expression
{
    /// <summary>The expression of an entity's web alias in a web application (arguments: application, entity); the server's "GetWebAlias" gives it.</summary>
    [Serializable]
    public class WebAlias : ObjectLexem
    {
        public WebAlias() { }
        public WebAlias(ListLexem arguments) : base(arguments) { }

        public override string ProcessName => "GetWebAlias";
        public override DataType GetDataType(Lexem owner) => DataType.String;
    }
}

namespace VCLib.Extensions
{
    public static class RecordExtensions
    {
        /// <summary>The record as the object a process takes.</summary>
        public static object AsObject(this DataRecord record) => record;
    }
}

namespace WebAPI.Common.Exceptions
{
    /// <summary>The answers of the web API's actions: success (200), error (400 with its text), not found (404).</summary>
    public static class Custom
    {
        public static IActionResult Success(ControllerBase controller) => controller.Ok();
        public static IActionResult Error(ControllerBase controller, string message) => controller.BadRequest(message);
        public static IActionResult NotFound(ControllerBase controller) => controller.NotFound();
    }
}
