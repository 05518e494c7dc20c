/*
 * Keeps one Unity container in a static field and forwards registration, resolution and
 * registration checks to it, so any code can reach the container without holding a reference to
 * it. CreateContainerAndSetLocator sets the field to a new container and also makes that container
 * the CommonServiceLocator provider. AttachContainer instead adopts a container built elsewhere.
 * One of the two must run before any other member, and HasContainer reports whether one has.
 */
using System;
using CommonServiceLocator;
using Unity;
using Unity.Injection;
using Unity.Lifetime;
using Unity.ServiceLocation;

namespace Ixledex.ServiceMain.Common.Common
{
    public static class DI
    {
        /// <summary>
        /// Every member reads this through ContainerInstance. It is null until a container is
        /// created or attached, and each later create or attach call replaces it.
        /// </summary>
        private static IUnityContainer containerInstance;

        public static IUnityContainer CreateContainerAndSetLocator()
        {
            var container = new UnityContainer();
            containerInstance = container;

            var serviceLocator = new UnityServiceLocator(container);
            // Registering the locator in its own container lets classes take IServiceLocator as a
            // dependency and receive this same instance.
            container.RegisterInstance<IServiceLocator>(serviceLocator);

            // Makes ServiceLocator.Current return this locator for the whole process, because the
            // lambda hands back the same instance on every call.
            ServiceLocator.SetLocatorProvider(() => serviceLocator);
            return container;
        }

        /// <summary>
        /// Only swaps the static container. A global locator set earlier by
        /// CreateContainerAndSetLocator keeps pointing at the previous container.
        /// </summary>
        public static void AttachContainer(IUnityContainer container)
        {
            containerInstance = container;
        }

        public static void RegisterType<TService, TImplementation>()
            where TImplementation : class, TService
        {
            // The empty array binds the call to the overload that takes injection members, so the
            // type is registered with none.
            ContainerInstance.RegisterType<TService, TImplementation>(new InjectionMember[] { });
        }

        public static void RegisterType<TService, TImplementation>(params InjectionMember[] injectionMembers)
            where TImplementation : class, TService
        {
            ContainerInstance.RegisterType<TService, TImplementation>(injectionMembers);
        }

        public static void RegisterType<TService, TImplementation>(string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TImplementation : class, TService
        {
            // The explicit cast throws InvalidCastException at run time when the given manager
            // does not implement ITypeLifetimeManager. The same holds for every RegisterType
            // overload here that takes a LifetimeManager.
            ContainerInstance.RegisterType<TService, TImplementation>(name, (ITypeLifetimeManager)lifetimeManager, injectionMembers);
        }

        public static void RegisterType<TService, TImplementation>(LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
            where TImplementation : class, TService
        {
            ContainerInstance.RegisterType<TService, TImplementation>((ITypeLifetimeManager)lifetimeManager, injectionMembers);
        }

        public static void RegisterType<TService, TImplementation>(string name, params InjectionMember[] injectionMembers)
            where TImplementation : class, TService
        {
            ContainerInstance.RegisterType<TService, TImplementation>(name, injectionMembers);
        }

        /// <summary>
        /// Here the type parameters come in the opposite order, as the constraint shows. Callers
        /// name the implementation first and the service second, and the call swaps them back.
        /// </summary>
        public static void RegisterType<TImplementation, TService>(LifetimeManager lifetimeManager)
            where TImplementation : class, TService
        {
            ContainerInstance.RegisterType<TService, TImplementation>((ITypeLifetimeManager)lifetimeManager);
        }

        public static void RegisterType<TImplementation, TService>(LifetimeManager lifetimeManager, Func<IUnityContainer, Object> creatorFunc)
            where TImplementation : class, TService
        {
            // The delegate is wrapped in an InjectionFactory, so the container passes itself to
            // creatorFunc to build the object instead of constructing TImplementation.
            ContainerInstance.RegisterType<TService, TImplementation>((ITypeLifetimeManager)lifetimeManager, new InjectionFactory(creatorFunc));
        }

        public static void RegisterType(Type serviceType, Type implementationType, LifetimeManager lifetimeManager)
        {
            ContainerInstance.RegisterType(serviceType, implementationType, (ITypeLifetimeManager)lifetimeManager);
        }

        public static void RegisterType(Type serviceType, Type implementationType)
        {
            ContainerInstance.RegisterType(serviceType, implementationType, new InjectionMember[] { });
        }

        public static void RegisterInstance<TI>(TI instance)
        {
            ContainerInstance.RegisterInstance(instance);
        }

        public static void RegisterInstance<TI>(TI instance, LifetimeManager lifetimeManager)
        {
            // This cast needs a manager that implements IInstanceLifetimeManager, unlike the
            // RegisterType overloads.
            ContainerInstance.RegisterInstance(instance, (IInstanceLifetimeManager)lifetimeManager);
        }

        public static object GetInstance(Type type)
        {
            return ContainerInstance.Resolve(type);
        }

        public static object GetInstance(Type type, string name)
        {
            return ContainerInstance.Resolve(type, name);
        }

        public static TService GetInstance<TService>()
        {
            return ContainerInstance.Resolve<TService>();
        }

        public static TService GetInstance<TService>(string name)
        {
            return ContainerInstance.Resolve<TService>(name);
        }

        public static bool IsRegistered(Type type)
        {
            return ContainerInstance.IsRegistered(type);
        }

        public static bool IsRegistered<T>()
        {
            return ContainerInstance.IsRegistered<T>();
        }

        public static bool HasContainer
        {
            get
            {
                return ContainerInstance != null;
            }
        }

        public static IUnityContainer ContainerInstance
        {
            get
            {
                return containerInstance;
            }
        }
    }
}
