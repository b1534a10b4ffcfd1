using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// タイムライン情報の１件(GetTimeLineInfoResult.TimeLineInfoCollの要素)
    /// </summary>
    [Serializable]
    public class TimeLineInfoResult
    {
    }
}
