/*
 * Holds an ID, a name and a list of alarm type IDs, all set once in the constructor and exposed
 * through read-only properties. The list is stored as the reference passed in. Later changes made
 * to the caller's list, or made through AlarmTypeIdList, are therefore seen by both.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class IdInfo
	{
        private int _id;
        private string _name;
        private List<int> _alarmTypeIdList;

        public int Id
        {
            get { return _id; }
        }
		
		public string Name
        {
            get { return _name; }
        }

        public List<int> AlarmTypeIdList
        {
            get { return _alarmTypeIdList; }
        }

        #region コンストラクタ

        /// -----------------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="name">名前</param>
        /// <param name="alarmTypeIdList">アラーム種別ID リスト</param>
        /// -----------------------------------------------------------------------------
        public IdInfo(int id, string name, List<int> alarmTypeIdList)
        {
            this._id = id;
            this._name = name;
            this._alarmTypeIdList = alarmTypeIdList;
        }
        #endregion        
    }
}
