using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace PelleDex
{
    //デリゲート宣言
    public delegate void NotifyMsg(string msg);
}
