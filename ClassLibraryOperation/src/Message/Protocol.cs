/*
 * Gathers the constants shared by both ends of a messaging and file-transfer protocol, and a
 * message's meaning rests only on these numbers, so sender and receiver must agree on them. The
 * integer constants are fixed field lengths, a package data size, and the server and listen ports.
 * The byte codes fall into ranges: 1xx for client–server messages, 2xx for messages between
 * clients, 50 and up for file states, and 150 to 164 for file-transfer messages. DBPATH is an OLE
 * DB connection string naming a local database file.
 */
namespace ClassLibraryOperation.Message
{
    // 通讯协议常量
    public class Protocol
    {
        // 字段长度
        public const int IPSTR = 15;
        public const int PORTSTR = 5;
        public const int NAMESTR = 20;
        public const int FILEIDLENGTH = 18;
        public const int FILENAMELENGTH = 100;
        public const int FILESIZELENGTH = 12;
        public const int FILETYPELENGTH = 8;
        public const int TOTALPACKAGELENGTH = 8;
        public const int PACKAGESIZELENGTH = 4;
        public const int PACKAGEDATESIZE = 7900;

        // 客户端与服务器之间的消息
        public const byte LOGIN = 101;
        public const byte LOGOUT = 102;
        public const byte REQUIRECREARTEHOLE = 103;
        public const byte GETALLUSERS = 104;
        public const byte LOGINACK = 105;

        // 客户端之间的消息
        public const byte CHATMESSAGE = 201;
        public const byte CHATMESSAGEACK = 202;
        public const byte CREARTEHOLE = 203;
        public const byte CHATTRASH = 204;
        public const byte ADDUSER = 205;
        public const byte DELETEUSER = 206;

        // 文件状态
        public const byte FILE = 50;
        public const byte FileWATESEND = 51;
        public const byte FileSENDING = 52;
        public const byte FileSENDED = 53;
        public const byte FileWATERECEIVE = 54;
        public const byte FileRECEIVING = 55;
        public const byte FileRECEIVED = 56;
        public const byte FilePACKAGEUNRECEIVED = 57;
        public const byte FilePACKAGERECEIVED = 58;

        // 文件传输消息
        public const byte FileREQUIRE = 150;
        public const byte FileREQUIREACKOK = 151;
        public const byte FileREQUIREACKCANCLE = 152;
        public const byte FilePACKAGE = 153;
        public const byte FilePACKAGEACKFAIL = 154;
        public const byte FilePACKAGEACKSUCCESS = 155;
        public const byte FileSENDOVER = 161;
        public const byte FileACKSUCESS = 163;
        public const byte FileACKFAIL = 164;

        // 端口
        public const int SERVERPORT = 10001;
        public const int LISTENPORT = 10002;

        public const string DBPATH = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=TALREFEN.mdb";
    }
}
