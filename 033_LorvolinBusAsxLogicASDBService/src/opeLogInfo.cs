using System;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// 操作ログの書き込み待ち 1 件（利用者は番号で指定）。キューに入り、停止時は opelog.xml に保存される
    /// </summary>
    [Serializable]
    public class opeLogInfo
    {
        public string logContents;
        public int logEquipmentId;
        public int logCameraId;
        public int logUserSeq;
        public string screenId;
    }

    /// <summary>
    /// 操作ログの書き込み待ち 1 件（利用者は ID で指定）。停止時は opelogEx.xml に保存される
    /// </summary>
    [Serializable]
    public class opeLogInfoEx
    {
        public string logContents;
        public int logEquipmentId;
        public int logCameraId;
        public string logUserId;
        public string screenId;
    }
}
