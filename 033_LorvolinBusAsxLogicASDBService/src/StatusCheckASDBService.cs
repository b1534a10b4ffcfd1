/*
 * Polls the ASDB remote object's GetStatus until it reports 1, sleeping a second after each failed
 * try, and returns 0 on success or -1 if that never happens.
 */
using System;
using System.ServiceProcess;
using System.Threading;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    /// <summary>
    /// AsDBサービスが起動しているか確認し、
    /// 起動していない場合は起動を行う
    /// </summary>
    public class StatusCheckASDBService
    {
        /// <summary>
        /// AsDBサービスが起動しているか確認し、
        /// 起動していない場合は起動を行う
        /// </summary>
        /// <returns>結果（正常:0、警告:-1）</returns>
        public int CheckRestartASDBService()
        {
            int rtn = -1;
            
            // i runs from 0 through 5, so there are up to six attempts and about six seconds of
            // waiting; an exception counts as a failed attempt.
            for (int i = 0; i <= 5; i++)
            {
                try
                {
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetStatus() == 1)
                    {
                        rtn = 0;
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(1000);
                    }
                }
                catch(Exception)
                {
                    Thread.Sleep(1000);
                }
            }

            return rtn;
        }
    }
}
