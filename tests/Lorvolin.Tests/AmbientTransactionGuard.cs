using System;
using System.Reflection;
using System.Transactions;
using Xunit.Sdk;

[assembly: Lorvolin.Tests.AmbientTransactionGuard]

namespace Lorvolin.Tests
{
    /// <summary>
    /// Mono's WCF (ServiceHost.Open and a client's call), used on the test thread (which runs every test of the one
    /// xunit process), leaves an active ambient transaction there; every later SQLite connection of that thread would
    /// enlist in it, never commit, and hold its database locked for the other connections and the services. It is
    /// rolled back before and after each test (a class fixture may have left it).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class AmbientTransactionGuard : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            After(methodUnderTest);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            Transaction leaked = Transaction.Current;
            if (leaked == null) return;
            try { leaked.Rollback(); } catch (TransactionException) { }
            Transaction.Current = null;
        }
    }
}
