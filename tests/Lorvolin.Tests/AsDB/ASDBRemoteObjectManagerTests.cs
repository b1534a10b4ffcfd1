/*
 * Checks that ASDBRemoteObjectManager hands out a remoting proxy to the object AsdbRemoteHost
 * serves. Calls on that proxy must reach the handlers the test attached, and ref arguments and
 * nested model data must come back to the caller.
 */
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Xunit;

namespace Lorvolin.Tests.AsDB
{
    public class ASDBRemoteObjectManagerTests
    {
        [Fact]
        public void CallsReachTheHandlersOfTheServedObjectAndModelsComeBack()
        {
            using (var host = new AsdbRemoteHost())
            {
                int askedSeq = 0;
                host.Served.GetStatusRemote += () => 7;
                // The handler replaces the ref model, so the client sees these values only if the
                // remoting call carries the ref argument back.
                host.Served.GetUserInfoRemote += (int userSeq, ref UserDataModel user) =>
                {
                    askedSeq = userSeq;
                    user = new UserDataModel { UserSeq = userSeq, UserId = "operator", AdminFlag = 1 };
                    user.MaxMonitorInfo.LiveMonitorMax = 16;
                    return 0;
                };

                ASDBRemoteObject asdb = ASDBRemoteObjectManager.Instance.ASDB;
                // A transparent proxy shows that the calls below cross the IPC channel instead of
                // reaching a local instance.
                Assert.True(System.Runtime.Remoting.RemotingServices.IsTransparentProxy(asdb));
                Assert.Equal(7, asdb.GetStatus());

                UserDataModel received = null;
                Assert.Equal(0, asdb.GetUserInfo(42, ref received));
                Assert.Equal(42, askedSeq);
                Assert.Equal("operator", received.UserId);
                Assert.Equal(16, received.MaxMonitorInfo.LiveMonitorMax);
            }
        }
    }
}
