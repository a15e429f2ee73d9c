/*
 * Holds the state of one HTTP symbol-list request: the request and response stream, a read buffer,
 * accumulated text, the queried symbol and exchange, a count, a completion flag and an unsignaled
 * wait event.
 */
using System.Net;
using System.IO;
using System.Text;
using System.Threading;

namespace belrato
{
	public class SymListRequestState 
    {
		public const int BUFFER_SIZE = 1048576; // 2^20
		public StringBuilder requestData;
		public byte[] bufferRead;
		public HttpWebRequest request;
		public Stream responseStream;
		public ManualResetEvent allDone=new ManualResetEvent(false);
		public string symbol;
		public string exchange;
		public int count;
		public bool completed;

		public SymListRequestState() 
		{
			bufferRead = new byte[BUFFER_SIZE];
			requestData = new StringBuilder("");
			request = null;
			responseStream = null;
			symbol="";
			exchange="";
			count=0;
			completed=false;
		}
	}
}
