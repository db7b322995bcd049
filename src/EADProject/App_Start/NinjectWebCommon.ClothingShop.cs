/*
 * Wires Ninject dependency injection into the web application. Start registers the per-request and
 * Ninject HTTP modules, then passes CreateKernel to the bootstrapper, which builds the kernel.
 * Stop shuts that kernel down. CreateKernel adds infrastructure bindings and then the
 * application's own service bindings, so controllers such as the order controller receive their
 * dependencies through their constructors.
 */
using System;

using System.Web;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Ninject;
using EadProject.Models;
using Ninject.Web.Common;
using System.Web.Http;

namespace EadProject.App_Start
{
    public static class NinjectWebCommon 
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();
      
        public static void Start()
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
   
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // Binds a factory delegate that returns the kernel exposed by a Bootstrapper.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // If any binding throws, the half-built kernel is disposed before the exception is
                // rethrown, so no partly configured kernel stays alive.
                kernel.Dispose();
                throw;
            }
        }

      
        private static void RegisterServices(IKernel kernel)
        {
            // Every resolution of one of these interfaces yields the concrete class bound to it
            // here.
            kernel.Bind<IUserRepository>().To<UserRepository>();
            kernel.Bind<IProdManag>().To<ProdManag>();
            kernel.Bind<IOrderMang>().To<OrderMang>();
        }        
    }
}
