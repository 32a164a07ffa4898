/*
 * Keeps a set of polling loops told apart by ID. Adding one starts its loop, while removing or
 * clearing stops loops before dropping them from the set.
 */
using Jallanor.CoreServices.Abstractions.Logging;
using Jallanor.CoreServices.Abstractions.Polling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jallanor.CoreServices.Polling
{
    public class PollingService : IPollingService
    {
        private readonly HashSet<PollingAction> actions;
        private readonly ILogger<PollingService> logger;

        public PollingService(ILogger<PollingService> logger)
        {
            this.logger = logger;
            actions = new HashSet<PollingAction>();
        }

        public void Add(string id, TimeSpan interval, Action operation, WaitPolicy waitPolicy = default)
        {
            var pollingAction = new PollingAction(id, interval, operation, logger, waitPolicy);

            // A duplicate ID makes Add return false. The new action is then dropped and never
            // started, and the running one keeps its interval and operation.
            if (actions.Add(pollingAction))
                pollingAction.Start();
        }

        public void Remove(string id)
        {
            // An unknown ID leaves the set unchanged.
            var actionToRemove = actions.FirstOrDefault(a => a.ID.Equals(id));

            if (actionToRemove == null)
                return;

            actionToRemove.Stop();
            actions.Remove(actionToRemove);
        }

        public void Clear()
        {
            foreach (var action in actions)
                action.Stop();

            actions.Clear();
        }

        public void Dispose()
        {
            Clear();
        }
    }
}
