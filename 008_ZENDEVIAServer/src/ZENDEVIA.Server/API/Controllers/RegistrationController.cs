/*
 * Exposes HTTP endpoints that drive user requests stored as ZENDEVIA.USER_REQUEST records through
 * numeric statuses. Recovery finds one user by an enabled login email and creates a request with
 * status 2 and type 1. Confirm moves a status 0 request to status 1. Check and setpassword both
 * filter with GetCondition, which accepts only status 2 requests. Setpassword creates a login from
 * the request, deleting same-email logins first for type 1, and marks the request status 3. Each
 * action turns SessionManager.WriteLog on and resets it in a finally block.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Newtonsoft.Json;
// using ZENDEVIA.Entities; // no such namespace: nothing of it is used here
using RabbitMQ.Client;
using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using ZENDEVIAUsers = UserEntities.UserEntity;
using OrganizationRequest = UserRequests.UserRequest;
using VCLib.Common.Interface;
using VCLib.Server;
using WebAPI.Common.Exceptions;

namespace ZENDEVIA.Server.API.Controllers
{
    /// <summary>
    /// The [action] token is filled from each method's ActionName, so routes are
    /// api/register/recovery, confirm, check and setpassword.
    /// </summary>
    [Route("api/register/[action]")]
    [ApiController]
    public class RegistrationController : ControllerBase
    {
        /// <summary>
        /// Both email and referer are required; either one missing returns an error before any
        /// query runs.
        /// </summary>
        [ActionName("recovery")]
        [HttpPost]        
        public IActionResult RecoveryUser([FromBody] UserRequest userData)
        {
            if (string.IsNullOrEmpty(userData.email))
            {
                return Custom.Error(this, "Не указан адес электронной почты");
            }
            if (string.IsNullOrEmpty(userData.referer))
            {
                return Custom.Error(this, "Не указан referer");
            }
            // Logging stays on for the whole query and update, and the finally block turns it off
            // even when a query throws.
            SessionManager.WriteLog = true;
            try
            {
                // Builds a query over ZENDEVIA.USERS that loads the person name, the parent name
                // and the company name, so that every value read below is already fetched.
                CodeTypeId proc0 = new();
                SessionManager.SetViewer(proc0, "ZENDEVIA.USERS");
                proc0.Fields.Add(new ParameterSet(new QueryNode[]
                {
                    ZENDEVIAUsers.PersonKey,
                    Persons.Person.ActualPersonNameProperty,
                    PropertyName.All
                }));
                // Parent name is the fallback source for the name parts when the person has no
                // actual name.
                proc0.Fields.Add(new ParameterSet(new QueryNode[]
                {
                    EntityObject.ParentField,
                    PeopleObject.NameField
                }));
                // Company name is later copied into the request's OrgCode.
                proc0.Fields.Add(new ParameterSet(new QueryNode[]
                {
                    EntityObject.CompanyField,
                    CompanyObject.NameField
                }));


                QueryCondition conditions0 = new();
                QueryCondition rootLvl0 = new();

                // Sub-search through Parent.Children over VCLib.LOGIN, matching users whose parent
                // has an enabled login with this email and authentication type alias 0.
                SearchQuery subFilter1 = new();
                subFilter1.Field = new ParameterSet(new QueryNode[] { EntityObject.ParentField, PeopleObject.ChildrenField });
                SessionManager.SetViewer(subFilter1, "VCLib.LOGIN");
                QueryCondition conditions = new QueryCondition();
                // The email goes in as given, so the match is only as exact as the stored value.
                conditions.Add(new ConstantNode(new ParameterSet(Login.EmailField), new BooleanConstant(userData.email)));
                conditions.Add(new ConstantNode(new ParameterSet(Login.DisabledField), new BooleanConstant(false)));
                conditions.Add(new ConstantNode(new ParameterSet(Login.AuthenticationTypeField), new AliasConstant(0, "VCLib.LOGIN", "AuthenticationType")));
                subFilter1.Condition = conditions;
                rootLvl0.Add(subFilter1);

                // Builds Flags & alias value 1, and the node below compares that masked value with
                // the same alias value, requiring that flag bit to be set.
                OperatorExpression subFilter0 = new();
                subFilter0.Operator = "&";
                subFilter0.Left = new ParameterSet(EntityObject.FlagsField);
                subFilter0.Right = new AliasConstant(1, "ZENDEVIA.USERS", "Flags");
                rootLvl0.Add(new ConstantNode(subFilter0, new AliasConstant(1, "ZENDEVIA.USERS", "Flags")));
                conditions0.Add(rootLvl0);
                proc0.Condition = conditions0;

                // Both the login sub-search and the flag test sit in one condition level, so a
                // user must pass both.
                ItemList ids = SessionManager.ExecuteQueryEx(proc0);
                // Only a single match creates a request; zero or several matches fall through to
                // the same success response.
                if (ids.Count() == 1)
                {
                    ZENDEVIAUsers id = (ZENDEVIAUsers)ids[0];
                    (string lastName, string firstName, string middleName) = ("", "", "");

                    // Person name parts are taken as a whole when present, otherwise they come
                    // from splitting the parent's name.
                    if (id.Person?.ActualPersonName != null)
                    {
                        lastName = id.Person.ActualPersonName.LastName.ToString();
                        firstName = id.Person.ActualPersonName.FirstName.ToString();
                        middleName = id.Person.ActualPersonName.Middlename.ToString();
                    } else
                    {
                        // Splits on spaces with empty entries dropped, e.g. "A  B" gives last name
                        // "A", first name "B" and an empty middle name; a name with more than
                        // three words keeps only the first three.
                        string[] parts = id.Parent.Name.ToString().Split(new[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        lastName = parts.Length != 0 ? parts[0] : string.Empty;
                        firstName = parts.Length > 1 ? parts[1] : string.Empty;
                        middleName = parts.Length > 2 ? parts[2] : string.Empty;
                    }


                    // Proc запроса
                    OrganizationRequest request = (OrganizationRequest)SessionManager.GetProcessor("ZENDEVIA.USER_REQUEST", true);
                    SessionManager.SetValue(request.LastName, lastName);
                    SessionManager.SetValue(request.FirstName, firstName);
                    SessionManager.SetValue(request.MiddleName, middleName);
                    SessionManager.SetValue(request.Email, userData.email);
                    SessionManager.SetValue(request.Comment, string.Empty);
                    // OrgCode gets the company name, which the query above loaded.
                    SessionManager.SetValue(request.OrgCode, id.Company.Name.ToString());
                    SessionManager.SetValue(request.RequestDate, DateTime.Now);
                    SessionManager.SetValue(request.RegistrationDomen, userData.referer);
                    // Status 2 with type 1 marks this as a recovery request; GetCondition accepts
                    // type 1 only when the user still has an enabled login.
                    SessionManager.SetValue(request.RequestStatus, 2);
                    SessionManager.SetValue(request.RequestType, 1);

                    // Linking the found user lets setpassword later reach the user's parent and
                    // company.
                    request.Users = id;

                    // Writes the new request through the session.
                    SessionManager.UpdateViewer(request);

                    return Custom.Success(this);
                }


                // Same response as on success, so the caller cannot tell whether a request was
                // created.
                return Custom.Success(this);
            }
            finally
            {
                SessionManager.WriteLog = false;
            }
        }

        /// <summary>
        /// Only a request whose id matches and whose status is 0 is affected; any other status
        /// gives NotFound.
        /// </summary>
        [ActionName("confirm")]
        [HttpGet("{id}")]
        public IActionResult RegisterConfirm(Guid id)
        {

            SessionManager.WriteLog = true;
            try
            {
                QueryCondition conditions0 = new();
                conditions0.Add(new ConstantNode(OrganizationRequest.UserRequestIdField, new BooleanConstant(id)));
                conditions0.Add(new ConstantNode(OrganizationRequest.RequestStatusField, new BooleanConstant(0)));

                CodeTypeId proc = new("ZENDEVIA.USER_REQUEST");
                SessionManager.SetViewer(proc, "ZENDEVIA.USER_REQUEST");
                SessionManager.AddField(proc, new ProcessInfo(OrganizationRequest.RequestStatusField));
                proc.Condition = conditions0;
                // One row is enough because the id filter already narrows the match.
                proc.MaxRows = 1;

                ItemList result = SessionManager.ExecuteQueryEx(proc);
                if (result.Count() == 1)
                {
                    OrganizationRequest request = (OrganizationRequest)result[0];
                    // Status 0 becomes 1; GetCondition only accepts status 2, so check and
                    // setpassword do not match a request confirmed here.
                    SessionManager.SetValue(request.RequestStatus, 1);
                    SessionManager.UpdateViewer(request);

                    return Custom.Success(this);
                }
                return Custom.NotFound(this);
            }
            finally
            {
                SessionManager.WriteLog = false;
            }
        }



        /// <summary>
        /// Reports whether a request could be completed by setpassword, using the same filter,
        /// without changing anything.
        /// </summary>
        [ActionName("check")]
        [HttpGet("{id}")]
        public IActionResult CheckConfirm(Guid id)
        {


            SessionManager.WriteLog = true;
            try
            {
                QueryCondition conditions0 = GetCondition(id);


                // Proc запроса
                TableCondition request = new("ZENDEVIA.USER_REQUEST", conditions0);

                SessionManager.SetViewer(request, "ZENDEVIA.USER_REQUEST");
                request.Field = OrganizationRequest.UserRequestIdField;

                request.Condition = conditions0;
                request.MaxRows = 1;

                // Success only when exactly one row comes back; with MaxRows 1 that means any
                // match.
                if (SessionManager.Select(request).Count == 1)
                {
                    return Custom.Success(this);
                }
                return Custom.NotFound(this);
            }
            finally
            {
                SessionManager.WriteLog = false;
            }

        }


        /// <summary>
        /// Builds the shared filter: id matches, status is 2, a Users condition, and either type 0
        /// with no enabled login under the user's parent or type 1 with one.
        /// </summary>
        private static QueryCondition GetCondition(Guid id)
        {
            // An Or group, so either type branch is enough.
            QueryCondition sub0 = new(FilterOperation.Or);

            QueryCondition sub_1 = new QueryCondition();
            QueryCondition sub_2 = new QueryCondition();
            QueryCondition sub_3 = new QueryCondition();

            // Enabled logins with authentication type alias 0; this one condition object is reused
            // by both sub-searches.
            sub_3.Add(new ConstantNode(new ParameterSet(Login.DisabledField), new BooleanConstant(false)));
            sub_3.Add(new ConstantNode(new ParameterSet(Login.AuthenticationTypeField), new AliasConstant(0, "VCLib.LOGIN", "AuthenticationType")));

            // Not turns this into "no such login exists", used for type 0 requests.
            SearchQuery subUpdate = new();
            subUpdate.Not = true;
            subUpdate.Field = new ParameterSet(new QueryNode[] { OrganizationRequest.UsersField, EntityObject.ParentField, PeopleObject.ChildrenField });
            SessionManager.SetViewer(subUpdate, "VCLib.LOGIN");
            subUpdate.Condition = sub_3;

            // Same path without Not, so type 1 requests need an existing enabled login.
            SearchQuery subUpdate2 = new();
            subUpdate2.Field = new ParameterSet(new QueryNode[] { OrganizationRequest.UsersField, EntityObject.ParentField, PeopleObject.ChildrenField });
            SessionManager.SetViewer(subUpdate2, "VCLib.LOGIN");
            subUpdate2.Condition = sub_3;

            QueryCondition condition = new();
            condition.Add(new ConstantNode(OrganizationRequest.UserRequestIdField, new BooleanConstant(id)));
            condition.Add(new ConstantNode(OrganizationRequest.RequestStatusField, new BooleanConstant(2)));
            // Users is compared with a null constant, with the third argument set to true.
            condition.Add(new ConstantNode(OrganizationRequest.UsersField, new BooleanConstant((BooleanConstant)null), true));

            sub_1.Add(new ConstantNode(OrganizationRequest.RequestTypeField, new BooleanConstant(0)));
            sub_1.Add(subUpdate);
            sub0.Add(sub_1);

            sub_2.Add(new ConstantNode(OrganizationRequest.RequestTypeField, new BooleanConstant(1)));
            sub_2.Add(subUpdate2);
            sub0.Add(sub_2);

            condition.Add(sub0);
            return condition;
        }

        /// <summary>
        /// The password arrives in the body, and the request id in the route, which must pass
        /// GetCondition.
        /// </summary>
        [ActionName("setpassword")]
        [HttpPost("{id}")]
        public IActionResult SetPassword(Guid id, [FromBody] PasswordInfo passwordInfo)
        {
            SessionManager.WriteLog = true;
            try
            {
                QueryCondition conditions0 = GetCondition(id);


                // Proc запроса
                CodeTypeId requestProc = new("ZENDEVIA.USER_REQUEST");
                SessionManager.SetViewer(requestProc, "ZENDEVIA.USER_REQUEST");
                SessionManager.AddField(requestProc, new ProcessInfo(PropertyName.All));
                // Loads the parent's children with all properties, so the same-email logins below
                // are in memory.
                requestProc.Fields.Add(new ParameterSet(new QueryNode[] { OrganizationRequest.UsersField, EntityObject.ParentField, PeopleObject.ChildrenField, PropertyName.All }));
                requestProc.Fields.Add(new ParameterSet(new QueryNode[] { OrganizationRequest.UsersField, EntityObject.CompanyField }));

                requestProc.Condition = conditions0;
                requestProc.MaxRows = 1;

                ItemList executeQueryResult = SessionManager.ExecuteQueryEx(requestProc);
                if (executeQueryResult.Count() == 1)
                {
                    List<Process> processes = new();
                    OrganizationRequest request = (OrganizationRequest)executeQueryResult[0];
                    // A matched request without a linked user cannot supply parent or company, so
                    // it is rejected.
                    if (request.Users is null)
                    {
                        return Custom.Error(this, "Ваш запрос был обработан не корректно!");
                    }
                    // NOTE - Делаем проверку на дубликат адреса электронной почты
                    if ((int)request.RequestType.Value == 0)
                    {
                        // For type 0 the email must not be on any VCLib.LOGIN record, enabled or
                        // not.
                        TableCondition query = new("VCLib.LOGIN", new ConstantNode(new ParameterSet(Login.EmailField), new BooleanConstant(request.Email.ToString())));
                        query.MaxRows = 1;
                        query.Field = Login.IdField;
                        if (SessionManager.Select(query).Count == 1)
                        {
                            return Custom.Error(this, "Пользователь с таким адресом электронной почты уже зарегистрирован!");
                        }
                    }
                    else
                    {

                        // NOTE - Записи с этим адресом электронной почты
                        List<Login> logins = request.Users.Parent.Children.OfType<Login>().Where(x => string.Equals(x.Email.ToString(), request.Email.ToString())).ToList();
                        // The matches are copied by ToList first, so removing them from Children
                        // inside the loop does not change the sequence being looped over; the
                        // email comparison is ordinal and case-sensitive.
                        foreach (Login login in logins)
                        {
                            processes.Add(login.GetDeleteProcess());
                            request.Users.Parent.Children.Remove(login);
                        }
                    }

                    // NOTE - Создание пользователя из запроса
                    Login user = (Login)SessionManager.GetProcessor("VCLib.LOGIN", true);
                    // The new login takes the request's email, the posted password and
                    // authentication type 0, under the user's parent and company.
                    SessionManager.SetValue(user.Email, request.Email.ToString());
                    SessionManager.SetValue(user.Password, passwordInfo.password);
                    SessionManager.SetValue(user.AuthenticationType, 0);
                    user.Parent = request.Users.Parent;
                    user.Company = request.Users.Company;

                    processes.Add(user.GetSaveProcess());
                    // NOTE - Обновление статуса запроса пользователя
                    SessionManager.SetValue(request.RequestStatus, 3);
                    // Deletes, the new login save and the status 3 save are collected in order and
                    // passed together to SessionManager.Union.
                    processes.Add(request.GetSaveProcess());


                    // NOTE - объединение запросов
                    SessionManager.Union(processes, false);


                    // Status 3 leaves the request outside GetCondition's status 2 filter, so
                    // repeating setpassword or check on this id gives NotFound.
                    return Custom.Success(this);
                }
                return Custom.NotFound(this);
            }
            finally
            {
                SessionManager.WriteLog = false;
            }
        }

    }
}
