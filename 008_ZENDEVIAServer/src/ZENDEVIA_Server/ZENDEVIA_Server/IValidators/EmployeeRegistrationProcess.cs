using System;
using System.Collections.Generic;
using System.Threading;
using VCLib.Common;
using VCLib.Server;
using VCLib.Expressions;
using ZENDEVIA.Entities;
using ORG.Entities;

namespace EmployeeSync
{
    internal class EmployeeRegistrationProcess : ProcessFramework.ProcessHandlerBase
    {
        private readonly Lazy<ActorRelation> employeeRelationType = new Lazy<ActorRelation>(
            () => (ActorRelation)new CodeTypeId("ORG.ACTOR_RELATION_TYPE",
                    new ConstantNode(ActorRelationTypeFields.Code, new BooleanConstant("02")))
                .Execute()[0],
            LazyThreadSafetyMode.PublicationOnly);

        public override List<Entries.ProcessDescriptor> GetRegistrations()
        {
            var registrations = base.GetRegistrations();
            registrations.Add(new Entries.ProcessDescriptor("WebInitObjectProcess", "ZENDEVIA.EMPLOYEE"));
            registrations.Add(new Entries.ProcessDescriptor("WebInitObjectProcess", "ORG.PERSON"));
            registrations.Add(new Entries.ProcessDescriptor("Save", "ZENDEVIA.EMPLOYEE"));
            return registrations;
        }

        public override void Execute(ProcessStatus status, Process process, ProcessOutput output)
        {
            if (status != ProcessStatus.Before)
            {
                return;
            }

            var processName = process.ProcessName;
            if (processName == "WebInitObjectProcess")
            {
                var dataObject = process.DataObject;
                if (dataObject is Employee employee)
                {
                    employee.Person = (Person)employee.Owner.CreateItem("ORG.PERSON", true);
                }
                else if (dataObject is Person person)
                {
                    var details = (PersonDetails)person.DetailItems.AddNew();
                    details.RegisteredOn.Value = DateTime.Now.Date;
                    person.Details = details;
                }
                return;
            }

            if (processName != "Save")
            {
                return;
            }

            if (!(process.GetParameter("FromWebApi") as bool?).GetValueOrDefault())
            {
                return;
            }

            var savedEmployee = process.DataObject as Employee;
            if (savedEmployee == null || savedEmployee.Person == null || savedEmployee.Person.Details == null)
            {
                return;
            }

            var processInfo = new ProcessInfo();
            processInfo.Add(new ParameterSet(new QueryNode[] { Employee.AssignmentNode, Assignment.ValueNode }));
            processInfo.Add(new ParameterSet(new QueryNode[] { Employee.PersonNode, Person.DetailsNode, PersonDetails.LastNameNode }));
            processInfo.Add(new ParameterSet(new QueryNode[] { Employee.PersonNode, Person.DetailsNode, PersonDetails.FirstNameNode }));
            processInfo.Add(new ParameterSet(new QueryNode[] { Employee.PersonNode, Person.DetailsNode, PersonDetails.MiddleNameNode }));
            savedEmployee.ProcessInfo = processInfo;
            savedEmployee.LoadRelated = false;

            if (savedEmployee.IsNew)
            {
                var actorSearch = new SearchQuery("ORG.ACTOR_RELATION",
                    new ParameterSet(ActorRelationFields.PersonId),
                    new ConstantNode(PersonActorRelation.ActorNode, new ItemReference(savedEmployee.Session.User, (string)null)));

                var condition = new QueryCondition();
                condition.Add(actorSearch);
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.DetailsNode, PersonDetails.LastNameNode }),
                    new BooleanConstant(savedEmployee.Person.Details.LastName.Value)));
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.DetailsNode, PersonDetails.FirstNameNode }),
                    new BooleanConstant(savedEmployee.Person.Details.FirstName.Value)));
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.DetailsNode, PersonDetails.MiddleNameNode }),
                    new BooleanConstant(savedEmployee.Person.Details.MiddleName.Value)));

                var personQuery = new CodeTypeId("ORG.PERSON", condition);
                personQuery.TopCount = 1;
                personQuery.AddOrder(ActorRelationFields.SortOrder, true);
                personQuery.AddLoad(ActorRelationFields.Relations);

                var existingPersons = personQuery.Execute();
                if (existingPersons.Count > 0)
                {
                    savedEmployee.Person = (Person)existingPersons[0];
                    return;
                }

                var actorRelation = (PersonActorRelation)savedEmployee.Person.ActorRelations.AddNew();
                actorRelation.Actor = savedEmployee.Session.User;
                actorRelation.RelationType = DataLoader.Load<ActorRelation>(employeeRelationType.Value);
                return;
            }

            var storedEmployee = DataLoader.Load<Employee>(savedEmployee);
            storedEmployee.ProcessInfo = savedEmployee.ProcessInfo;
            storedEmployee.LoadRelated = true;

            var editedPerson = savedEmployee.Person;
            savedEmployee.Person = DataLoader.Load<Person>(storedEmployee.Person);
            savedEmployee.Person.Details.LastName.Value = editedPerson.Details.LastName.Value;
            savedEmployee.Person.Details.FirstName.Value = editedPerson.Details.FirstName.Value;
            savedEmployee.Person.Details.MiddleName.Value = editedPerson.Details.MiddleName.Value;
            RowStates.MarkChanged(savedEmployee.Person.GetRelation(Person.DetailsNode).Row, true);
        }
    }
}
