namespace Lorvolin.Bus.Asx.FW.AsEK { public class AsEKManager { } }
namespace Lorvolin.Bus.Asx.FW.RegistryLib { public class RegistryFolder { } public class RegistryPlugin { } }
namespace Lorvolin.Bus.Asx.FW.Common { public class AlarmEquipmentInfo { } }
namespace Lorvolin.Bus.Asx.FW.DBConnectionLib { public class SQLiteDBConnectString { } }
namespace Lorvolin { public class SocketServerComponent { } }
