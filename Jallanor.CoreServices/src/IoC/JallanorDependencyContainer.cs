/*
 * Wraps an IServiceProvider so callers resolve services through IDependencyContainer.
 * BeginLifetimeScope returns a new wrapper over a child scope, and only that wrapper disposes the
 * scope.
 */
using Jallanor.CoreServices.Abstractions.IoC;
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Jallanor.CoreServices.IoC
{
    public class JallanorDependencyContainer : IDependencyContainer
    {
        private readonly IServiceProvider container;
        /// <summary>
        /// Set only on wrappers made by BeginLifetimeScope. On the root wrapper it stays null, so
        /// Dispose there does nothing.
        /// </summary>
        private IServiceScope scope;

        public JallanorDependencyContainer(IServiceProvider container)
        {
            this.container = container;
        }

        public T Resolve<T>()
        {
            return container.GetService<T>();
        }

        public object Resolve(Type type)
        {
            return container.GetService(type);
        }

        /// <summary>
        /// The tag argument is not used.
        /// </summary>
        public IDependencyContainer BeginLifetimeScope(object tag)
        {
            // The created scope is kept, so this wrapper's Dispose disposes it and its scoped
            // services.
            var scope = container.CreateScope();
            return new JallanorDependencyContainer(scope.ServiceProvider) { scope = scope };
        }

        public void Dispose()
        {
            scope?.Dispose();
        }
    }
}
