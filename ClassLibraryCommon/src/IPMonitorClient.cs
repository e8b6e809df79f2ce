/*
 * Finds a server on the local network over UDP and reads back the IP address and port it reports.
 * connectServer opens one UDP socket on ClientPort, starts startListen on a second thread, and
 * sends a one-byte QueryInfo command up to MaxRetry times at half-second intervals until the
 * listener sets isGetMSG. The listener parses a reply marked with MSG, stores the IP and port
 * text, and clears isRun to end its loop. The caller then closes the socket and stops the thread;
 * getIP and getPort return the stored values only if a valid reply arrived.
 */
using System.Text;

using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ClassLibraryCommon
{
    /// <summary>
    /// IP检测工具的客户端类
    /// </summary>
    public class IPMonitorClient
    {
        #region 变量定义
        //用于向服务器发送命令的端口
        public const int ServerPort = 10001;

        //用于接收服务器命令的端口
        public const int ClientPort = 10002;
 
        //重试次数
        public const byte MaxRetry = 5;
 
        /// <summary>
        /// Single-byte command that connectServer sends to ask the server for its info.
        /// </summary>
        public const byte QueryInfo = 110;
 
        /// <summary>
        /// First byte of a valid reply, and also the seed value for its XOR checksum.
        /// </summary>
        public const byte MSG = 7;

        //IP地址字符长度
        public const byte IPLength = 15;

        //端口号字符长度
        public const byte PortLength = 5;

        //IP地址
        private string clientIP;

        //端口号
        private int clientPort;

        //UDP通讯客户端
        private static UdpClient UDPSend;
        /// <summary>
        /// Static, so all instances share both sockets; each connectServer points UDPSend at
        /// UDPListen, so the query goes out from ClientPort, where the reply is awaited.
        /// </summary>
        private static UdpClient UDPListen;

        //是否收到数据了
        private bool isGetMSG;

        //是否运行
        private bool isRun = true;
        #endregion

        #region 方法成员、构造函数
        /// <summary>
        /// Client构造函数
        /// </summary>
        public IPMonitorClient()
        { }

        /// <summary>
        /// 搜索局域中的Server 
        /// </summary>
        /// <param name="serverIP">Server的IP地址，如果是255.255.255.255则进行广播搜索。</param>
        /// <param name="port">用于发送命令的端口</param>
        public void connectServer(IPAddress serverIP, int port)
        {
            //定义发送给服务器的查询命令
            byte[] sendData = new byte[] { IPMonitorClient.QueryInfo };

            //初始化一些变量
            isGetMSG = false;
            isRun = true;

            //启动UDP监听客户端
            UDPListen = new UdpClient(IPMonitorClient.ClientPort);
            UDPSend = UDPListen;

            // The listener must be running before the first send so that a fast reply is not
            // missed.
            Thread listenThread = new Thread(new ThreadStart(startListen));
            listenThread.IsBackground = true;
            listenThread.Start();

            //发送查询命令，未收到响应则重发
            IPEndPoint ipEndPoint = new IPEndPoint(serverIP, port);
            // At most five sends, about 2.5 seconds in all; a reply read during any sleep ends the
            // loop at the next check.
            for (int i = 0; ((i < IPMonitorClient.MaxRetry) && (isGetMSG == false)); i++)
            {
                try
                {
                    UDPSend.Send(sendData, sendData.Length, ipEndPoint);
                }
                catch
                { }
                finally
                {
                    Thread.Sleep(500);//每0.5秒发送一次
                }
            }//for

            try
            {
                // Closing the socket makes a blocked Receive throw, and startListen's catch then
                // clears isRun; errors here are swallowed.
                UDPSend.Close();
                listenThread.Abort();
            }
            catch
            { }

        }

        /// <summary>
        /// 搜索局域网中的Server。
        /// </summary>
        /// <param name="hostName">主机域名</param>
        /// <param name="port">端口</param>
        public void connectServer(string hostName, int port)
        {

            //定义发送给服务器的查询命令
            byte[] sendData = new byte[] { IPMonitorClient.QueryInfo };

            //初始化一些变量
            isGetMSG = false;
            isRun = true;

            //启动UDP监听客户端
            UDPListen = new UdpClient(IPMonitorClient.ClientPort);
            UDPSend = UDPListen;

            // Unlike the IPAddress overload, this thread is not marked as a background thread.
            Thread listenThread = new Thread(new ThreadStart(startListen));
            listenThread.Start();

            //发送查询命令，未收到响应则重发
            for (int i = 0; ((i < IPMonitorClient.MaxRetry) && (isGetMSG == false)); i++)
            {
                try
                {
                    // Resolves hostName on each send; a failed send is ignored and the retry loop
                    // goes on.
                    UDPSend.Send(sendData, sendData.Length, hostName, port);
                }
                catch
                { }
                finally
                {
                    Thread.Sleep(500);//每0.5秒发送一次
                }
            }//for

            try
            {
                UDPSend.Close();
                listenThread.Abort();
            }
            catch
            { }
        }

        /// <summary>
        /// 用于连续监听端口的线程
        /// </summary>
        private void startListen()
        {
            // Receive overwrites this endpoint with the sender's address.
            IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0);
            while (isRun)
            {
                try
                {
                    //检查监听端口收到的数据
                    byte[] receiveData = UDPListen.Receive(ref ipEndPoint);

                    // Datagrams that do not start with MSG are skipped, and listening continues.
                    if (receiveData[0] == IPMonitorClient.MSG)
                    {
                        byte checkSum = MSG;
                        // For the expected 22-byte reply, this XORs MSG with bytes 1 to 20; the
                        // result must equal byte 21.
                        for (int i = 1; i < receiveData.Length - 1; i++)
                        {
                            checkSum ^= receiveData[i];
                        }

                        // Any exception, such as a reply shorter than 22 bytes or a closed socket,
                        // goes to the catch and ends the loop with isGetMSG still false.
                        if (checkSum == receiveData[21])
                        {
                            byte[] IPbyte = new byte[IPMonitorClient.IPLength];
                            byte[] Portbyte = new byte[IPMonitorClient.PortLength];

                            // Bytes 1 to 15 hold the IP text, padded with zeros.
                            for (int i = 1; i < 16; i++)
                            {
                                IPbyte[i - 1] = receiveData[i];
                            }
                            // Bytes 16 to 20 hold the port as decimal text.
                            for (int i = 16; i < 21; i++)
                            {
                                Portbyte[i - 16] = receiveData[i];
                            }

                            this.clientIP = pickUsefulStr(IPbyte, IPMonitorClient.IPLength);
                            // A port field that is not numeric throws here, so isGetMSG stays
                            // false.
                            this.clientPort = int.Parse(pickUsefulStr(Portbyte, IPMonitorClient.PortLength));

                            // isRun is cleared before isGetMSG is set, so the sender stops
                            // retrying only once both values are stored.
                            this.isRun = false;
                            this.isGetMSG = true;
                        }//if

                    }//if
                }//try
                catch
                {
                    this.isRun = false;
                }

            }//while 
        }

        /// <summary>
        /// 获得响应后的客户端IP地址
        /// </summary>
        /// <returns>响应后的客户端IP地址</returns>
        public string getIP()
        {
            // Returns an empty string until a valid reply has been parsed.
            if (isGetMSG)
                return this.clientIP;
            else
                return "";
        }

        /// <summary>
        /// 获得响应后的客户端端口号
        /// </summary>
        /// <returns>响应后的客户端端口号</returns>
        public int getPort()
        {
            // Returns 0 when no valid reply was received.
            if (isGetMSG)
                return this.clientPort;
            else
                return 0;
        }

        /// <summary>
        /// 将不使用的Byte去掉
        /// </summary>
        /// <param name="tempBytes">要去掉多余字符的Byte字节</param>
        /// <param name="strLength">字符长度</param>
        /// <returns>去掉多余字符的字符串</returns>
        private string pickUsefulStr(byte[] tempBytes, int strLength)
        {
            int asciiIndex = 0;
            // Finds the first zero byte, which ends the text.
            for (int i = 0; i < strLength; i++)
            {
                if (tempBytes[i] == 0)
                {
                    asciiIndex = i;
                    break;
                }
            }

            if (asciiIndex == 0)
                asciiIndex = strLength;

            byte[] usefulBytes = new byte[asciiIndex];

            for (int i = 0; i < asciiIndex; i++)
            {
                usefulBytes[i] = tempBytes[i];
            }

            // Decodes the kept bytes as UTF-8 text.
            return System.Text.Encoding.UTF8.GetString(usefulBytes);
        }
        #endregion
    }

}
