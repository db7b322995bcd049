// Stand-in for the Ninject.Web.Common package, which no registry here serves: the bootstrapper that
// keeps one kernel and makes it MVC's dependency resolver, and the three HTTP modules it registers.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(new KernelResolver(kernel));
        }

        public void ShutDown()
        {
            if (kernel != null)
            {
                kernel.Dispose();
                kernel = null;
            }
        }

        private class KernelResolver : IDependencyResolver
        {
            private readonly IKernel resolver;

            public KernelResolver(IKernel k)
            {
                resolver = k;
            }

            public object GetService(Type serviceType)
            {
                return resolver.TryGet(serviceType);
            }

            public IEnumerable<object> GetServices(Type serviceType)
            {
                return resolver.GetAll(serviceType);
            }
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Init registers no handlers here, so request-scoped objects are never disposed when a
        /// request ends, unlike Ninject.Web.Common, whose module releases them after each request.
        /// </summary>
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }

    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }
        public void Dispose() { }
    }
}
