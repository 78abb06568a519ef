/*
 * Handles a POST that regroups a document using given specification settings. It needs edit access
 * to the entity alias, a DTO template for that entity and a base type named ZENDEVIA.DOCUMENT. It
 * then queries for records of the document id, narrowed by the web filters. If records are found,
 * it starts a document-creation process carrying the settings id, then starts the found record.
 */
using Microsoft.AspNetCore.Mvc;
// using ZENDEVIA.Entities.Implements.Constructors; // no such namespace: nothing of it is used here
using System;
using System.Threading;
using System.Threading.Tasks;
using VCLib.Common;
using VCLib.Entities;
// using VCLib.Entities.Attributes; // no such namespace: nothing of it is used here
using VCLib.Expressions;
using VCLib.Extensions;
using VCLib.WebApi.API.Common;
using VCLib.WebApi.API.Controllers;
using VCLib.WebApi.API.Find.Queries;
using VCLib.WebApi.Holders;
using VCLib.WebApi.Holders.Dto;
using VCLib.WebApi.Providers;
using static VCLib.WebApi.Holders.EntitiesWebAliasHolder;
using ID_OBJECT = VCLib.Entities.DataRecord;

namespace ZENDEVIA.Server.API.Controllers
{
    [Route("api/document/[action]")]
    [ApiController]
    public class DocumentController(WebAppNameProvider appNameProvider) : BaseApiController(appNameProvider)
    {
        [ActionName("recalc")]
        [HttpPost("{entity}/{documentId:guid}/group/{specificationSettingsId:guid}")]
        [TypeFilter(typeof(WebAliasAccessFilter), Arguments = [(int)WebEntityAccessMode.Edit])]
        public async Task<IActionResult> DocumentRecalcGroup(string entity, Guid documentId, Guid specificationSettingsId, CancellationToken token)
        {
            // The cast throws if the request storage entry under this key is not an Alias.
            var currentAlias = (EntitiesWebAlias.Alias)Storage()["EntitiesWebAlias"];
            DtoModel? currentModel = DtoModelHolder.CurrentHolder.FindModel(AppName, currentAlias.Entity);
            if (currentModel is null)
                return GetBadRequest("Не найден шаблон DTO");
            ObjectsBy2 currentIdain = SAContext.Find(currentAlias.Entity);
            // Only an exact match on the base type name passes; any other entity gets a 400 before
            // any query runs.
            if (SAContext.GetBaseType(currentIdain).Name != "ZENDEVIA.DOCUMENT")
                return GetBadRequest("Объект не является документом");

            // The first condition ties the parent type's name to the document id, so later filters
            // only narrow that document's records.
            QueryCondition result = new();
            result.Add(new ConstantNode(
                new TypeNameNode(SAContext.Name(currentIdain.Parent)),
                new BooleanConstant(documentId)));

            foreach (var item in new WebFilters()
            {
                Alias = currentAlias,
                Model = currentModel
            })
            {
                // Each web filter built from the alias and model is added after the document
                // condition.
                result.Add(item);
            }

            CodeTypeId wqs = new(
                parentType: currentAlias.Entity,
                from: result
                );
            // The query itself runs in read mode, although the route requires edit access.
            wqs.AccessMode = (int)WebEntityAccessMode.Read;
            wqs.AttachProcess(new ProcessInfo(new TypeNameNode(SAContext.Name(currentIdain.Parent))));

            ItemList objQr = await SAContext.FindByAsync(wqs, token: token);
            // When nothing matches, the method returns 404 and no process is started.
            if (objQr.Count() == 0)
                return GetNotFound();

            // The creation process starts before the record itself, and both starts use the same
            // cancellation token.
            Process process = new("CREATE_DOCUMENT_PROCESS", objQr.GetAs<ID_OBJECT>());
            process.AddParameter("DocumentSpecificationSettingsId", specificationSettingsId);
            await SAContext.StartAsync(process, token: token);
            await SAContext.StartAsync(objQr.GetAs<ID_OBJECT>().AsObject(), token: token);

            return GetOk();
        }
    }

}
