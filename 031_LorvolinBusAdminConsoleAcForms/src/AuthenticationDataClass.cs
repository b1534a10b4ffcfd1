/*
 * Keeps seven user and password pairs and saves them to disk or loads them back, as a ten-byte
 * header followed by an encoded XML body. Save goes GetBodyData, MakeDataV100, then ConvertToByte,
 * which serializes with XmlSerializer and passes the text through the crypto manager's Encode.
 * Load checks the file identifier, version bytes and additive checksum before SetBodyData decodes,
 * deserializes and copies the values into the existing UserPass objects. _fileVerID picks the body
 * format and also indexes the version byte tables, so it must be a valid index whenever Save runs.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class AuthenticationDataClass
    {
        //----DEFINE------------------------------------------
        public static string FILENAME = "BootAdmin.cif";
        /// <summary>
        /// UTF-8 gives exactly four bytes for this string, filling Extension1 to Extension4 of the
        /// header.
        /// </summary>
        private static string EXTENSION = ".cif";
        /// <summary>
        /// Byte offsets of the header: four identifier bytes at 0 to 3, major version at 4, minor
        /// at 5, the four checksum bytes at 6 to 9; HeaderSize is 10, which is both the header
        /// length and the offset where the body starts.
        /// </summary>
        public enum HeaderIndex
        {
            Extension1 = 0,
            Extension2,
            Extension3,
            Extension4,
            MajorVer,
            MinorVer,
            CheckSum1,
            CheckSum2,
            CheckSum3,
            CheckSum4,
            HeaderSize,
        }
        /// <summary>
        /// Parallel tables indexed by FileVerID: entry 0 is version 1.0, matching V100, and
        /// DecideFileVer searches them with that same index.
        /// </summary>
        private static byte[] MAJORVER = { 1 };
        private static byte[] MINORVER = { 0 };

        public enum RetCode
        {
            Ok = 0,
            Error,
            FileIOErr,
        }
        public enum FileVerID
        {
            UnKnown = -1,
            V100 = 0,
        }
        //---FIELDS-----------------------------------------------
        byte[] FileIdentifierArray = Encoding.UTF8.GetBytes(EXTENSION);
        /// <summary>
        /// Holds a FileVerID value; every body operation switches on it, and any value other than
        /// V100 makes those switches do nothing.
        /// </summary>
        private int _fileVerID;

        public AuthenticationDataClass()
        {
            _fileVerID = (int)FileVerID.V100;
            PSSCT = new UserPass();
            Camera = new UserPass(AcSettingCtrl.DevSettingData.USERID_DEFAULT_CAMERA, AcSettingCtrl.DevSettingData.PASSWORD_DEFAULT_CAMERA);
            HCM = new UserPass(AcSettingCtrl.DevSettingData.USERID_DEFAULT_HCM, AcSettingCtrl.DevSettingData.PASSWORD_DEFAULT_HCM);
            Recorder = new UserPass(AcSettingCtrl.DevSettingData.USERID_DEFAULT_RECORDER, AcSettingCtrl.DevSettingData.PASSWORD_DEFAULT_RECORDER);
            RecNX = new UserPass();
            Others = new UserPass(AcSettingCtrl.DevSettingData.USERID_DEFAULT_OTHER, AcSettingCtrl.DevSettingData.PASSWORD_DEFAULT_OTHER);
            ExtKeyIssue = new UserPass();
            LastErrText = string.Empty;
            InitializeData();
        }

        /// <summary>
        /// Only V100 has a handler, so any other version leaves the current values untouched.
        /// </summary>
        public void InitializeData()
        {
            switch (_fileVerID)
            {
                case (int)FileVerID.V100:
                    InitializeV100();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Returns null when the version id has no body format, and Save uses the result's length
        /// directly.
        /// </summary>
        public byte[] GetBodyData()
        {
            byte[] retArray = null;
            switch (_fileVerID)
            {
                case (int)FileVerID.V100:
                    retArray = GetBodyDataV100();
                    break;

                default:
                    break;
            }
            return retArray;
        }
        public void SetBodyData(byte[] bodyArray)
        {
            switch (_fileVerID)
            {
                case (int)FileVerID.V100:
                    SetBodyDataV100(bodyArray);
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// Returns false, leaving the current values unchanged, when the file is missing, shorter
        /// than the header, has a wrong identifier, has an unknown version or fails the checksum.
        /// Exceptions from opening the file or from decoding the body are not caught here and reach
        /// the caller.
        /// </summary>
        public bool Load(string path)
        {
            string fileName = Path.Combine(path, FILENAME);
            if (File.Exists(fileName))
            {
                //ファイル読込み
                FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

                // A file of at least 10 bytes passes even with an empty body, and that empty body
                // sums to a checksum of 0.
                if (fs.Length < (int)HeaderIndex.HeaderSize)
                {
                    //データサイズが不正
                    fs.Close();
                    return false;
                }
                byte[] readArray = new byte[fs.Length];
                fs.Read(readArray, 0, readArray.Length);
                fs.Close();

                //ファイル識別チェック
                for (int i = (int)HeaderIndex.Extension1; i <= (int)HeaderIndex.Extension4; i++)
                {
                    if (FileIdentifierArray[i] != readArray[i])
                    {
                        //拡張子が一致しないのでエラー
                        return false;
                    }
                }

                //VersionID取得
                int prevFileVerID = _fileVerID;
                // Sets _fileVerID from the stored major and minor bytes, or to UnKnown when no
                // table entry matches.
                DecideFileVer(readArray[(int)HeaderIndex.MajorVer], readArray[(int)HeaderIndex.MinorVer]);
                // On this path the previous version id is restored before Load returns, so
                // GetBodyData and Save keep working with it.
                if (_fileVerID == (int)FileVerID.UnKnown)
                {
                    //対応していないVersion
                    _fileVerID = prevFileVerID;
                    return false;
                }

                //チェックサムを調べる
                byte[] bodyArray = new byte[readArray.Length - (int)HeaderIndex.HeaderSize];
                int j = 0;
                for (int i = (int)HeaderIndex.HeaderSize; i < readArray.Length; i++)
                {
                    bodyArray[j++] = readArray[i];
                }
                // The checksum covers only the body, never the header.
                int calcCheckSum = CalcCheckSum(bodyArray, bodyArray.Length);
                //ファイルに記録されたチェックサムを取得
                int fileCheckSum = BitConverter.ToInt32(readArray, (int)HeaderIndex.CheckSum1);
                if (fileCheckSum != calcCheckSum)
                {
                    //チェックサムが一致しないので不正なファイル
                    return false;
                }

                //本文のデータを反映
                SetBodyData(bodyArray);
            }
            else
            {
                //ファイルがない
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns a RetCode as an int instead of throwing for write failures, with the message
        /// kept in LastErrText; errors from creating the folder happen before the try and are not
        /// caught.
        /// </summary>
        public int Save(string path)
        {
            int ret = (int)RetCode.Ok;

            //フォルダがなければ作る
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            byte[] bodyArray = GetBodyData();
            // Example: a 200-byte body gives a 210-byte file, with the body starting at offset 10.
            byte[] saveArray = new byte[(int)HeaderIndex.HeaderSize + bodyArray.Length];
            int i = 0;

            //拡張子
            byte[] tempArray = Encoding.UTF8.GetBytes(EXTENSION);
            foreach (byte data in tempArray)
            {
                saveArray[i++] = data;
            }

            //バージョン
            saveArray[i++] = MAJORVER[_fileVerID];
            saveArray[i++] = MINORVER[_fileVerID];

            //チェックサム
            int checksum = CalcCheckSum(bodyArray, bodyArray.Length);
            byte[] checkSumArray = BitConverter.GetBytes(checksum);
            foreach (byte data in checkSumArray)
            {
                saveArray[i++] = data;
            }

            //Body部
            foreach (byte data in bodyArray)
            {
                saveArray[i++] = data;
            }
            string fileName = Path.Combine(path, FILENAME);
            try
            {
                //ヘッダー追加済みの本文を指定のファイルに保存する
                FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fs.Write(saveArray, 0, saveArray.Length);
                fs.Close();
            }
            catch (IOException iox)
            {
                // IOException is caught before the general case so file errors get their own code.
                ret = (int)RetCode.FileIOErr;
                LastErrText = iox.Message;
            }
            catch (System.Exception ex)
            {
                ret = (int)RetCode.Error;
                LastErrText = ex.Message;
            }
            return ret;
        }

        public bool ExistFile(string path)
        {
            string fileName = Path.Combine(path, FILENAME);
            return File.Exists(fileName);
        }

        public void DeleteFile(string path)
        {
            string fileName = Path.Combine(path, FILENAME);
            // File.Delete does not throw when the file is absent.
            File.Delete(fileName);
        }

        /// <summary>
        /// Adds each byte as an unsigned value from 0 to 255 into an int, so the result depends
        /// only on the bytes and not on their order.
        /// </summary>
        private int CalcCheckSum(byte[] data, int length)
        {
            int retVal = 0;
            for (int i = 0; i < length; i++)
            {
                retVal = retVal + data[i];
            }
            return retVal;
        }

        /// <summary>
        /// Returns as soon as it finds the first table index whose major and minor bytes both
        /// match.
        /// </summary>
        private void DecideFileVer(byte majorVer, byte minorVer)
        {
            _fileVerID = (int)FileVerID.UnKnown;
            for (int i = 0; i < MAJORVER.Count(); i++)
            {
                if ((MAJORVER[i] == majorVer) && (MINORVER[i] == minorVer))
                {
                    _fileVerID = i;
                    return;
                }
            }
            return;
        }

        public UserPass PSSCT { get; set; }
        public UserPass Camera { get; set; }
        public UserPass HCM { get; set; }
        public UserPass Recorder { get; set; }
        public UserPass RecNX { get; set; }
        public UserPass Others { get; set; }
        public UserPass ExtKeyIssue { get; set; }
        public string LastErrText { get; set; }

        /// <summary>
        /// Copies the empty strings of a fresh AuthDataXMLV100 into every credential, so afterwards
        /// every User and Password here is an empty string.
        /// </summary>
        public void InitializeV100()
        {
            AuthDataXMLV100 xml = new AuthDataXMLV100();
            TakeInDataV100(xml);
        }

        public byte[] GetBodyDataV100()
        {
            //XMLに変換
            AuthDataXMLV100 xml = MakeDataV100();

            return xml.ConvertToByte();
        }
        /// <summary>
        /// Fills the existing UserPass objects in place, so references callers already hold to them
        /// see the loaded values.
        /// </summary>
        public void SetBodyDataV100(byte[] bodyArray)
        {
            AuthDataXMLV100 xml = new AuthDataXMLV100();
            xml.ConverToXML(bodyArray);

            //xmlから反映
            TakeInDataV100(xml);
        }


        /// <summary>
        /// Copies strings into the UserPass objects this class already holds instead of replacing
        /// them.
        /// </summary>
        private void TakeInDataV100(AuthDataXMLV100 authData)
        {
            PSSCT.User = authData.PSSCT.User;
            PSSCT.Password = authData.PSSCT.Password;
            Camera.User = authData.Camera.User;
            Camera.Password = authData.Camera.Password;
            HCM.User = authData.HCM.User;
            HCM.Password = authData.HCM.Password;
            Recorder.User = authData.Recorder.User;
            Recorder.Password = authData.Recorder.Password;
            RecNX.User = authData.RecNX.User;
            RecNX.Password = authData.RecNX.Password;
            Others.User = authData.Others.User;
            Others.Password = authData.Others.Password;
            ExtKeyIssue.User = authData.ExtKeyIssue.User;
            ExtKeyIssue.Password = authData.ExtKeyIssue.Password;
        }
        /// <summary>
        /// The nested initializers set properties on the UserPass objects the AuthDataXMLV100
        /// constructor already created, rather than making new ones.
        /// </summary>
        private AuthDataXMLV100 MakeDataV100()
        {
            AuthDataXMLV100 xml = new AuthDataXMLV100()
            {
                PSSCT = { User = this.PSSCT.User, Password = this.PSSCT.Password },
                Camera = { User = this.Camera.User, Password = this.Camera.Password },
                HCM = { User = this.HCM.User, Password = this.HCM.Password },
                Recorder = { User = this.Recorder.User, Password = this.Recorder.Password },
                RecNX = { User = this.RecNX.User, Password = this.RecNX.Password },
                Others = { User = this.Others.User, Password = this.Others.Password },
                ExtKeyIssue = { User = this.ExtKeyIssue.User, Password = this.ExtKeyIssue.Password },
            };
            return xml;
        }
    }

    /// <summary>
    /// Serialized form of the seven credentials; XmlSerializer writes only the public properties,
    /// so the crypto manager field is not part of the XML.
    /// </summary>
    [XmlRoot("Authentication")]
    public class AuthDataXMLV100
    {
        [XmlElement("PSSCT")]
        public UserPass PSSCT { get; set; }
        [XmlElement("Camera")]
        public UserPass Camera { get; set; }
        [XmlElement("HCM")]
        public UserPass HCM { get; set; }
        [XmlElement("Recorder")]
        public UserPass Recorder { get; set; }
        [XmlElement("RecNX")]
        public UserPass RecNX { get; set; }
        [XmlElement("Others")]
        public UserPass Others { get; set; }
        [XmlElement("ExtKeyIssue")]
        public UserPass ExtKeyIssue { get; set; }

        private AESCryptographyManager cryptoMng;

        /// <summary>
        /// Every UserPass starts with empty strings, so an element missing from loaded XML stays
        /// empty rather than null.
        /// </summary>
        public AuthDataXMLV100()
        {
            PSSCT = new UserPass();
            Camera = new UserPass();
            HCM = new UserPass();
            Recorder = new UserPass();
            RecNX = new UserPass();
            Others = new UserPass();
            ExtKeyIssue = new UserPass();
            cryptoMng = new AESCryptographyManager(0);
        }
        public void ImportData(AuthDataXMLV100 data)
        {
            PSSCT.User = data.PSSCT.User;
            PSSCT.Password = data.PSSCT.Password;
            Camera.User = data.Camera.User;
            Camera.Password = data.Camera.Password;
            HCM.User = data.HCM.User;
            HCM.Password = data.HCM.Password;
            Recorder.User = data.Recorder.User;
            Recorder.Password = data.Recorder.Password;
            RecNX.User = data.RecNX.User;
            RecNX.Password = data.RecNX.Password;
            Others.User = data.Others.User;
            Others.Password = data.Others.Password;
            ExtKeyIssue.User = data.ExtKeyIssue.User;
            ExtKeyIssue.Password = data.ExtKeyIssue.Password;
        }


        /// <summary>
        /// Reverses ConvertToByte: UTF-8 text is decoded by the crypto manager, then deserialized
        /// into a new instance whose values ImportData copies into this one.
        /// </summary>
        public void ConverToXML(byte[] byteArray)
        {
            string strXml = Encoding.UTF8.GetString(byteArray);
            string cryptStr = cryptoMng.Decode(strXml);
            using (System.IO.StringReader sr = new System.IO.StringReader(cryptStr))
            {
                System.Xml.Serialization.XmlSerializer serializer =
                    new System.Xml.Serialization.XmlSerializer(typeof(AuthDataXMLV100));
                AuthDataXMLV100 devData = (AuthDataXMLV100)serializer.Deserialize(sr);
                ImportData(devData);
            }
        }

        /// <summary>
        /// Serializes this object to XML, passes the UTF-8 text through the crypto manager's
        /// Encode, and returns the result as UTF-8 bytes to form the file body.
        /// </summary>
        public byte[] ConvertToByte()
        {
            MemoryStream msXML = new System.IO.MemoryStream();
            System.Xml.Serialization.XmlSerializer serializer =
                new System.Xml.Serialization.XmlSerializer(typeof(AuthDataXMLV100));
            serializer.Serialize(msXML, this);
            string strXml = Encoding.UTF8.GetString(msXML.ToArray());
            string cryptStr = cryptoMng.Encode(strXml);
            return Encoding.UTF8.GetBytes(cryptStr);
        }
    }

    [XmlRoot("UserPass")]
    public class UserPass
    {
        string _user;
        string _password;

        [XmlElement("User")]
        public string User
        {
            get { return this._user; }
            set { this._user = value; }
        }

        [XmlElement("Password")]
        public string Password
        {
            get { return this._password; }
            set { this._password = value; }
        }

        /// <summary>
        /// Goes through the properties to start both values as empty strings, which serialize as
        /// empty elements.
        /// </summary>
        public UserPass()
        {
            User = string.Empty;
            Password = string.Empty;
        }

        /// <summary>
        /// Stores the two strings exactly as given, with no encoding or checking.
        /// </summary>
        public UserPass(string cryptoUser, string cryptPassword)
        {
            _user = cryptoUser;
            _password = cryptPassword;
        }
    }

}
