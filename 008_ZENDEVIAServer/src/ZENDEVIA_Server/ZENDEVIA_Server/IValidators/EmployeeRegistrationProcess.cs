/*
 * Hooks into employee and person processing. On web object initialisation, it gives a new employee
 * an empty person, or gives a new person a current name record dated today. On a web API save of a
 * new employee, it either reuses an existing person of the user's organisation with the same three
 * names, or attaches an employee relation to that organisation. For an existing employee, it moves
 * the edited names onto the stored person. Work happens only in the Before stage of a registered
 * process.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using VCLib.Common;
using VCLib.Server;
using VCLib.Expressions;
using ZENDEVIA.Entities;
using ORG.Entities;
using VCLib.Entities;
using Actor = Actors.Actor;
using Employee = App.Personnel.Employee;
using Person = Persons.Person;
using PersonDetails = PersonNames.PersonName;
using PersonActorRelation = ActorRelations.ActorRelation;
using ActorRelation = ActorRelations2.ActorRelationType;

namespace EmployeeSync
{
    internal class EmployeeRegistrationProcess : ProcessFramework.ProcessHandlerBase
    {
        /// <summary>
        /// Resolved on first use by querying ORG.ACTOR_RELATION_TYPE by its code field and taking
        /// the first row. PublicationOnly lets concurrent first callers each run the query, with
        /// one result kept for all.
        /// </summary>
        private readonly Lazy<ActorRelation> employeeRelationType = new Lazy<ActorRelation>(
            () => (ActorRelation)new CodeTypeId("ORG.ACTOR_RELATION_TYPE",
                    new ConstantNode(ActorRelation.CodeField, new BooleanConstant("02")))
                .Execute()[0],
            LazyThreadSafetyMode.PublicationOnly);

        /// <summary>
        /// Adds three process and object pairs to the base registrations. Execute tells them apart
        /// by ProcessDefinitionName and the value's runtime type.
        /// </summary>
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
            // Every other stage is ignored.
            if (status != ProcessStatus.Before)
            {
                return;
            }

            var processName = process.ProcessDefinitionName;
            if (processName == "WebInitObjectProcess")
            {
                var dataObject = process.Value;
                if (dataObject is Employee employee)
                {
                    // Gives the employee form a person to fill in, created through the entity
                    // factory for ORG.PERSON.
                    employee.Person = (Person)EntityFactory.CreateEntity("ORG.PERSON", true);
                }
                else if (dataObject is Person person)
                {
                    // The new name record is dated today without a time and made the actual name.
                    // The save path below relies on that actual name being set.
                    var details = (PersonDetails)person.PersonNames.AddNew();
                    details.DateBegin().Value = DateTime.Now.Date;
                    person.ActualPersonName = details;
                }
                return;
            }

            if (processName != "Save")
            {
                return;
            }

            // A missing or non-boolean FromWebApi parameter counts as false, so saves from other
            // callers are left alone.
            if (!(process["FromWebApi"] as bool?).GetValueOrDefault())
            {
                return;
            }

            var savedEmployee = process.Value as Employee;
            // All three names are read below, so an employee without a person or an actual name is
            // skipped.
            if (savedEmployee == null || savedEmployee.Person == null || savedEmployee.Person.ActualPersonName == null)
            {
                return;
            }

            var processInfo = new ProcessInfo();
            // Covers the staff position type and the three fields of the actual name. For existing
            // employees the stored copy reuses this path set.
            processInfo.AddPath(new ParameterSet(new QueryNode[] { Employee.F_StaffPosition, StaffPositions.StaffPosition.StaffPositionTypeColumn }));
            processInfo.AddPath(new ParameterSet(new QueryNode[] { Employee.F_Person, Person.ActualPersonNameProperty, PersonDetails.LastNameProperty }));
            processInfo.AddPath(new ParameterSet(new QueryNode[] { Employee.F_Person, Person.ActualPersonNameProperty, PersonDetails.FirstNameProperty }));
            processInfo.AddPath(new ParameterSet(new QueryNode[] { Employee.F_Person, Person.ActualPersonNameProperty, PersonDetails.MiddlenameProperty }));
            savedEmployee.ProcessInfo = processInfo;
            savedEmployee.LoadRelated = false;

            if (savedEmployee.IsNew)
            {
                // the employee's organisation: the one of the request's user
                var organization = DataLoader.Load<Actor>(ObjectDefinition.Get("ZENDEVIA.ORGANIZATION").CreateRecord(null, SessionContext.Current.OrganizationId));
                // Matches persons having a child actor relation whose parent is that organisation.
                var actorSearch = new SearchQuery("ORG.ACTOR_RELATION",
                    new ParameterSet(Person.ChildActorRelationsColumn),
                    new ConstantNode(PersonActorRelation.ParentActorColumn, new ItemReference(organization, (string)null)));

                // Combined with the organisation search, a person must also match the last, first
                // and middle name as entered. For example, entering the same three names twice in
                // one organisation finds the first person instead of creating a second one.
                var condition = new QueryCondition();
                condition.Add(actorSearch);
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.ActualPersonNameProperty, PersonDetails.LastNameProperty }),
                    new BooleanConstant(savedEmployee.Person.ActualPersonName.LastName.Value)));
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.ActualPersonNameProperty, PersonDetails.FirstNameProperty }),
                    new BooleanConstant(savedEmployee.Person.ActualPersonName.FirstName.Value)));
                condition.Add(new ConstantNode(
                    new ParameterSet(new QueryNode[] { Person.ActualPersonNameProperty, PersonDetails.MiddlenameProperty }),
                    new BooleanConstant(savedEmployee.Person.ActualPersonName.Middlename.Value)));

                // Returns at most one row, ordered by the person's begin date, with its child
                // actor relations loaded.
                var personQuery = new CodeTypeId("ORG.PERSON", condition);
                personQuery.MaxRows = 1;
                personQuery.AddOrder(Person.DateBeginColumn, true);
                personQuery.AddLoad(Person.ChildActorRelationsColumn);

                var existingPersons = personQuery.Execute();
                // The found person replaces the new one entirely, so no relation is added.
                if (existingPersons.Count() > 0)
                {
                    savedEmployee.Person = (Person)existingPersons[0];
                    return;
                }

                // With no match, the new person gets a relation to the organisation, typed with
                // the lazily found relation type.
                var actorRelation = (PersonActorRelation)savedEmployee.Person.ChildActorRelations.AddNew();
                actorRelation.ParentActor = organization;
                actorRelation.ActorRelationType = DataLoader.Load<ActorRelation>(employeeRelationType.Value);
                return;
            }

            // For an existing employee, the stored record is loaded with related data. Its person
            // replaces the edited one, which only supplies the three name values.
            var storedEmployee = DataLoader.Load<Employee>(savedEmployee);
            storedEmployee.ProcessInfo = savedEmployee.ProcessInfo;
            storedEmployee.LoadRelated = true;

            var editedPerson = savedEmployee.Person;
            savedEmployee.Person = DataLoader.Load<Person>(storedEmployee.Person);
            savedEmployee.Person.ActualPersonName.LastName.Value = editedPerson.ActualPersonName.LastName.Value;
            savedEmployee.Person.ActualPersonName.FirstName.Value = editedPerson.ActualPersonName.FirstName.Value;
            savedEmployee.Person.ActualPersonName.Middlename.Value = editedPerson.ActualPersonName.Middlename.Value;
            // Flags the name record as changed, so the copied names count as edits on a person
            // loaded from storage.
            RowStates.MarkChanged(savedEmployee.Person.ActualPersonName, true);
        }
    }
}
