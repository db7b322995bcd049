/*
 * Wires up Ninject dependency injection for the web application. The WebActivatorEx attributes
 * make Start run before the application starts and Stop run when it shuts down. Start registers
 * the per-request and Ninject HTTP modules and then builds the kernel through CreateKernel.
 * CreateKernel adds the bindings Ninject.Web.Common needs and then the application bindings in
 * RegisterServices. Controllers receive their constructor interfaces from these bindings.
 */
using System;
using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;
using Ninject.Web.Common;
using EADProject.Models.Timings;
using EADProject.Models.Reservations;
using EADProject.Models.Fares;
using EADProject.Models.Comments;
using EADProject.Models.Home;
using EADProject.Models.Admin;
using EADProject.Models.Users;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(EADProject.App_Start.NinjectWebCommon), "Start")]
[assembly: WebActivatorEx.ApplicationShutdownMethodAttribute(typeof(EADProject.App_Start.NinjectWebCommon), "Stop")]

namespace EADProject.App_Start
{
    public static class NinjectWebCommon 
    {
        /// <summary>
        /// Holds the kernel for the life of the application; Start initializes it and Stop shuts it
        /// down.
        /// </summary>
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();


        public static void Start() 
        {
            // The modules are registered before Initialize so each request is already handled by
            // them; OnePerRequestHttpModule releases request-scoped objects when a request ends.
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        /// <summary>
        /// Stops the application.
        /// </summary>
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                // The lambda reads the bootstrapper's kernel each time it is called rather than
                // capturing one at binding time.
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // A failed registration disposes the half-built kernel and rethrows, so startup
                // fails instead of running with missing bindings.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
       {

           // These bindings have no scope, so Ninject creates a new implementation each time a
           // controller is built.
           kernel.Bind<IprTiming>().To<CprTiming>();
           kernel.Bind<IprReservation>().To<CprReservation>();
           kernel.Bind<IprFares>().To<CprFares>();
           kernel.Bind<IprComment>().To<CprComment>();
           kernel.Bind<IprHome>().To<CprHome>();
           kernel.Bind<IprAdmin>().To<CprAdmin>();
           kernel.Bind<IprUser>().To<CprUser>();
           // C# names are case sensitive, so EadProject and EADProject are separate namespaces and
           // the bindings below that differ only in that casing bind different types.
           kernel.Bind<EadProject.Models.IUserRepository>().To<EadProject.Models.UserRepository>();
           kernel.Bind<EadProject.Models.IProdManag>().To<EadProject.Models.ProdManag>();
           kernel.Bind<EadProject.Models.IOrderMang>().To<EadProject.Models.OrderMang>();
           kernel.Bind<EadProject.Models.IAdminRepository>().To<EadProject.Models.AdminRepository>();
           kernel.Bind<EadProject.Models.ICustomerRepository>().To<EadProject.Models.CustomerRepository>();
           kernel.Bind<EADProject.Models.ICustomerRepository>().To<EADProject.Models.CustomerRepository>();
           kernel.Bind<EADProject.Models.IUserRepository>().To<EADProject.Models.UserRepository>();
           // IDAL is bound to the DAL class in the EADProject.Views.Models namespace.
           kernel.Bind<EADProject.Models.IDAL>().To<EADProject.Views.Models.DAL>();
        }        
    }
}
