/*
 * Holds the connection settings and account details for one session, along with the IBApi socket,
 * signal and reader objects passed in by the caller, and status flags that start out false.
 */
using System.Text;
using System.Windows.Forms;
using OMCultureInfoLib;
using OMDateLib;
using OMDateTime;
using OMInternalInfoLib;
using OMLogLib;
using IBApi;


namespace IBOrderAPI
{
    public class AxAPI
    {
        /// <summary>
        /// Stores each argument as given, with no checks, so null or empty values are kept;
        /// ResultMsg starts as an empty string.
        /// </summary>
        public AxAPI(string ip, string port, string accountno, string familydoc, EClientSocket ECS, EReaderSignal ERS, EReader RD)
        {
            IP = ip;
            Port = port;
            AccountNo = accountno;
            FamilyDocument = familydoc;
            _ECS = ECS;
            _ERS = ERS;
            _RD = RD;
            IsConnecting = false;
            IsLogin = false;
            ResultMsg = "";
        }

        #region 註冊變數
        public string IP { get; set; }
        public string Port { get; set; }
        public string AccountNo { get; set; }
        public string FamilyDocument { get; set; }
        public bool IsConnecting { get; set; }
        public bool IsLogin { get; set; }
        public string ResultMsg { get; set; }
        public EClientSocket _ECS { get; set; }
        public EReaderSignal _ERS { get; set; }
        public EReader _RD { get; set; }
        /// <summary>
        /// The constructor does not set this flag or the next, so both start false by default.
        /// </summary>
        public bool IsReceiveReply {get;set;}
        public bool IsConnectReply { get; set; }

        UTF8Encoding _encoding = new UTF8Encoding();
        #endregion

    }


}
