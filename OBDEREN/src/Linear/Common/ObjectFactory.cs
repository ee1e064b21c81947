/*
 * Wraps one static Castle Windsor container shared by the process. InitContainer must run first:
 * it creates the container and runs installer T only while none exists, so later calls are
 * ignored. Every other member uses the field directly. The registration helpers add components by
 * service and implementation type or by instance, and the resolve helpers return what the
 * container builds.
 */
using Castle.MicroKernel.Registration;
using Castle.Windsor;
using System;


namespace Linear.Common
{
	public class ObjectFactory
	{
		public static WindsorContainer Container
		{
			get { return _container; }
		}

		public static T GetInstance<T>()
		{
			return _container.Resolve<T>();
		}

		public static object GetInstance( Type tService )
		{
			return _container.Resolve( tService );
		}

		public static void Register<TService, Timpl>() where TService : class
																		where Timpl : TService
		{
			_container.Register( Component.For<TService>().ImplementedBy<Timpl>() );
		}

		public static void RegisterInstance<TService>( TService instance ) where TService : class
		{
			_container.Register( Component.For<TService>().Instance( instance ) );
		}

		public static void OverrideInstance<T>( T component ) where T : class
		{
			// IsDefault makes this instance the one resolved for T over earlier registrations; its
			// name is built from T's name.
			Container.Register( Component.For<T>().Instance( component ).IsDefault().Named( "Default" + typeof( T ).Name ) );
		}

		public static void InitContainer<T>() where T : IWindsorInstaller, new()
		{
			if ( _container == null )
			{
				_container = new WindsorContainer();
				_container.Install( new T() );
			}
		}

		public static void StartSingleton<TService, Timpl>() where TService : class
																 where Timpl : TService
		{
			if ( !_container.Kernel.HasComponent( typeof( TService ) ) )
				Register<TService, Timpl>();
			( _container.Resolve<TService>() as Castle.Core.IStartable ).Start();
		}

		public static void CreateInstanceOf<TService, Timpl>() where TService : class
														 where Timpl : TService
		{
			string key = typeof( Timpl ).FullName;

			// The key is the implementation's full type name, which Windsor uses as an unnamed
			// component's default name, so a repeat call skips registration.
			if ( _container.Kernel.HasComponent( key ) == false )
			{
				_container.Register( Component.For<TService>().ImplementedBy<Timpl>().LifestyleTransient() );
			}
		}

		public static void RegisterTransient<TService, Timpl>() where TService : class
														 where Timpl : TService
		{
			string key = typeof( Timpl ).FullName;

			if ( _container.Kernel.HasComponent( key ) == false )
			{
				_container.Register( Component.For<TService>().ImplementedBy<Timpl>().LifestyleTransient() );
			}
		}

		private static WindsorContainer _container;

	}
}
