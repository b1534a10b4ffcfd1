using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// SDカードからダウンロードする1件分の情報 (SvDownloadInformationNtyData.downloadList の要素)。
    /// 読み手はまだ無いので、WCFで運べる空の型として置く。
    /// </summary>
    [DataContract]
    public class SDDownloadInfo
    {
    }
}
