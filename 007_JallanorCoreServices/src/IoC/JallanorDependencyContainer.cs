using Jallanor.CoreServices.Abstractions.IoC;
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Jallanor.CoreServices.IoC
{
    /// <summary>
    /// A thin adapter over IServiceProvider; Resolve returns null for unregistered services.
    /// </summary>
    public class JallanorDependencyContainer : IDependencyContainer
    {
        private readonly IServiceProvider container;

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

        public IDependencyContainer BeginLifetimeScope(object tag)
        {
            // The created scope is not kept, so this wrapper's Dispose never disposes it or its
            // scoped services.
            return new JallanorDependencyContainer(container.CreateScope().ServiceProvider);
        }

        public void Dispose()
        {
        }
    }
}
