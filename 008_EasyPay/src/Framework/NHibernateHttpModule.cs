using System;
using System.Web;
using NHibernate;
using NHibernate.Cfg;

namespace EasyPay
{
    /// <summary>
    /// One NHibernate session per web request: CurrentSession opens it on first use and the
    /// module closes it when the request ends (outside a request one session is kept per thread).
    /// The session factory is built once from the application's NHibernate configuration
    /// (hibernate-configuration section or hibernate.cfg.xml) with the mappings of EasyPayDomain.
    /// </summary>
    public class NHibernateHttpModule : IHttpModule
    {
        private const string SessionKey = "NHibernateHttpModule.Session";
        private static readonly Lazy<ISessionFactory> factory = new Lazy<ISessionFactory>(BuildFactory);

        [ThreadStatic]
        private static ISession threadSession;

        private static ISessionFactory BuildFactory()
        {
            Configuration configuration = new Configuration().Configure();
            configuration.AddAssembly(typeof(EasyPayDomain.TblRcrVacancy).Assembly);
            return configuration.BuildSessionFactory();
        }

        public static ISession CurrentSession
        {
            get
            {
                HttpContext context = HttpContext.Current;
                ISession session = context != null ? context.Items[SessionKey] as ISession : threadSession;
                if (session == null || !session.IsOpen)
                {
                    session = factory.Value.OpenSession();
                    if (context != null) context.Items[SessionKey] = session;
                    else threadSession = session;
                }
                return session;
            }
        }

        public void Init(HttpApplication application)
        {
            application.EndRequest += delegate
            {
                ISession session = HttpContext.Current.Items[SessionKey] as ISession;
                if (session != null)
                {
                    session.Dispose();
                    HttpContext.Current.Items.Remove(SessionKey);
                }
            };
        }

        public void Dispose()
        {
        }
    }
}

