// Stands in for the AOF framework's Sage.Business.AOF.EntityService command runner: "Service:Command" calls the public method Command(Hashtable) of the component named Service; outputs are read back from that table.
using System;
using System.Collections;
using System.Reflection;
using Sage.AOF;

namespace Sage.Business.AOF
{
    public class EntityService
    {
        private readonly ISession _session;

        public EntityService(ISession session)
        {
            _session = session;
        }

        public static ISession GetDefaultConnection(WorkingSet workingSet)
        {
            return workingSet.GetValue(Constants.Session) as ISession;
        }

        public void Execute(string commandName)
        {
            Execute(commandName, new Hashtable());
        }

        public void Execute(string commandName, Hashtable inputParams)
        {
            string[] parts = commandName.Split(':');
            if (parts.Length != 2)
                throw new ArgumentException("A command is named Service:Command.", "commandName");
            object component = SageEntityService.CreateComponentFromName(parts[0]);
            MethodInfo method = component.GetType().GetMethod(parts[1], new[] { typeof(Hashtable) });
            if (method == null)
                throw new MissingMethodException(parts[0], parts[1]);
            try
            {
                method.Invoke(component, new object[] { inputParams });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        public Hashtable ExecuteAndReturn(string commandName, string[] returnParams)
        {
            return ExecuteAndReturn(commandName, new Hashtable(), returnParams);
        }

        public Hashtable ExecuteAndReturn(string commandName, Hashtable inputParams, string[] returnParams)
        {
            Execute(commandName, inputParams);
            Hashtable returned = new Hashtable();
            foreach (string name in returnParams)
            {
                if (inputParams.Contains(name))
                    returned[name] = inputParams[name];
            }
            return returned;
        }
    }
}
