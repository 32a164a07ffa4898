using System;

namespace Jallanor.CoreServices.Abstractions.IoC
{
    /// <summary>
    /// Resolves dependency objects.
    /// </summary>
    public interface IDependencyContainer : IDisposable
    {
        /// <summary>
        /// Resolves an object of type T.
        /// </summary>
        /// <typeparam name="T">The type to resolve.</typeparam>
        /// <returns>An instance of the type.</returns>
        T Resolve<T>();

        /// <summary>
        /// Resolves an object of type T.
        /// </summary>
        /// <param name="type">The type to resolve.</param>
        /// <returns>An instance of the type.</returns>
        object Resolve(Type type);

        /// <summary>
        /// Begins an scoped sub-container for managing object lifetime.
        /// </summary>
        /// <param name="tag">Relationship tag between components and lifetime.</param>
        /// <returns>The scoped dependency container.</returns>
        IDependencyContainer BeginLifetimeScope(object tag);
    }
}
